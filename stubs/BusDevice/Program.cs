// BusDevice: a stand-in for the building-automation devices on the bus, for trying ZalteRo without
// hardware. It is not part of the program and talks only over loopback.
//
// It listens on the bus port (and the hotel search port) at a loopback address, keeps the devices
// listed in its devices file, and answers every request frame addressed to one of them (or to all,
// 255/255) with the request's opcode + 1 sent from that device:
//   - what a request sends is kept per device and opcode; a later request that reads it (the read
//     the devices file pairs with it by "pair <read> <write>"; else the request two opcodes below
//     it, as a read X pairs with the write X + 2; failing that the one two above, for reads that
//     sit above their write) and whose payload is the start of a kept one gets the latest such
//     kept payload back, so Save then Read gives back what was saved; for the read opcodes the devices file lists with "gap"
//     one zero byte is put into the kept payload at the given position ("echo": the read's byte
//     of the given index instead; "cut": the byte at the position is left out); "tail n" matches
//     the read's last n bytes (a block number) with the kept payload's last n (nothing kept: the
//     read is echoed without them); "key n" matches
//     only the read's last n bytes (a record number; 0: any read) with the kept payload's start;
//     "exact <read>" answers with the kept payload unpadded (the program counts its bytes);
//     "clear <write> <read>..." makes that write empty what the device holds for the reads (they
//     are answered with zeros: no records); "record <read> <at> <from>" looks for the read's
//     payload (a record number) at position at of the kept payloads and answers with the read's
//     payload (after 0xF8 for "ack" opcodes) and the kept payload from byte from on; "drop <write>
//     <read>" makes that write remove the kept records of that number (a record deleted);
//     "fill <read> <byte>" fills the answers up with that byte instead of zeros; "levels <read>
//     <n>" answers with n and the levels of channels 1..n as the writes two below it
//     ([channel, level, ...]) last set them; "confirm <write> <index>" answers that write with
//     0xF8 and its byte at index (the bus number a setting names); "table <read> <write>
//     <first>" answers with one byte per channel from channel first on, as the writes
//     ([channel, value]) last set them; "half <read> <marker>" (a table
//     kept in two halves, written as [first] and [marker, second]) answers an empty read with the
//     first half and the read [marker] with the second, without the marker; "ackat <write>
//     <position>" answers that write with 0xF8 at the position (zeros before it) and its payload
//     after it; "as <write> <other>" keeps that write as the other write too (the read of that
//     one answers it); "put <read> <position> <write>" puts the first byte that write last sent (0:
//     never sent) at that position of the read's answer; "patch <write> <read> <position>" makes
//     that write ([number, bytes]) put its bytes at that position of the kept record of the read
//     with that number ("record": the number where it says); each
//     of these rules but clear, drop and patch may end with "<subnet> <device>" to hold for that device only;
//   - anything else gets its own payload echoed, padded with zeros (after 0xF8 for the opcodes the
//     devices file lists with "ack");
//   - 0x2049 (hotel search) is answered with 0x204A by every device;
//   - 0xAEAE (the advanced gateway's files) keeps the files written to a device and gives them
//     back (GatewayFile below);
//   - 0xE5F5 (read the address of the device whose button is pressed) is not answered: type
//     "press <subnet> <device>" to press a button; 0xE5F7 then moves that device to a new address
//     and answers 0xE5F8, again for each repeated 0xE5F7, until the next 0xE5F5 starts a new round.
// Lines typed on stdin send unsolicited frames, or ("hold") give a device what it holds for a read
// that the program never writes (type "help").
//
// Usage: dotnet run --project stubs/BusDevice -- <devices-file> [--listen <ip>] [--port <n>]
//        [--hotelport <n>] [--send "<command>"]...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BusDevice
{
    class Device
    {
        public byte Subnet, DeviceId;
        public int Type;
        public string Remark;
    }

    static class Program
    {
        static readonly byte[] Marker = { 0x5A, 0x41, 0x4C, 0x54, 0x45, 0x52, 0x4F, 0x42, 0x55, 0x53, 0x5A, 0xA5 };
        const int PadTo = 240;

        static IPAddress listenIP = IPAddress.Parse("127.0.0.2");
        static int busPort = 6000, hotelPort = 6688;
        static IPEndPoint busClient = new IPEndPoint(IPAddress.Loopback, 6000);
        static IPEndPoint hotelClient;
        static readonly List<Device> devices = new List<Device>();
        static readonly HashSet<int> ackOpcodes = new HashSet<int>();
        static readonly Dictionary<int, int> pairs = new Dictionary<int, int>();
        // The rules of the devices file that change how a read is answered ("gap", "echo", "cut",
        // "tail", "key", "exact", "clear", "record", "drop", "fill", "levels", "table", "half", "as", "put", "patch"), each for one opcode, on every device or on the one it names.
        class Rule
        {
            public string Kind;
            public int Opcode, A, B, Sub = -1, Dev = -1;
        }
        static readonly List<Rule> rules = new List<Rule>();
        static readonly Dictionary<string, List<byte[]>> store = new Dictionary<string, List<byte[]>>();
        static readonly object gate = new object();
        static Socket busSocket, hotelSocket;
        static Device pressed;

        static int Main(string[] args)
        {
            Console.WriteLine("BusDevice - stand-in for the bus devices (not a real device), loopback only.");
            if (args.Length < 1)
            {
                Console.WriteLine("usage: BusDevice <devices-file> [--listen ip] [--port n] [--hotelport n] [--send \"command\"]...");
                return 2;
            }
            var sends = new List<string>();
            ReadDevicesFile(args[0]);
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--listen": listenIP = IPAddress.Parse(args[i + 1]); break;
                    case "--port": busPort = int.Parse(args[i + 1]); break;
                    case "--hotelport": hotelPort = int.Parse(args[i + 1]); break;
                    case "--send": sends.Add(args[i + 1]); break;
                }
            }
            if (!IPAddress.IsLoopback(listenIP) || !IPAddress.IsLoopback(busClient.Address))
            {
                Console.WriteLine("Only loopback addresses are allowed.");
                return 2;
            }
            if (hotelClient == null) hotelClient = new IPEndPoint(busClient.Address, hotelPort);

            busSocket = Open(busPort);
            hotelSocket = Open(hotelPort);
            Console.WriteLine("Listening on {0} bus port {1}, hotel port {2}; {3} devices:", listenIP, busPort, hotelPort, devices.Count);
            foreach (var d in devices) Console.WriteLine("  {0}-{1} type {2} {3}", d.Subnet, d.DeviceId, d.Type, d.Remark);
            new Thread(() => ReceiveLoop(busSocket, false)) { IsBackground = true }.Start();
            new Thread(() => ReceiveLoop(hotelSocket, true)) { IsBackground = true }.Start();

            foreach (string s in sends) Command(s);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                Command(line);
            }
            // Without a console (started in the background) keep answering until killed.
            if (line == null) Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static Socket Open(int port)
        {
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            s.Bind(new IPEndPoint(listenIP, port));
            return s;
        }

        static void ReadDevicesFile(string path)
        {
            var holds = new List<string>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                switch (w[0].ToLowerInvariant())
                {
                    case "listen": listenIP = IPAddress.Parse(w[1]); break;
                    case "port": busPort = int.Parse(w[1]); break;
                    case "hotelport": hotelPort = int.Parse(w[1]); break;
                    case "client":
                        string[] hp = w[1].Split(':');
                        busClient = new IPEndPoint(IPAddress.Parse(hp[0]), int.Parse(hp[1]));
                        break;
                    case "ack":
                        foreach (string o in w.Skip(1)) ackOpcodes.Add(ParseNumber(o));
                        break;
                    case "pair":
                        pairs[ParseNumber(w[1])] = ParseNumber(w[2]);
                        break;
                    case "gap":
                    case "cut":
                    case "tail":
                    case "key":
                    case "fill":
                    case "levels":
                    case "confirm":
                    case "half":
                    case "ackat":
                    case "as":
                        AddRule(w, 3, 0);
                        break;
                    case "exact":
                        AddRule(w, 2, 0);
                        break;
                    case "echo":
                    case "record":
                    case "table":
                    case "put":
                        AddRule(w, 4, ParseNumber(w[3]));
                        break;
                    case "clear":
                        // clear <write> <read> ... : one rule per read it empties
                        foreach (string o in w.Skip(2))
                            rules.Insert(0, new Rule { Kind = "clear", Opcode = ParseNumber(w[1]), A = ParseNumber(o) });
                        break;
                    case "drop":
                        // drop <write> <read>: that write removes the records of the read it names
                        rules.Insert(0, new Rule { Kind = "drop", Opcode = ParseNumber(w[1]), A = ParseNumber(w[2]) });
                        break;
                    case "patch":
                        // patch <write> <read> <position>: that write puts its bytes into the read's kept record
                        rules.Insert(0, new Rule { Kind = "patch", Opcode = ParseNumber(w[1]), A = ParseNumber(w[2]), B = ParseNumber(w[3]) });
                        break;
                    case "hold":
                        holds.Add(line);
                        break;
                    case "device":
                        devices.Add(new Device
                        {
                            Subnet = (byte)ParseNumber(w[1]),
                            DeviceId = (byte)ParseNumber(w[2]),
                            Type = ParseNumber(w[3]),
                            Remark = string.Join(" ", w.Skip(4))
                        });
                        break;
                }
            }
            // "hold" lines, as typed on the console, once the devices they name are known.
            foreach (string h in holds) Command(h);
        }

        // <kind> <read> <n> [<b>] [<subnet> <device>]: the words from "at" on name the device, if any.
        // A later line for the same opcode and device comes first.
        static void AddRule(string[] w, int at, int b)
        {
            var r = new Rule { Kind = w[0].ToLowerInvariant(), Opcode = ParseNumber(w[1]), A = at > 2 ? ParseNumber(w[2]) : 0, B = b };
            if (w.Length >= at + 2) { r.Sub = ParseNumber(w[at]); r.Dev = ParseNumber(w[at + 1]); }
            rules.Insert(0, r);
        }

        // The rule of that kind for this opcode on device d (one naming the device before one for all).
        static Rule RuleFor(string kind, int opcode, Device d)
        {
            return rules.Where(r => r.Kind == kind && r.Opcode == opcode && (r.Sub < 0 || (r.Sub == d.Subnet && r.Dev == d.DeviceId)))
                .OrderBy(r => r.Sub < 0 ? 1 : 0).FirstOrDefault();
        }

        // The write whose kept payloads a read is answered from: the one the devices file pairs
        // with it, else the one two above it.
        static int WriteOf(int read)
        {
            int write;
            return pairs.TryGetValue(read, out write) ? write : read + 2;
        }

        static int ParseNumber(string s)
        {
            s = s.Trim();
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
        }

        static void Command(string line)
        {
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            try
            {
                switch (w[0].ToLowerInvariant())
                {
                    case "press":
                        {
                            Device d = Find((byte)ParseNumber(w[1]), (byte)ParseNumber(w[2]));
                            if (d == null) { Console.WriteLine("no such device"); return; }
                            lock (gate) pressed = d;
                            Send(busSocket, busClient, d, 0xE5F6, 0xFF, 0xFF, new byte[] { d.Subnet, d.DeviceId });
                            Console.WriteLine("button pressed on {0}-{1}", d.Subnet, d.DeviceId);
                            break;
                        }
                    case "hotel":
                        foreach (Device d in devices) Send(hotelSocket, hotelClient, d, 0x204A, 0xFF, 0xFF, HotelAnswer(d));
                        Console.WriteLine("hotel search answers sent");
                        break;
                    case "curtain":
                    case "send":
                        {
                            Device d = Find((byte)ParseNumber(w[1]), (byte)ParseNumber(w[2]));
                            if (d == null) { Console.WriteLine("no such device"); return; }
                            int skip = w[0] == "send" ? 4 : 3;
                            int opcode = w[0] == "send" ? ParseNumber(w[3]) : 0xE3E1;
                            byte[] payload = w.Skip(skip).Select(b => (byte)ParseNumber(b)).ToArray();
                            Send(busSocket, busClient, d, opcode, 0xFF, 0xFF, payload);
                            Console.WriteLine("sent 0x{0:X4} from {1}-{2}", opcode, d.Subnet, d.DeviceId);
                            break;
                        }
                    case "hold":
                        {
                            // What the device holds for a read of <opcode> (a table or setting the
                            // program only reads): kept as if it had been written to the read's write.
                            Device d = Find((byte)ParseNumber(w[1]), (byte)ParseNumber(w[2]));
                            if (d == null) { Console.WriteLine("no such device"); return; }
                            int opcode = ParseNumber(w[3]);
                            byte[] payload = w.Skip(4).Select(b => (byte)ParseNumber(b)).ToArray();
                            lock (gate)
                            {
                                int partner;
                                if (!pairs.TryGetValue(opcode, out partner)) partner = opcode + 2;
                                List<byte[]> kept;
                                if (!store.TryGetValue(Key(d, partner), out kept)) store[Key(d, partner)] = kept = new List<byte[]>();
                                kept.RemoveAll(k => k.SequenceEqual(payload));
                                kept.Add(payload);
                            }
                            Console.WriteLine("held 0x{0:X4} on {1}-{2}", opcode, d.Subnet, d.DeviceId);
                            break;
                        }
                    case "list":
                        foreach (var d in devices) Console.WriteLine("  {0}-{1} type {2} {3}", d.Subnet, d.DeviceId, d.Type, d.Remark);
                        break;
                    default:
                        Console.WriteLine("commands: press <sub> <dev> | hotel | curtain <sub> <dev> <bytes...> | send <sub> <dev> <opcode> <bytes...> | hold <sub> <dev> <read opcode> <bytes...> | list | quit");
                        break;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException)
            {
                Console.WriteLine("bad command: " + line);
            }
        }

        static Device Find(byte sub, byte dev)
        {
            lock (gate) return devices.FirstOrDefault(d => d.Subnet == sub && d.DeviceId == dev);
        }

        static byte[] HotelAnswer(Device d)
        {
            // MAC (8 bytes), room number (20 bytes), version (22 bytes).
            byte[] p = new byte[50];
            byte[] mac = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, d.Subnet, d.DeviceId };
            Array.Copy(mac, 0, p, 0, 8);
            byte[] room = Encoding.ASCII.GetBytes(d.Remark);
            Array.Copy(room, 0, p, 8, Math.Min(20, room.Length));
            byte[] ver = Encoding.ASCII.GetBytes("StandIn_1.0");
            Array.Copy(ver, 0, p, 28, ver.Length);
            return p;
        }

        static void ReceiveLoop(Socket s, bool hotel)
        {
            byte[] buf = new byte[1500];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try { n = s.ReceiveFrom(buf, ref from); }
                catch (SocketException) { continue; }
                byte[] frame = buf.Take(n).ToArray();
                if (!Valid(frame)) continue;
                var sender = (IPEndPoint)from;
                if (!IPAddress.IsLoopback(sender.Address)) continue;
                if (hotel) hotelClient = sender; else busClient = sender;
                try { Answer(s, sender, frame); }
                catch (Exception ex) { Console.WriteLine("error answering: " + ex.Message); }
            }
        }

        static void Answer(Socket s, IPEndPoint to, byte[] frame)
        {
            int opcode = frame[21] * 256 + frame[22];
            byte sub = frame[23], dev = frame[24];
            byte[] payload = frame.Skip(25).Take(frame.Length - 27).ToArray();
            bool toAll = sub == 0xFF && dev == 0xFF;
            List<Device> targets;
            lock (gate) targets = devices.Where(d => toAll || (d.Subnet == sub && d.DeviceId == dev)).ToList();
            Console.WriteLine("request 0x{0:X4} to {1}-{2}, {3} payload bytes{4}", opcode, sub, dev, payload.Length, targets.Count == 0 ? " (no such device)" : "");

            if (opcode == 0xE5F5) { lock (gate) pressed = null; return; }
            if (opcode == 0xE5F7)
            {
                Device d;
                lock (gate) d = pressed;
                if (d == null || payload.Length < 2) return;
                lock (gate) { d.Subnet = payload[0]; d.DeviceId = payload[1]; }
                Send(s, to, d, 0xE5F8, frame[17], frame[18], new byte[] { d.Subnet, d.DeviceId });
                Console.WriteLine("device moved to {0}-{1}", d.Subnet, d.DeviceId);
                return;
            }
            if (opcode == 0xAEAE && !toAll)
            {
                foreach (Device d in targets) GatewayFile(s, to, d, frame[17], frame[18], payload);
                return;
            }
            foreach (Device d in targets)
            {
                byte[] reply = opcode == 0x2049 ? HotelAnswer(d) : Put(d, opcode, Reply(d, opcode, payload));
                Send(s, to, d, (opcode + 1) & 0xFFFF, frame[17], frame[18], reply);
            }
        }

        static byte[] Reply(Device d, int opcode, byte[] payload)
        {
            lock (gate)
            {
                // "clear <write> <read>...": this write empties what the device holds for those
                // reads; they are answered with zeros (no records) until something is held again.
                foreach (Rule c in rules.Where(r => r.Kind == "clear" && r.Opcode == opcode))
                    store[Key(d, WriteOf(c.A))] = new List<byte[]> { new byte[1] };
                // "drop <write> <read>": this write removes the records the read would get for the
                // number it sends (a record deleted: the read is answered as one never written).
                foreach (Rule c in rules.Where(r => r.Kind == "drop" && r.Opcode == opcode))
                {
                    int pos;
                    List<byte[]> records = RecordsOf(d, c.A, out pos);
                    if (payload.Length > 0 && records != null)
                        records.RemoveAll(k => k.Length > pos + payload.Length && StartsWith(k.Skip(pos).ToArray(), payload));
                }
                // "patch <write> <read> <position>": this write ([number, bytes]) puts its bytes at
                // that position of the kept records the read would get for that number (a remark renamed).
                foreach (Rule c in rules.Where(r => r.Kind == "patch" && r.Opcode == opcode))
                {
                    int pos;
                    List<byte[]> records = RecordsOf(d, c.A, out pos);
                    if (payload.Length > 0 && records != null)
                        for (int i = 0; i < records.Count; i++)
                            if (records[i].Length > pos && records[i][pos] == payload[0])
                            {
                                byte[] k = records[i].ToArray();
                                if (k.Length < c.B + payload.Length - 1) Array.Resize(ref k, c.B + payload.Length - 1);
                                Array.Copy(payload, 1, k, c.B, payload.Length - 1);
                                records[i] = k;
                            }
                }
                // A write that a "put" takes its byte from is kept whatever its own answer is.
                if (payload.Length > 0 && rules.Any(r => r.Kind == "put" && r.B == opcode)) Keep(d, opcode, payload);
                // "fill": the answers to this read are filled up with that byte instead of zeros.
                Rule fillRule = RuleFor("fill", opcode, d);
                byte fill = fillRule != null ? (byte)fillRule.A : (byte)0;
                // "levels <read> <n>": the read is answered with n and the levels of channels 1..n
                // as the writes two below it ([channel, level, ...], a channel set on site) last
                // set them (0 for a channel never set).
                Rule levels = RuleFor("levels", opcode, d);
                if (levels != null)
                {
                    byte[] now = new byte[1 + levels.A];
                    now[0] = (byte)levels.A;
                    PutChannelValues(d, opcode - 2, 1, now, 1);
                    return Pad(now, fill);
                }
                // "table <read> <write> <first>": the read is answered with one byte per channel,
                // from channel first on, as the writes ([channel, value]) last set them (0 for a
                // channel never set).
                Rule table = RuleFor("table", opcode, d);
                if (table != null)
                {
                    byte[] now = new byte[PadTo];
                    PutChannelValues(d, table.A, table.B, now, 0);
                    return now;
                }
                // "record <read> <at> <from>": the read's payload (a record number) is looked for at
                // position at of the kept payloads; the answer is the read's payload (after 0xF8 for
                // the ack opcodes) and the kept payload from byte from on.
                Rule record = RuleFor("record", opcode, d);
                // The write that goes with this read: the one the devices file pairs with it, else
                // the opcode two above it (a read X pairs with the write X + 2), else, for the
                // devices whose read sits above its write, the one two below. The latest kept
                // payload of that write that starts with what the read asks for (nothing, or the
                // index of a record) is the answer.
                int paired;
                int[] partners = pairs.TryGetValue(opcode, out paired) ? new[] { paired } : new[] { opcode + 2, opcode - 2 };
                // "key n": only the last n bytes of the read (a record number; 0: any read) are
                // looked for at the start of the kept payloads; "tail n": the last n bytes of the
                // read (a block number) are the last n of the kept payload, the others its start.
                Rule key = RuleFor("key", opcode, d), tail = RuleFor("tail", opcode, d), half = RuleFor("half", opcode, d);
                byte[] lead = payload, end = new byte[0];
                if (key != null) lead = payload.Skip(Math.Max(0, payload.Length - key.A)).ToArray();
                else if (tail != null && payload.Length >= tail.A)
                {
                    lead = payload.Take(payload.Length - tail.A).ToArray();
                    end = payload.Skip(payload.Length - tail.A).ToArray();
                }
                foreach (int partner in partners)
                {
                    List<byte[]> kept;
                    if (!store.TryGetValue(Key(d, partner), out kept)) continue;
                    for (int i = kept.Count - 1; i >= 0; i--)
                    {
                        byte[] w = kept[i];
                        // "half": the half the read asks for (empty: the first, [marker]: the second).
                        if (half != null && payload.Length <= 1)
                        {
                            bool second = w.Length > 0 && w[0] == half.A;
                            if (second != (payload.Length == 1 && payload[0] == half.A)) continue;
                            return Pad(second ? w.Skip(1).ToArray() : w, fill);
                        }
                        if (record != null)
                        {
                            if (w.Length > record.A + payload.Length && StartsWith(w.Skip(record.A).ToArray(), payload))
                                return Pad((ackOpcodes.Contains(opcode) ? new byte[] { 0xF8 } : new byte[0]).Concat(payload).Concat(w.Skip(record.B)).ToArray(), fill);
                            continue;
                        }
                        if (w.Length > lead.Length + end.Length && StartsWith(w, lead) && StartsWith(w.Skip(w.Length - end.Length).ToArray(), end))
                        {
                            // "gap": a zero byte put in at its position; "echo": there the byte of
                            // the read at its index; "cut": the byte at its position left out.
                            Rule gap = RuleFor("gap", opcode, d), echo = RuleFor("echo", opcode, d), cut = RuleFor("cut", opcode, d);
                            if (gap != null && gap.A <= w.Length)
                                w = w.Take(gap.A).Concat(new byte[1]).Concat(w.Skip(gap.A)).ToArray();
                            if (echo != null && echo.A <= w.Length && echo.B < payload.Length)
                                w = w.Take(echo.A).Concat(new[] { payload[echo.B] }).Concat(w.Skip(echo.A)).ToArray();
                            if (cut != null && cut.A < w.Length)
                                w = w.Take(cut.A).Concat(w.Skip(cut.A + 1)).ToArray();
                            // "exact": as long as what is kept (the program counts the bytes).
                            return RuleFor("exact", opcode, d) != null ? w : Pad(w, fill);
                        }
                    }
                }
                // A half never written is empty.
                if (half != null && payload.Length <= 1) return Pad(new byte[0], fill);
                if (payload.Length > 0)
                {
                    // Every record written is kept (a record of another index or key beside it
                    // stays); the same payload again is kept once, as the latest.
                    Keep(d, opcode, payload);
                    // "as <write> <other>": kept as the other write too.
                    Rule keptAs = RuleFor("as", opcode, d);
                    if (keptAs != null) Keep(d, keptAs.A, payload);
                }
                // "confirm <write> <index>": the write is answered with 0xF8 and its byte at index.
                Rule confirm = RuleFor("confirm", opcode, d);
                if (confirm != null && confirm.A < payload.Length) return Pad(new byte[] { 0xF8, payload[confirm.A] }, fill);
                // A "tail" read of something never written is answered with what it asks for
                // without the block number (the block's byte would read as data).
                if (tail != null) return Pad(lead, fill);
                // "ackat <write> <position>": the write's 0xF8 stands at that position (zeros before
                // it), its payload after it.
                Rule ackAt = RuleFor("ackat", opcode, d);
                if (ackAt != null) return Pad(new byte[ackAt.A].Concat(new byte[] { 0xF8 }).Concat(payload).ToArray(), fill);
                if (ackOpcodes.Contains(opcode))
                    return Pad(new byte[] { 0xF8 }.Concat(payload).ToArray(), fill);
                return Pad(payload, fill);
            }
        }

        // The kept records a read is answered from on device d (null: none), and the position of the
        // record number in them (its "record" rule's, else 0).
        static List<byte[]> RecordsOf(Device d, int read, out int pos)
        {
            Rule at = RuleFor("record", read, d);
            pos = at != null ? at.A : 0;
            List<byte[]> records;
            return store.TryGetValue(Key(d, WriteOf(read)), out records) ? records : null;
        }

        // Keeps what a write of that opcode sent, as the latest (the same payload again once).
        static void Keep(Device d, int opcode, byte[] payload)
        {
            List<byte[]> mine;
            if (!store.TryGetValue(Key(d, opcode), out mine)) store[Key(d, opcode)] = mine = new List<byte[]>();
            mine.RemoveAll(w => w.SequenceEqual(payload));
            mine.Add(payload);
        }

        // "put <read> <position> <write>": the answer's byte at position is the first byte that
        // write last sent (0 if it never was); the rest is as the read's other rules make it.
        static byte[] Put(Device d, int opcode, byte[] reply)
        {
            lock (gate)
            {
                Rule put = RuleFor("put", opcode, d);
                if (put == null || put.A >= reply.Length) return reply;
                List<byte[]> kept;
                reply = reply.ToArray();
                reply[put.A] = store.TryGetValue(Key(d, put.B), out kept) && kept.Count > 0 && kept[kept.Count - 1].Length > 0 ? kept[kept.Count - 1][0] : (byte)0;
                return reply;
            }
        }

        // The advanced gateway's files (0xAEAE, the first payload byte the command), kept per
        // device by path. Its answers (0xAEAF) are big packets whose first two bytes give the
        // length of what follows:
        //   0 <size:4> <path>\0      a file is written: answered 0 <size>; the device then asks
        //                            for it part by part, 0xAEAE 1 <offset:4> <length:2> (up to
        //                            1024 bytes), keeps each part it gets (1 <offset> <length>
        //                            <bytes>, answered 0 <offset> <length>) and, when it has them
        //                            all, sends 0xAEAE 2 <size:4> and keeps the file
        //   3 0000 <path>\0          open for reading: 3 <size:4> <path> (size 0: no such file)
        //   4 <offset:4> <length:2>  a part of the opened file: the request, then the bytes
        //   5                        close
        //   6 <index:2> 00 00 <folder>\0   index 0: the request with the number of files in the
        //                            folder at bytes 3-4; index n: the request, then the names
        //                            from the n-th on, one a line, as many as fit one answer
        //   8 55 55 55 55 <path>\0   delete; anything else (9, 10, 11) is echoed
        class Upload { public string Path; public byte[] Data; public int Next; }
        static readonly Dictionary<string, SortedDictionary<string, byte[]>> files = new Dictionary<string, SortedDictionary<string, byte[]>>();
        static readonly Dictionary<string, Upload> uploads = new Dictionary<string, Upload>();
        static readonly Dictionary<string, byte[]> opened = new Dictionary<string, byte[]>();
        const int FilePart = 1024;

        static void GatewayFile(Socket s, IPEndPoint to, Device d, byte toSub, byte toDev, byte[] p)
        {
            if (p.Length == 0) return;
            string key = d.Subnet + "-" + d.DeviceId;
            byte[] reply;
            Upload asking = null;
            lock (gate)
            {
                SortedDictionary<string, byte[]> mine;
                if (!files.TryGetValue(key, out mine)) files[key] = mine = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
                byte[] f;
                switch (p[0])
                {
                    case 0:
                        if (p.Length < 6) return;
                        asking = new Upload { Path = Text(p, 5), Data = new byte[Number(p, 1, 4)] };
                        uploads[key] = asking;
                        reply = p.Take(5).ToArray();
                        break;
                    case 1:
                        {
                            if (p.Length < 7 || !uploads.TryGetValue(key, out asking)) return;
                            int offset = Number(p, 1, 4);
                            int n = Math.Max(0, Math.Min(Math.Min(Number(p, 5, 2), p.Length - 7), asking.Data.Length - offset));
                            if (n > 0) Array.Copy(p, 7, asking.Data, offset, n);
                            if (offset == asking.Next) asking.Next = offset + Math.Max(n, 1);
                            reply = new byte[] { 0 }.Concat(p.Skip(1).Take(6)).ToArray();
                            break;
                        }
                    case 3:
                        if (p.Length < 6) return;
                        opened[key] = f = mine.TryGetValue(Text(p, 5), out f) ? f : new byte[0];
                        reply = p.ToArray();
                        reply[1] = (byte)(f.Length >> 24); reply[2] = (byte)(f.Length >> 16); reply[3] = (byte)(f.Length >> 8); reply[4] = (byte)f.Length;
                        break;
                    case 4:
                        {
                            if (p.Length < 7) return;
                            if (!opened.TryGetValue(key, out f)) f = new byte[0];
                            int offset = Number(p, 1, 4);
                            int n = Math.Max(0, Math.Min(Number(p, 5, 2), f.Length - offset));
                            reply = p.Take(7).Concat(f.Skip(offset).Take(n)).ToArray();
                            break;
                        }
                    case 6:
                        {
                            if (p.Length < 6) return;
                            string folder = Text(p, 5) + "/";
                            List<string> names = mine.Keys.Where(k => k.StartsWith(folder, StringComparison.Ordinal) && k.IndexOf('/', folder.Length) < 0)
                                .Select(k => k.Substring(folder.Length)).ToList();
                            int index = Number(p, 1, 2);
                            reply = p.ToArray();
                            if (index == 0)
                            {
                                reply[3] = (byte)(names.Count >> 8); reply[4] = (byte)names.Count;
                            }
                            else
                            {
                                var page = new List<string>();
                                int bytes = 0;
                                foreach (string name in names.Skip(index - 1))
                                {
                                    if (page.Count > 0 && bytes + name.Length + 1 > 900) break;
                                    page.Add(name);
                                    bytes += name.Length + 1;
                                }
                                reply = reply.Concat(Encoding.ASCII.GetBytes(string.Join("\n", page))).ToArray();
                            }
                            break;
                        }
                    case 8:
                        if (p.Length < 6) return;
                        mine.Remove(Text(p, 5));
                        reply = p.ToArray();
                        break;
                    default:
                        reply = p.ToArray();
                        break;
                }
            }
            Send(s, to, d, 0xAEAF, toSub, toDev, Big(reply), true);
            if (asking != null) new Thread(() => AskNext(s, to, d, toSub, toDev, key, asking)) { IsBackground = true }.Start();
        }

        // After its answer, the gateway asks for the next part of the file being written, or keeps
        // the file and says it is complete.
        static void AskNext(Socket s, IPEndPoint to, Device d, byte toSub, byte toDev, string key, Upload u)
        {
            Thread.Sleep(50);
            byte[] ask;
            lock (gate)
            {
                int size = u.Data.Length;
                if (u.Next >= size)
                {
                    files[key][u.Path] = u.Data;
                    uploads.Remove(key);
                    ask = new byte[] { 2, (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size };
                    Console.WriteLine("file {0} ({1} bytes) kept on {2}", u.Path, size, key);
                }
                else
                {
                    int n = Math.Min(FilePart, size - u.Next);
                    ask = new byte[] { 1, (byte)(u.Next >> 24), (byte)(u.Next >> 16), (byte)(u.Next >> 8), (byte)u.Next, (byte)(n >> 8), (byte)n };
                }
            }
            Send(s, to, d, 0xAEAE, toSub, toDev, Big(ask), true);
        }

        static int Number(byte[] p, int at, int count)
        {
            int v = 0;
            for (int i = at; i < at + count && i < p.Length; i++) v = (v << 8) | p[i];
            return v;
        }

        // The NUL-ended text from position at.
        static string Text(byte[] p, int at)
        {
            int end = at;
            while (end < p.Length && p[end] != 0) end++;
            return end > at ? Encoding.ASCII.GetString(p, at, end - at) : "";
        }

        // A big packet's payload: the length of what follows, then it.
        static byte[] Big(byte[] body)
        {
            return new[] { (byte)(body.Length >> 8), (byte)body.Length }.Concat(body).ToArray();
        }

        /// <summary>
        /// Puts the value each kept write [channel, value, ...] of that opcode last gave a channel
        /// into now at position at + channel - first ("levels" and "table"); channels below first
        /// or past the end of now are left out.
        /// </summary>
        static void PutChannelValues(Device d, int write, int first, byte[] now, int at)
        {
            List<byte[]> set;
            if (store.TryGetValue(Key(d, write), out set))
                foreach (byte[] w in set)
                    if (w.Length >= 2 && w[0] >= first && at + w[0] - first < now.Length) now[at + w[0] - first] = w[1];
        }

        static string Key(Device d, int opcode)
        {
            return d.Subnet + "-" + d.DeviceId + "-" + opcode;
        }

        static bool StartsWith(byte[] a, byte[] prefix)
        {
            if (a.Length < prefix.Length) return false;
            for (int i = 0; i < prefix.Length; i++) if (a[i] != prefix[i]) return false;
            return true;
        }

        static byte[] Pad(byte[] p, byte fill = 0)
        {
            if (p.Length >= PadTo) return p;
            byte[] r = new byte[PadTo];
            for (int i = p.Length; i < PadTo; i++) r[i] = fill;
            Array.Copy(p, r, p.Length);
            return r;
        }

        static void Send(Socket s, IPEndPoint to, Device from, int opcode, byte toSub, byte toDev, byte[] payload, bool big = false)
        {
            if (!IPAddress.IsLoopback(to.Address)) return;
            int n = payload.Length;
            byte[] f = new byte[27 + n];
            Array.Copy(listenIP.GetAddressBytes(), 0, f, 0, 4);
            Array.Copy(Marker, 0, f, 4, Marker.Length);
            f[16] = big || n + 11 >= 0xFF ? (byte)0xFF : (byte)(n + 11);
            f[17] = from.Subnet; f[18] = from.DeviceId;
            f[19] = (byte)(from.Type >> 8); f[20] = (byte)from.Type;
            f[21] = (byte)(opcode >> 8); f[22] = (byte)opcode;
            f[23] = toSub; f[24] = toDev;
            Array.Copy(payload, 0, f, 25, n);
            int crc = Crc16(f, 16, 9 + n);
            f[25 + n] = (byte)(crc >> 8); f[26 + n] = (byte)crc;
            s.SendTo(f, to);
        }

        static bool Valid(byte[] f)
        {
            if (f.Length < 27) return false;
            for (int i = 0; i < Marker.Length; i++) if (f[4 + i] != Marker[i]) return false;
            if (f[16] != 0xFF && f[16] + 16 != f.Length) return false;
            int crc = Crc16(f, 16, f.Length - 18);
            return f[f.Length - 2] == (byte)(crc >> 8) && f[f.Length - 1] == (byte)crc;
        }

        // CRC-16/CCITT (polynomial 0x1021, start 0), the same as the program's HDLUDP.Crc16.
        static int Crc16(byte[] data, int offset, int count)
        {
            int crc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i] << 8;
                for (int b = 0; b < 8; b++)
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }
    }
}
