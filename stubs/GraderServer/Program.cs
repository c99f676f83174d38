// Stand-in for the grader servers (radio gateways on serial ports), the graders behind them and the
// barcode scanners, none of which can be had here. Each server and scanner is a pseudo-terminal whose
// other end is linked as COM<n> in the program's working directory, where Mono's SerialPort opens it.
// The graders keep their own state and answer every command of RS232's protocol (see src/COM/RS232.cs)
// from it, after checking each frame's checksum. Packing records appear only while a grader simulates.
//
//   GraderServer --dir <folder> --server <id>:<com>:<first>-<last> [--server ...] [--scanner <com>]
//                [--control <file>]
// Console (and lines appended to the control file): "tag <grader> <code>" reads an RFID tag at a
// grader; "scan <com> <text>" sends a scanned code from a scanner; "quit" ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace GraderServerStandIn
{
    static class Pty
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern void cfmakeraw(byte[] termios);

        /// <summary>A raw pseudo-terminal linked as dir/COM{com}; returns the master end.</summary>
        public static FileStream Open(string dir, int com)
        {
            const int O_RDWR = 2, O_NOCTTY = 0x100;
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("no pseudo-terminal");
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave end stays open here, raw, so that nothing is echoed and the master never
            // reads an end of file while the program has the port closed.
            int s = open(slave, O_RDWR | O_NOCTTY);
            var t = new byte[256];
            tcgetattr(s, t); cfmakeraw(t); tcsetattr(s, 0, t);
            string link = Path.Combine(dir, "COM" + com);
            if (File.Exists(link) || Directory.Exists(link) || new FileInfo(link).LinkTarget != null) File.Delete(link);
            File.CreateSymbolicLink(link, slave);
            return new FileStream(new SafeFileHandle((IntPtr)master, true), FileAccess.ReadWrite, 1);
        }
    }

    class Record
    {
        public string Stamp, Tag;
        public int Product, Units;
        public decimal Kg, Waste;
    }

    class Instruction
    {
        public string Name;
        public decimal Low, High, Tare, Berry, LockRange;
        public int LockDelay, Img1, Img2, Img3;

        /// <summary>The checksum a grader computes for an instruction (the program's pack checksum rule).</summary>
        public int Checksum()
        {
            long sum = Name.Sum(c => (long)c) + LockDelay + Img1 + Img2 + Img3;
            foreach (decimal kg in new[] { Low, High, Tare, Berry, LockRange }) sum += (long)Math.Round(kg * 1000, MidpointRounding.AwayFromZero);
            return (int)(sum % 65536);
        }
    }

    class Grader
    {
        public int Id;
        public readonly Dictionary<int, Instruction> Instructions = new Dictionary<int, Instruction>();
        public readonly int[] Slots = new int[5];
        public readonly Dictionary<int, List<string>> Images = new Dictionary<int, List<string>>();
        public decimal[] Std = new decimal[7];
        public decimal WasteTare;
        public int Filter, DisplayMode, Style, Rssi;
        public string Station = "", Message = "", StaffList = "000000|000000|000000|000000|000000|";
        public bool Rfid;
        public int RfidDelay;
        public DateTime OfflineUntil, LastPack = DateTime.MinValue;
        public int SimCycles, SimButton, SimTick;
        public bool Simulating;
        public readonly Queue<Record> Records = new Queue<Record>();
        public string Tag => StaffList.Split('|')[0];
    }

    class Server
    {
        readonly int id;
        readonly FileStream port;
        public readonly Dictionary<int, Grader> Graders = new Dictionary<int, Grader>();
        public int IdleSeconds = 60;
        readonly object writeLock = new object();

        public Server(int id, FileStream port, IEnumerable<int> graders)
        {
            this.id = id;
            this.port = port;
            foreach (int g in graders) Graders[g] = new Grader { Id = g, Rssi = 60 + (g * 37) % 140 };
        }

        public static string Checksum(string content) => (content.Sum(c => (int)c) & 0xFFFF).ToString("X4");

        public void Send(string message)
        {
            string content = DateTime.Now.ToString("HHmmss,ddMMyy", CultureInfo.InvariantCulture) + "," + message;
            byte[] b = Encoding.ASCII.GetBytes("*" + content + "," + Checksum(content) + "#");
            lock (writeLock) { port.Write(b, 0, b.Length); port.Flush(); }
        }

        public void Run()
        {
            var frame = new StringBuilder();
            var buf = new byte[4096];
            while (true)
            {
                int n;
                try { n = port.Read(buf, 0, buf.Length); }
                catch (IOException) { Thread.Sleep(100); continue; }
                if (n <= 0) { Thread.Sleep(50); continue; }
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buf[i];
                    if (c == '*') frame.Clear();
                    frame.Append(c);
                    if (c == '#' && frame[0] == '*') { Frame(frame.ToString()); frame.Clear(); }
                }
            }
        }

        void Frame(string f)
        {
            string inner = f.Substring(1, f.Length - 2);
            int last = inner.LastIndexOf(',');
            if (last < 0 || inner.Substring(last + 1) != Checksum(inner.Substring(0, last)))
            {
                Console.WriteLine($"server {id}: frame with a bad checksum ignored: {f}");
                return;
            }
            string[] parts = inner.Substring(0, last).Split(new[] { ',' }, 3);
            if (parts.Length == 3) Handle(parts[2].Split(','));
        }

        /// <summary>Acts on a message; one that cannot be acted on (a field missing, not a number or out of range) gets NAK.</summary>
        void Handle(string[] m)
        {
            string cmd = m[0];
            try
            {
                int to = int.Parse(m[1]);
                if (to == 0)
                {
                    if (cmd == "SID") { IdleSeconds = int.Parse(m[2]); Send($"ACK,000,SID,GS{id:0000},2.1,SRV-{id},RF-24"); }
                    else if (cmd == "RST") Send("ACK,000,RST");
                    return;
                }
                if (to == 255) { foreach (var g in Graders.Values) Answer(g, cmd, m); return; }
                if (Graders.TryGetValue(to, out var grader)) { string reply = Answer(grader, cmd, m); if (reply != null) Send(reply); }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is IndexOutOfRangeException)
            {
                Console.WriteLine($"server {id}: cannot act on {string.Join(",", m)}: {ex.Message}");
                Send($"NAK,{(m.Length > 1 ? m[1] : "000")},{cmd}");
            }
        }

        /// <summary>Acts on a command to one grader; the answer, or null when it gives none.</summary>
        string Answer(Grader g, string cmd, string[] m)
        {
            lock (g)
            {
                if (DateTime.Now < g.OfflineUntil) return null;
                string n = g.Id.ToString("000");
                string ack = $"ACK,{n},{cmd}";
                switch (cmd)
                {
                    case "GST":
                        {
                            string state = (DateTime.Now - g.LastPack).TotalSeconds < IdleSeconds ? "Packing" : "Idle";
                            if (g.Records.Count == 0) return $"XST,{n},{state},{DateTime.Now:yyMMddHHmmssfff},000,0,0.000,0.000,{g.Tag}";
                            var r = g.Records.Dequeue();
                            return $"XST,{n},{state},{r.Stamp},{r.Product:000},{r.Units},{Kg(r.Kg)},{Kg(r.Waste)},{r.Tag}";
                        }
                    case "SIM":
                        {
                            int button = int.Parse(m[3]);
                            if (button < 0 || button > 6) return $"NAK,{n},SIM";
                            g.SimCycles = Math.Max(6, int.Parse(m[2])); g.SimButton = button; g.Simulating = m[4] == "1"; g.SimTick = 0;
                            return ack;
                        }
                    case "SUI": g.Rfid = m[2] == "1"; g.RfidDelay = int.Parse(m[3]); return ack;
                    case "LOI": g.StaffList = string.Join("|", m.Skip(2)); return ack;
                    case "CLR": g.Records.Clear(); return ack;
                    case "UPL":
                        {
                            var i = new Instruction
                            {
                                Name = m[3], Low = D(m[4]), High = D(m[5]), Tare = D(m[6]), Berry = D(m[7]), LockRange = D(m[8]),
                                LockDelay = int.Parse(m[9]), Img1 = int.Parse(m[10]), Img2 = int.Parse(m[11]), Img3 = int.Parse(m[12])
                            };
                            g.Instructions[int.Parse(m[2])] = i;
                            return $"{ack},{m[2]},{i.Checksum():X4}";
                        }
                    case "SET":
                        for (int s = 0; s < 5; s++) g.Slots[s] = int.Parse(m[2 + s * 3]);
                        return ack;
                    case "LIM":
                        {
                            int slot = int.Parse(m[2]);
                            if (!g.Instructions.TryGetValue(g.Slots[slot], out var i)) return $"NAK,{n},LIM";
                            i.Low = D(m[3]); i.High = D(m[4]);
                            return $"{ack},{i.Checksum():X4}";
                        }
                    case "IMS": g.Images[int.Parse(m[2])] = new List<string>(); return ack;
                    case "IMD":
                        if (g.Images.TryGetValue(int.Parse(m[2]), out var lines)) lines.Add(m[4]);
                        return null;
                    case "IMC":
                        {
                            int material = int.Parse(m[2]);
                            // Only the checksum over the image's hex text (type 1) is computed here.
                            if (m[3] != "1" || !g.Images.TryGetValue(material, out var img)) return $"NAK,{n},IMC";
                            return $"{ack},{material},{string.Concat(img).Sum(c => (int)c) & 0xFFFF}";
                        }
                    case "WST": g.WasteTare = D(m[2]); return ack;
                    case "STD": for (int s = 0; s < 7; s++) g.Std[s] = D(m[2 + s]); return ack;
                    case "FLT": g.Filter = int.Parse(m[2]); return ack;
                    case "SDM": g.DisplayMode = int.Parse(m[2]); return ack;
                    case "STY": g.Style = int.Parse(m[2]); return ack;
                    case "STN": g.Station = m[2]; return ack;
                    case "MSG": g.Message = m.Length > 2 ? m[2] : ""; return ack;
                    case "ONL": return ack;
                    case "RSG": g.OfflineUntil = DateTime.Now.AddSeconds(2); g.Simulating = false; return ack;
                    case "RSI": return $"{ack},{g.Rssi}";
                    case "SER": return $"{ack},GR{id}{g.Id:00000},MOD-{id},1.4";
                    case "PAR": return $"{ack},{Kg(g.WasteTare)},{string.Join(",", g.Std.Select(Kg))},{g.Filter},{g.DisplayMode},{g.Style}";
                    default: return $"NAK,{n},{cmd}";
                }
            }
        }

        static decimal D(string s) => decimal.Parse(s, CultureInfo.InvariantCulture);
        static string Kg(decimal d) => d.ToString("0.000", CultureInfo.InvariantCulture);

        /// <summary>One simulation tick (a sixth of a second): graders that simulate press their button every cycles ticks.</summary>
        public void Tick()
        {
            foreach (var g in Graders.Values)
            {
                lock (g)
                {
                    if (!g.Simulating || ++g.SimTick < g.SimCycles) continue;
                    g.SimTick = 0;
                    g.LastPack = DateTime.Now;
                    var r = new Record { Stamp = DateTime.Now.ToString("yyMMddHHmmssfff"), Tag = g.Tag };
                    int button = g.SimButton == 6 ? 0 : g.SimButton;
                    if (button == 5) { r.Waste = 0.250m; }
                    else
                    {
                        r.Product = g.Slots[button];
                        if (r.Product == 0 || !g.Instructions.TryGetValue(r.Product, out var i)) continue;
                        r.Units = 1;
                        r.Kg = Math.Round((i.Low + i.High) / 2, 3);
                    }
                    g.Records.Enqueue(r);
                }
            }
        }

        public void Tag(int grader, string code)
        {
            if (Graders.ContainsKey(grader)) Send($"UID,{grader:000},{code}");
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string dir = ".", control = null;
            var servers = new List<Server>();
            var scanners = new Dictionary<int, FileStream>();
            var pending = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--dir") dir = args[i + 1];
                else if (args[i] == "--control") control = args[i + 1];
                else pending.Add(args[i] + " " + args[i + 1]);
            }
            Directory.CreateDirectory(dir);
            foreach (string p in pending)
            {
                string[] a = p.Split(' ');
                if (a[0] == "--server")
                {
                    string[] f = a[1].Split(':');
                    string[] range = f[2].Split('-');
                    var s = new Server(int.Parse(f[0]), Pty.Open(dir, int.Parse(f[1])), Enumerable.Range(int.Parse(range[0]), int.Parse(range[1]) - int.Parse(range[0]) + 1));
                    servers.Add(s);
                    new Thread(s.Run) { IsBackground = true }.Start();
                    Console.WriteLine($"grader server {f[0]} on COM{f[1]} with graders {f[2]}");
                }
                else if (a[0] == "--scanner")
                {
                    scanners[int.Parse(a[1])] = Pty.Open(dir, int.Parse(a[1]));
                    Console.WriteLine($"scanner on COM{a[1]}");
                }
            }
            new Thread(() => { while (true) { Thread.Sleep(1000 / 6); foreach (var s in servers) s.Tick(); } }) { IsBackground = true }.Start();
            Action<string> command = line =>
            {
                string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) return;
                if (w[0] == "quit") Environment.Exit(0);
                if (w[0] == "tag" && w.Length == 3) foreach (var s in servers) s.Tag(int.Parse(w[1]), w[2]);
                else if (w[0] == "scan" && w.Length == 3 && scanners.TryGetValue(int.Parse(w[1]), out var sc))
                {
                    byte[] b = Encoding.ASCII.GetBytes(w[2] + "\r\n");
                    lock (sc) { sc.Write(b, 0, b.Length); sc.Flush(); }
                }
                else Console.WriteLine("commands: tag <grader> <code> | scan <com> <text> | quit");
            };
            if (control != null)
            {
                // Lines appended to the control file are read as console lines.
                File.WriteAllText(control, "");
                new Thread(() =>
                {
                    using (var r = new StreamReader(new FileStream(control, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        while (true)
                        {
                            string l = r.ReadLine();
                            if (l == null) Thread.Sleep(100); else command(l);
                        }
                    }
                }) { IsBackground = true }.Start();
            }
            string input;
            while ((input = Console.ReadLine()) != null) command(input);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
