/*
 * Runs a UDP exchange with a gateway: a background thread receives datagrams, checks their
 * additive checksum and acts on the frame type, while the public volatile fields pass the outcome
 * to the UI. prepareConfigDatagram builds a configuration frame in advance, and it is sent only
 * when a repeater announces itself in program mode. In read mode an announce gets a short read
 * request instead. Each send stamps the repeater serial and checksum into the frame and sets
 * waitACK, after which announces are ignored. Open must come before any traffic, and Close ends
 * the receive loop by closing the client.
 */
using Config_RFM_RPT3.utils;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Config_RFM_RPT3
{
    /// <summary>
    /// Collegamento UDP con il gateway radio: riceve le trame dei ripetitori e invia la
    /// configurazione o la richiesta di lettura. Un datagramma è una trama: byte 0 tipo, 1-4
    /// seriale, 5-21 riservati, 22-53 blocco di configurazione (solo config e report), ultimo byte
    /// somma di controllo.
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Frame type codes, compared with byte 0 of a received datagram and written there on send.
        /// </summary>
        private const byte FRAME_ANNOUNCE = 0x01;
        private const byte FRAME_CONFIG = 0x02;
        private const byte FRAME_ACK = 0x03;
        private const byte FRAME_READ = 0x04;
        private const byte FRAME_REPORT = 0x05;
        /// <summary>
        /// A read request is 23 bytes, which is also the shortest datagram accepted; a
        /// configuration frame is 55 bytes, with the checksum in its last byte.
        /// </summary>
        private const int SHORT_FRAME_LENGTH = 23;
        private const int CONFIG_FRAME_LENGTH = 55;

        private readonly ListBoxLog logs;
        private UdpClient client;
        /// <summary>
        /// Built by prepareConfigDatagram, sent on the next announce in program mode, and set to
        /// null by a matching acknowledgement.
        /// </summary>
        private byte[] configFrame;
        /// <summary>
        /// Serial of the last frame sent; an acknowledgement counts only if its serial equals this
        /// one.
        /// </summary>
        private byte[] serialSent;

        // stato letto e azzerato dai timer di TabConfig
        public volatile bool programMode;
        public volatile bool readConfigMode;
        public volatile bool waitACK;
        public volatile bool processedACK;
        public volatile bool showFinishProg;
        public int stepConf;
        /// <summary>
        /// Updated on every send; until the first send it keeps this fixed past date.
        /// </summary>
        public DateTime lastConfigSentDate = new DateTime(2000, 1, 1);
        public string serialNumACK = "";
        public byte[] dataToShow;
        public byte[] configDatagram;

        public ConfigManager(ListBoxLog logs)
        {
            this.logs = logs;
        }

        // apre il collegamento sulla porta UDP locale
        public void Open(int port)
        {
            client = new UdpClient(port);
            // The thread is a background thread, so its blocking receive loop does not keep the
            // process alive.
            new Thread(receive) { IsBackground = true }.Start();
            logs.Log(Level.Info, "UDP port " + port + " open");
        }

        public void Close()
        {
            if (client != null) client.Close();
            client = null;
        }

        /// <summary>
        /// Prepara la trama di configurazione del passo corrente; il seriale si scrive all'invio.
        /// </summary>
        public void prepareConfigDatagram(byte conf0, byte[] conf1, byte[] conf2, byte conf3, byte conf5, string key, bool individualKey)
        {
            byte[] frame = new byte[CONFIG_FRAME_LENGTH];
            DateTime now = DateTime.Now;
            frame[0] = FRAME_CONFIG;
            // Clock fields are packed as BCD: day 25 becomes 2*16+5 = 0x25, and year 2024 % 100 =
            // 24 becomes 0x24; DayOfWeek counts Sunday as 0.
            frame[22] = bcd(now.Day);
            frame[23] = bcd((int)now.DayOfWeek);
            frame[24] = bcd(now.Month);
            frame[25] = bcd(now.Year % 100);
            frame[26] = bcd(now.Hour);
            frame[27] = bcd(now.Minute);
            frame[28] = bcd(now.Second);
            frame[29] = conf0;
            // The two bytes of conf1 are written swapped: conf1[1] goes to byte 30 and conf1[0] to
            // byte 31.
            frame[30] = conf1[1];
            frame[31] = conf1[0];
            Array.Copy(conf2, 0, frame, 32, 4);
            frame[36] = conf3;
            // chiave globale: 32 cifre esadecimali; con chiave individuale restano 16 zeri
            if (!individualKey)
            {
                Array.Copy(TabConfig.HexToByte(key), 0, frame, 37, 16);
            }
            frame[53] = conf5;
            // Serial and checksum are left at zero here; send fills them into this same array.
            configFrame = frame;
        }

        private static byte bcd(int value)
        {
            // Gives valid BCD only for 0-99: 59 becomes 5*16+9 = 0x59.
            return (byte)(value / 10 * 16 + value % 10);
        }

        private static byte checksum(byte[] frame, int length)
        {
            int sum = 0;
            // Adds the first length bytes and keeps only the low 8 bits through the cast: 0x01 +
            // 0xFF gives 0x00.
            for (int i = 0; i < length; i++) sum += frame[i];
            return (byte)sum;
        }

        private void receive()
        {
            // Uses a local copy, so Close setting the field to null does not touch the blocking
            // Receive; closing the socket makes Receive throw, and the catches below end the loop.
            UdpClient c = client;
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] frame = c.Receive(ref from);
                    handleFrame(frame, from);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        private void handleFrame(byte[] frame, IPEndPoint from)
        {
            logs.Log(Level.Debug, "RX " + ByteUtils.ByteToHexWithoutSpace(frame));
            // A datagram shorter than a read request, or whose last byte differs from the sum of
            // the others, is dropped before any state changes.
            if (frame.Length < SHORT_FRAME_LENGTH || checksum(frame, frame.Length - 1) != frame[frame.Length - 1])
            {
                logs.Log(Level.Warning, "Wrong checksum, frame dropped");
                return;
            }
            // Bytes 1-4 hold the repeater serial.
            byte[] serial = frame.Skip(1).Take(4).ToArray();
            switch (frame[0])
            {
                case FRAME_ANNOUNCE:
                    // Nothing in this class clears waitACK, so after any send no further frame
                    // goes out until it is cleared elsewhere.
                    if (waitACK) break;
                    if (programMode && configFrame != null)
                    {
                        send(configFrame, serial, from);
                    }
                    else if (readConfigMode)
                    {
                        byte[] request = new byte[SHORT_FRAME_LENGTH];
                        request[0] = FRAME_READ;
                        send(request, serial, from);
                    }
                    break;
                case FRAME_ACK:
                    // While waiting, only an acknowledgement from the serial last sent to is
                    // taken; all others are ignored.
                    if (!waitACK || serialSent == null || !serial.SequenceEqual(serialSent)) break;
                    // la trama è consumata: il passo successivo ne prepara una nuova
                    configFrame = null;
                    dataToShow = frame.Skip(1).ToArray();
                    showFinishProg = true;
                    serialNumACK = ByteUtils.ByteToHexWithoutSpace(serial);
                    processedACK = true;
                    break;
                case FRAME_REPORT:
                    // A report is taken without checking waitACK or the serial, and the whole
                    // frame is kept.
                    configDatagram = frame;
                    serialNumACK = ByteUtils.ByteToHexWithoutSpace(serial);
                    processedACK = true;
                    break;
            }
        }

        private void send(byte[] frame, byte[] serial, IPEndPoint to)
        {
            // Writes into the caller's array, so configFrame keeps the serial and checksum of its
            // last send; the checksum is recomputed on each call.
            Array.Copy(serial, 0, frame, 1, 4);
            frame[frame.Length - 1] = checksum(frame, frame.Length - 1);
            serialSent = serial;
            lastConfigSentDate = DateTime.Now;
            // From here on announces are ignored, and a matching acknowledgement is accepted.
            waitACK = true;
            client.Send(frame, frame.Length, to);
            logs.Log(Level.Debug, "TX " + ByteUtils.ByteToHexWithoutSpace(frame));
        }
    }
}
