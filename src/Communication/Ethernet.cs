/*
 * Provides a TCP link behind IComms. open connects to the given host on the port passed to the
 * constructor. send writes ASCII text, and start_receive starts a background thread that raises
 * onComms once per received byte. send and start_receive do nothing until open has succeeded, and
 * errors are swallowed: open returns false, a failed write is dropped, and the reader thread
 * simply ends.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Communication
{
    public class Ethernet : IComms
    {
        private TcpClient client = null;
        private NetworkStream stream = null;
        private int port;

        public event onCommsDelegate onComms;

        public Ethernet(int port)
        {
            this.port = port;
        }

        public bool open(string strAddress)
        {
            try
            {
                client = new TcpClient();
                client.Connect(strAddress, port);
                stream = client.GetStream();
                return true;
            }
            catch
            {
                if (client != null)
                    client.Close();
                client = null;
                return false;
            }
        }

        public void close()
        {
            if (client != null)
            {
                client.Close();
                client = null;
                stream = null;
            }
        }

        /// <summary>
        /// Encoding.ASCII turns any non-ASCII character into '?'.
        /// </summary>
        public void send(string msg)
        {
            if (stream == null)
                return;
            byte[] data = Encoding.ASCII.GetBytes(msg);
            try
            {
                stream.Write(data, 0, data.Length);
            }
            catch
            { }
        }

        public void start_receive()
        {
            if (stream == null)
                return;
            Thread rxThread = new Thread(receive);
            rxThread.IsBackground = true;
            rxThread.Start();
        }

        /// <summary>
        /// The loop ends when the peer closes the connection (Read returns 0) or when Read throws,
        /// for example after close(), and nothing signals that end. onComms runs on this background
        /// thread.
        /// </summary>
        private void receive()
        {
            byte[] buffer = new byte[1024];
            int len;
            try
            {
                while ((len = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < len; i++)
                    {
                        if (onComms != null)
                            onComms((char)buffer[i]);
                    }
                }
            }
            catch
            { }
        }
    }
}
