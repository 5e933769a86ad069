/*
 * Picks the link to the scaler from the command line, stores the choice in clsGlobal, then runs
 * frmMain. A first argument of --demo sets demo mode and leaves the address unset. Any other first
 * argument, except --serial followed by a port name, is used as the Ethernet address.
 */
using System;
using System.Windows.Forms;

namespace Common
{
    static class Program
    {
        /// <summary>
        /// none: Ethernet to the saved address; HOST or HOST:PORT: Ethernet; --serial PORTNAME; --demo
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Ethernet is set first as the default, so only the --serial branch has to change it.
            clsGlobal.commsType = (int)Scaler.CommsType.ETHERNET;
            if (args.Length > 0 && args[0] == "--demo")
            {
                clsGlobal.bDemo = true;
            }
            else if (args.Length > 1 && args[0] == "--serial")
            {
                clsGlobal.commsType = (int)Scaler.CommsType.SERIAL;
                clsGlobal.CommsAddress = args[1];
            }
            else if (args.Length > 0)
            {
                clsGlobal.CommsAddress = args[0];
            }
            else
            {
                clsGlobal.CommsAddress = Communication.Properties.Settings.Default.IP_addr_1 + "." + Communication.Properties.Settings.Default.IP_addr_2 + "."
                    + Communication.Properties.Settings.Default.IP_addr_3 + "." + Communication.Properties.Settings.Default.IP_addr_4;
            }

            Application.EnableVisualStyles();
            Application.Run(new frmMain());
        }
    }
}
