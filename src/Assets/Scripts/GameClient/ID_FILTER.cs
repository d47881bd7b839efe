/// <summary>
/// Classifies an object ID carried in a double by reading its raw 64-bit pattern with
/// BitConverter.DoubleToInt64Bits, not its numeric value. Each check masks the top byte with
/// OBJPREFLAG_ALL and compares it with one prefix flag. For example, bits 0x0100000000000005 mask
/// to 0x0100000000000000 and match the NPC flag. A player ID needs a zero top byte and, checked
/// separately, a non-negative pattern. The flags are mutable static fields, so reassigning one
/// changes every check that reads it.
/// </summary>
public class ID_FILTER
{
    public static ulong OBJPREFLAG_NPC = 0x0100000000000000;
    public static ulong OBJPREFLAG_MATTER = 0x0200000000000000;
    public static ulong OBJPREFLAG_SUBOBJ = 0x0300000000000000;
    public static ulong OBJPREFLAG_DYNBLD = 0x0400000000000000;
    public static ulong OBJPREFLAG_SCENEMODELPROXY = 0x8000000000000000;
    public static ulong OBJPREFLAG_ALL = 0xff00000000000000;
    public static ulong OBJPREFLAG_PLAYER = 0x0000000000000000;

    public static bool ISPLAYERID(double ID)
    {
        long vi64 = System.BitConverter.DoubleToInt64Bits(ID);
        return vi64 >= 0 && (vi64 & (long)OBJPREFLAG_ALL) == (long)OBJPREFLAG_PLAYER;
    }

    public static bool ISNPCID(double ID)
    {
        long vi64 = System.BitConverter.DoubleToInt64Bits(ID);
        return (vi64 & (long)OBJPREFLAG_ALL) == (long)OBJPREFLAG_NPC;
    }

    public static bool ISMATTERID(double ID)
    {
        long vi64 = System.BitConverter.DoubleToInt64Bits(ID);
        return (vi64 & (long)OBJPREFLAG_ALL) == (long)OBJPREFLAG_MATTER;
    }

    public static bool ISSUBOBJECTID(double ID)
    {
        long vi64 = System.BitConverter.DoubleToInt64Bits(ID);
        return (vi64 & (long)OBJPREFLAG_ALL) == (long)OBJPREFLAG_SUBOBJ;
    }

    public static bool ISDYNBLDID(double ID)
    {
        long vi64 = System.BitConverter.DoubleToInt64Bits(ID);
        return (vi64 & (long)OBJPREFLAG_ALL) == (long)OBJPREFLAG_DYNBLD;
    }

    public static bool ISMODELPROXYRENDERMODEL(double ID)
    {
        long vi64 = System.BitConverter.DoubleToInt64Bits(ID);
        return (vi64 & (long)OBJPREFLAG_ALL) == (long)OBJPREFLAG_SCENEMODELPROXY;
    }
}
