// Stand-in for the InControl input library: there are no pads on this machine.
namespace InControl
{
    public class InputDevice
    {
    }
}
