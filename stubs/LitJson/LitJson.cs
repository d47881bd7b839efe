// Stand-in for the LitJson library: the scripts import its namespace and use nothing of it.
namespace LitJson
{
}
