/*
 * Loads the CheckEngine program and its applets by reflection from a given directory, creates its
 * main form, and exposes the applet's car object. Open must come before GetCar or Close, and
 * opening twice or closing twice throws. One lock guards all the shared static state.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using CarApplet;


namespace CEAgent
{
    public static class Agent
    {
        private static bool propIsOpen = false;
        /// <summary>
        /// Guards propIsOpen, CEMainForm and TheCarField, so callers on different threads see
        /// consistent state.
        /// </summary>
        private static Object Locker = new Object();

        public static bool IsOpen
        {
            get { lock (Locker) { return propIsOpen; } }
        }



        private static Form CEMainForm;
        private static FieldInfo TheCarField;

        public static void Open(string pathCEDir)
        {
            lock (Locker)
            {
                if (propIsOpen) throw new InvalidOperationException("Car agent instance already open. Invalid Open/Close usage.");

                Assembly AsmMainApp = Assembly.LoadFrom(pathCEDir + @"\CheckEngine.CE.exe");
                Assembly AsmApplets = Assembly.LoadFrom(pathCEDir + @"\Applets.dll");

                Type TypeCEFormMain = AsmMainApp.GetType("CheckEngine.FormTheMain");
                // Calls the form's constructor that takes one bool, passing true; the form is
                // created but never shown here.
                CEMainForm = (Form) TypeCEFormMain.GetConstructor(new Type[] { Type.GetType("System.Boolean") }).Invoke(new object[] { true });

                Type TypeCEAgentApplet = AsmApplets.GetType("Applets.CEAgent.Applet");
                // GetCar reads this field with a null instance, so it must be static.
                TheCarField = TypeCEAgentApplet.GetField("TheCar");

                propIsOpen = true;
            }
        }

        public static void Close()
        {
            lock (Locker)
            {
                if (!propIsOpen) throw new InvalidOperationException("Car agent instance already closed. Invalid Open/Close usage.");

                CEMainForm.Close();
                CEMainForm.Dispose();

                propIsOpen = false;
            }
        }

        public static CarGateway GetCar()
        {
            lock (Locker)
            {
                // Returns null, not an exception, while closed.
                return propIsOpen ? (CarGateway)TheCarField.GetValue(null) : null;
            }
        }
    }
}
