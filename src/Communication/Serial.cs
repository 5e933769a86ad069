/*
 * Implements IComms over a serial port named by the address. A successful open starts a background
 * thread that reads one byte at a time and raises onComms with each byte as a char. A failed open
 * leaves no port and returns false, and send and close then do nothing.
 */
using System.IO.Ports;
using System.Threading;

namespace Communication
{
    public class Serial : IComms
    {
        private SerialPort serialPort = null;

        public event onCommsDelegate onComms;

        public bool open(string strAddress)
        {
            try
            {
                serialPort = new SerialPort(strAddress);
                serialPort.Open();
            }
            catch
            {
                serialPort = null;
                return false;
            }
            start_receive();
            return true;
        }

        public void close()
        {
            if (serialPort != null)
            {
                serialPort.Close();
                serialPort = null;
            }
        }

        public void send(string msg)
        {
            if (serialPort != null)
                serialPort.Write(msg);
        }

        // Mono raises no SerialPort.DataReceived, so the port is read on a thread
        public void start_receive()
        {
            // Each call starts another reader thread; open calls this once per successful open.
            Thread rxThread = new Thread(receive);
            rxThread.IsBackground = true;
            rxThread.Start();
        }

        private void receive()
        {
            // The loop uses a local copy because close sets the field to null. Closing the port
            // ends the loop when IsOpen turns false or ReadByte throws into the empty catch.
            SerialPort port = serialPort;
            try
            {
                while (port.IsOpen)
                {
                    int b = port.ReadByte();
                    // ReadByte returns -1 at the end of the stream, which ends the thread.
                    if (b < 0)
                        break;
                    if (onComms != null)
                        onComms((char)b);
                }
            }
            catch
            { }
        }
    }
}
