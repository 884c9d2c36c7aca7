// Stand-in for the host application's car applet, not its code.
namespace CarApplet
{
    public class CarGateway
    {
    }
}
