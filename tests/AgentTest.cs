/*
 * Runs Agent through a fixed open, read, close and reopen sequence against the host folder in the
 * first argument, counting each check and exiting 1 if any failed. The checks share Agent's static
 * state, so their order matters: each expects the state that the steps before it left behind.
 */
using System;
using System.IO;
using CEAgent;
using CarApplet;
using Applets.CEAgent;

class AgentTest
{
    static int Passed, Failed;

    static void Check(string Name, bool Ok)
    {
        if (Ok) Passed++;
        else
        {
            Failed++;
            Console.WriteLine("FAIL " + Name);
        }
    }

    /// <summary>
    /// Returns true only for T or a subclass of it; any other exception escapes and ends the run.
    /// </summary>
    static bool Throws<T>(Action Call) where T : Exception
    {
        try { Call(); }
        catch (T) { return true; }
        return false;
    }

    // Args[0] is the folder holding the host: bin/ with the stand-in.
    static int Main(string[] Args)
    {
        Check("open without host throws", Throws<Exception>(() => Agent.Open(Path.GetTempPath())));
        Check("failed open stays closed", !Agent.IsOpen && Agent.GetCar() == null);

        Agent.Open(Args[0]);
        Check("open", Agent.IsOpen && Agent.GetCar() != null && Agent.GetCar() == Applet.TheCar);
        CarGateway Car = new CarGateway();
        // Swapping the car after opening shows that GetCar reads it again on every call.
        Applet.TheCar = Car;
        Check("car read on each call", Agent.GetCar() == Car);

        Check("second open throws", Throws<InvalidOperationException>(() => Agent.Open(Args[0])));
        Check("second open keeps it open", Agent.IsOpen && Agent.GetCar() == Car);

        Agent.Close();
        Check("close", !Agent.IsOpen && Agent.GetCar() == null);
        Check("second close throws", Throws<InvalidOperationException>(Agent.Close));
        Agent.Open(Args[0]);
        Check("open after close", Agent.IsOpen && Agent.GetCar() != null);
        Agent.Close();

        Console.WriteLine("{0} passed, {1} failed", Passed, Failed);
        return Failed > 0 ? 1 : 0;
    }
}
