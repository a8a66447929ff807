// Stand-in for the one thing of the Windows serial port that Mono's SerialPort never does: raise
// DataReceived when bytes wait. It loads Y13R.exe, runs the program's own entry point and, on a
// background thread, raises the form's serialPort1 DataReceived (through SerialPort's internal
// OnDataReceived) whenever the open port holds bytes. The program's own handler does the rest.
//
// Usage: LD_PRELOAD=<path>/libmodemlines.so mono Host.exe <path>/Y13R.exe
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Y13R
{
    public static class Host
    {
        private static MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static object chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);

        [STAThread]
        private static void Main(string[] args)
        {
            Assembly program = Assembly.LoadFrom(args[0]);
            new Thread(Host.Watch) { IsBackground = true }.Start();
            program.EntryPoint.Invoke(null, null);
        }

        /// <summary>
        /// Raises the port's DataReceived on the calling thread if bytes wait; tells whether it did.
        /// </summary>
        public static bool Raise(SerialPort port)
        {
            if (!port.IsOpen || port.BytesToRead == 0)
                return false;
            raise.Invoke(port, new object[] { chars });
            return true;
        }

        private static void Watch()
        {
            SerialPort port = null;
            while (true)
            {
                Thread.Sleep(10);
                try
                {
                    if (port != null)
                        Host.Raise(port);
                    else
                        foreach (Form form in Application.OpenForms)
                        {
                            FieldInfo field = form.GetType().GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (field != null)
                                port = (SerialPort)field.GetValue(form);
                        }
                }
                catch (Exception ex)
                {
                    // The port was closed meanwhile, or the window is going away: try again.
                    Console.Error.WriteLine(ex.GetBaseException().Message);
                }
            }
        }
    }
}
