// Stand-in for the vendor library's IO and Lua utility namespaces the GameUtil registry imports: nothing of them is called.
namespace ObveTec.IOOperation
{
}

namespace ObveTec.UtilLua
{
}
