// Stand-in for GNET's Observable, the subject the game's GNET.Common.Observer interface names.
namespace GNET.Common
{
    public class Observable
    {
    }
}

// The namespace of the game's server-to-client data, which the game's copy of GNET's IO.cs imports.
namespace S2CGameData
{
}
