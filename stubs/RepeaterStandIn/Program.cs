// Stand-in for the radio gateway and a chain of N repeaters (design.md, "Radio gateway link"): the current
// repeater announces itself once a second; a config gets an ACK, is stored, and the next repeater (wrapping
// after the last) becomes current; a read request gets a config report with the stored block.
// Usage: RepeaterStandIn.exe <repeaters> <program address> <program port> [seconds]
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RepeaterStandIn
{
    public class Gateway
    {
        private readonly UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly IPEndPoint program;
        private Timer announceTimer;

        public Gateway(int repeaters, IPEndPoint program)
        {
            this.program = program;
            Blocks = new byte[repeaters][];
            for (int i = 0; i < repeaters; i++)
            {
                // never configured: 1 January 2000 (a Saturday) 00:00:00, all else zero
                Blocks[i] = new byte[32];
                Blocks[i][0] = 0x01;
                Blocks[i][1] = 0x06;
                Blocks[i][2] = 0x01;
            }
        }

        /// <summary>The stored config block (frame bytes 22 to 53) of each repeater.</summary>
        public byte[][] Blocks { get; }
        public int Current { get; private set; }

        public static byte[] Serial(int repeater)
        {
            return new byte[] { 0xA0, 0x00, 0x00, (byte)(repeater + 1) };
        }

        public void Start()
        {
            new Thread(Receive) { IsBackground = true }.Start();
            announceTimer = new Timer(_ => Send(0x01, Current, null), null, 0, 1000);
        }

        public void Stop()
        {
            announceTimer.Dispose();
            client.Close();
        }

        private void Send(byte kind, int repeater, byte[] block)
        {
            byte[] frame = new byte[block == null ? 23 : 55];
            frame[0] = kind;
            Serial(repeater).CopyTo(frame, 1);
            if (block != null) block.CopyTo(frame, 22);
            frame[frame.Length - 1] = Checksum(frame);
            try
            {
                client.Send(frame, frame.Length, program);
            }
            catch (ObjectDisposedException) { }
        }

        // sum of every byte but the last, which carries it
        private static byte Checksum(byte[] frame)
        {
            return (byte)frame.Take(frame.Length - 1).Sum(b => b);
        }

        private static string SerialText(int repeater)
        {
            return BitConverter.ToString(Serial(repeater)).Replace("-", "");
        }

        private void Receive()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] frame = client.Receive(ref from);
                    Handle(frame);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        private void Handle(byte[] frame)
        {
            if (frame.Length < 23 || Checksum(frame) != frame[frame.Length - 1])
            {
                Console.WriteLine("Frame with a wrong checksum dropped");
                return;
            }
            int repeater = Enumerable.Range(0, Blocks.Length).Where(i => Serial(i).SequenceEqual(frame.Skip(1).Take(4))).DefaultIfEmpty(-1).First();
            if (repeater < 0) return;
            string serial = SerialText(repeater);
            if (frame[0] == 0x02 && frame.Length == 55)
            {
                Blocks[repeater] = frame.Skip(22).Take(32).ToArray();
                Send(0x03, repeater, null);
                Console.WriteLine("Repeater " + serial + " configured: " + BitConverter.ToString(Blocks[repeater]));
                Current = (repeater + 1) % Blocks.Length;
            }
            else if (frame[0] == 0x04)
            {
                Send(0x05, repeater, Blocks[repeater]);
                Console.WriteLine("Repeater " + serial + " reported: " + BitConverter.ToString(Blocks[repeater]));
            }
        }

        public static void Main(string[] args)
        {
            Gateway gateway = new Gateway(int.Parse(args[0]), new IPEndPoint(IPAddress.Parse(args[1]), int.Parse(args[2])));
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            gateway.Start();
            Console.WriteLine("Repeaters " + string.Join(", ", Enumerable.Range(0, gateway.Blocks.Length).Select(SerialText)) + " announcing to " + args[1] + ":" + args[2]);
            stop.WaitOne(args.Length > 3 ? int.Parse(args[3]) * 1000 : Timeout.Infinite);
            gateway.Stop();
        }
    }
}
