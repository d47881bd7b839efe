/*
 * Server-to-client command enum that holds one value, PROTOCOL_COMMAND at -1.
 */
namespace S2C
{
    public enum S2C_COMMAND
    {
        PROTOCOL_COMMAND = -1
    }
}
