/*
 * Message ids formed as offsets from WM_USER (0x0400), which gives 0x0464 and 0x0465.
 */
namespace GNET
{
    public enum WM
    {
        WM_USER = 0x0400,
        WM_IOEVENT = (WM_USER + 100),
        WM_IOPROTOCOL = (WM_USER + 101)

    }
}
