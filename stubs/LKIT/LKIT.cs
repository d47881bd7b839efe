// Stand-in for the LKIT library: the GameUtil registry imports its namespace and uses nothing of it.
namespace LKIT
{
}
