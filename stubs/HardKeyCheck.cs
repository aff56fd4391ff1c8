// Stand-in for the hardware-key reader (a device): no key can be read here, so it always answers
// that none is present and the program stays in demonstration mode.
namespace Viewer3Dcontrol
{
    public static class HardKeyCheck
    {
        public static bool IsPresent()
        {
            return false;
        }
    }
}
