// Stand-in for the host application's applets, not their code.
using CarApplet;

namespace Applets.CEAgent
{
    public class Applet
    {
        public static CarGateway TheCar;
    }
}
