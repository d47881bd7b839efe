/*
 * Always returns null from CreateS2CCommand, whatever the type.
 */
namespace GNET
{
    /** placeholder **/
    public class CommandList
    {
        public static Command CreateS2CCommand(int type)
        {
            return null;
        }
    }
}
