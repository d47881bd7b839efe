// Stand-in for UnityEngine.Resolution: a screen mode's size and refresh rate.
namespace UnityEngine
{
    public partial struct Resolution
    {
        public int width { get; set; }

        public int height { get; set; }

        public int refreshRate { get; set; }
    }
}
