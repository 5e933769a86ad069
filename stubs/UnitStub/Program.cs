// STAND-IN for the Coriomax scaler / matrix unit, which can't be had here.
// Listens on 127.0.0.1 only (port: first argument, default 10001) and keeps the
// unit's state as the KEY = VALUE lines of unit.txt beside it. Every command ends
// in '\r'; every answer line ends in "\r\n":
//   KEY or OBJECT          -> KEY = VALUE (all lines of the object)
//   KEY=VALUE              -> stores it, answers KEY = VALUE
//   IN>OUT                 -> stores OUT.InsList, answers // IN > OUT
//   SlotN.Module_Resolutions() -> the slot's table, then "SlotN.Module_Resolutions() !Done"
//   other ...() calls      -> "<call> !Done"
// An alias may stand for its object's fixed name; names match in any case.
// Each command received is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UnitStub
{
    class Program
    {
        private static List<string[]> table = new List<string[]>();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 10001;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "unit.txt");
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                    continue;
                table.Add(new string[] { line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim() });
            }
            Find("System.Comms.Ethernet.Command_Port")[1] = port.ToString();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("unit stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => Serve(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private static void Log(string text)
        {
            Console.WriteLine(text);
            Console.Out.Flush();
        }

        private static void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StringBuilder cmd = new StringBuilder();
            int b;
            try
            {
                while ((b = stream.ReadByte()) >= 0)
                {
                    if (b != '\r')
                    {
                        cmd.Append((char)b);
                        continue;
                    }
                    string command = cmd.ToString().Trim();
                    cmd.Clear();
                    if (command.Length == 0)
                        continue;
                    Log("> " + command);
                    List<string> answer;
                    lock (table)
                        answer = Answer(command);
                    byte[] data = Encoding.ASCII.GetBytes(string.Join("", answer.ConvertAll(l => l + "\r\n")));
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (IOException)
            { }
            client.Close();
        }

        private static List<string> Answer(string command)
        {
            List<string> lines = new List<string>();
            int pos;
            if (command.EndsWith("()"))
            {
                string call = FixedName(command);
                if (call.EndsWith(".Module_Resolutions()", StringComparison.OrdinalIgnoreCase))
                {
                    string slot = call.Substring(0, call.IndexOf('.'));
                    foreach (string[] entry in Under(slot + ".Module_Resolutions"))
                        lines.Add(entry[1]);
                }
                lines.Add(call + " !Done");
            }
            else if ((pos = command.IndexOf('>')) > 0)
            {
                string input = FixedName(command.Substring(0, pos).Trim());
                string[] inslist = Find(FixedName(command.Substring(pos + 1).Trim()) + ".InsList");
                if (inslist == null)
                    return Error(command);
                if (!input.Equals("NULL", StringComparison.OrdinalIgnoreCase) && Find(input + ".Alias") == null)
                    return Error(command);
                inslist[1] = input;
                lines.Add("// " + input + " > " + inslist[0].Substring(0, inslist[0].Length - ".InsList".Length));
            }
            else if ((pos = command.IndexOf('=')) > 0)
            {
                string[] entry = Find(FixedName(command.Substring(0, pos).Trim()));
                if (entry == null)
                    return Error(command);
                string value = command.Substring(pos + 1).Trim();
                entry[1] = entry[0].EndsWith(".Alias", StringComparison.OrdinalIgnoreCase) ? value : FixedName(value);
                lines.Add(entry[0] + " = " + entry[1]);
            }
            else
            {
                string name = FixedName(command);
                string[] entry = Find(name);
                List<string[]> entries = entry != null ? new List<string[]> { entry } : Under(name);
                if (entries.Count == 0)
                    return Error(command);
                foreach (string[] e in entries)
                    lines.Add(e[0] + " = " + e[1]);
            }
            return lines;
        }

        private static List<string> Error(string command)
        {
            return new List<string> { "!Error unknown " + command };
        }

        private static string[] Find(string key)
        {
            return table.Find(e => e[0].Equals(key, StringComparison.OrdinalIgnoreCase));
        }

        private static List<string[]> Under(string name)
        {
            return table.FindAll(e => e[0].StartsWith(name + ".", StringComparison.OrdinalIgnoreCase));
        }

        // "Cam1.View" -> "Slot1.In1.View" where Slot1.In1.Alias = Cam1
        private static string FixedName(string name)
        {
            int dot = name.IndexOf('.');
            string head = dot < 0 ? name : name.Substring(0, dot);
            string[] alias = table.Find(e => e[0].EndsWith(".Alias", StringComparison.OrdinalIgnoreCase)
                && e[1].Equals(head, StringComparison.OrdinalIgnoreCase));
            if (alias == null)
                return name;
            return alias[0].Substring(0, alias[0].Length - ".Alias".Length) + (dot < 0 ? "" : name.Substring(dot));
        }
    }
}
