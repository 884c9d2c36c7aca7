// Stand-in for the host application's main program, not its code.
using System.Windows.Forms;
using CarApplet;
using Applets.CEAgent;

namespace CheckEngine
{
    public class FormTheMain : Form
    {
        // The running host hands its car to the agent applet.
        public FormTheMain(bool Agent)
        {
            Applet.TheCar = new CarGateway();
        }

        static void Main()
        {
        }
    }
}
