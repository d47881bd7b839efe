// Stand-in for Slate, the Asset Store cutscene package: the scripts import its namespace and use nothing of it.
namespace Slate
{
}
