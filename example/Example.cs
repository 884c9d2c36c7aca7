using System;
using CEAgent;

class Example
{
    // Opens the host folder given as the first argument, then closes it again.
    static void Main(string[] Args)
    {
        Agent.Open(Args[0]);
        Console.WriteLine("IsOpen {0}, car {1}", Agent.IsOpen, Agent.GetCar());
        Agent.Close();
        Console.WriteLine("IsOpen {0}, car {1}", Agent.IsOpen, (object)Agent.GetCar() ?? "none");
    }
}
