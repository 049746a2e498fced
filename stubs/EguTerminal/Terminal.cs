// Stand-in for the lottery terminal ("egu") on the serial line, a device that cannot be had. It
// opens one end of a pseudo-terminal pair (socat) whose other end the program opens as its port,
// and answers each frame as FEgu.getResponse expects (see src/egu_terminal/FEgu.cs):
// a frame is a 16-byte header - four unsigned 32-bit numbers, least significant byte first: the
// marker "EGU" and a zero byte, the frame id, the payload length, the payload's CRC-32 - then the
// payload. A slip's payload is its JSON; an empty payload ends the session. The answer is a frame
// of the same form with the same id and UTF-8 text: "OK", or what was wrong.
// Run under Mono with stubs/ptyshim/ptyshim.so preloaded: EguTerminal.exe DEVICE
using System;
using System.IO.Ports;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;

namespace EguTerminal
{
    public static class Terminal
    {
        const int MaxPayload = 40000 - 16; // the send windows' frame buffers
        static SerialPort port;

        public static void Main(string[] args)
        {
            port = new SerialPort(args[0], 115200, Parity.None, 8, StopBits.One);
            port.ReadBufferSize *= 100;
            port.Open();
            Console.WriteLine("terminal stand-in on " + args[0]);
            int slips = 0;
            while (true)
            {
                byte[] head = new byte[16];
                port.ReadTimeout = SerialPort.InfiniteTimeout;
                head[0] = (byte)port.ReadByte();
                port.ReadTimeout = 2000;
                if (!read(head, 1, 15))
                {
                    Console.WriteLine("short header");
                    continue;
                }
                uint id = number(head, 4), length = number(head, 8), crc = number(head, 12);
                if (head[0] != 'E' || head[1] != 'G' || head[2] != 'U' || head[3] != 0)
                {
                    drop();
                    answer(id, "סימן מסגרת שגוי");
                    continue;
                }
                if (length > MaxPayload)
                {
                    drop();
                    answer(id, "אורך מסגרת שגוי: " + length);
                    continue;
                }
                byte[] payload = new byte[length];
                if (!read(payload, 0, (int)length))
                {
                    answer(id, "המסגרת קצרה מהאורך שבכותרת");
                    continue;
                }
                if (crc32(payload) != crc)
                {
                    answer(id, "שגיאת CRC בטופס");
                    continue;
                }
                if (length == 0)
                {
                    Console.WriteLine("session ended, " + slips + " slips accepted");
                    slips = 0;
                    answer(id, "OK");
                    continue;
                }
                string error = check(payload);
                if (error != null)
                {
                    answer(id, "טופס לא תקין: " + error);
                    continue;
                }
                slips++;
                answer(id, "OK");
            }
        }

        /// <summary>
        /// Parses the slip's JSON; a slip names its family and holds at least one bet. Null when
        /// it is fit to print, else what is wrong.
        /// </summary>
        static string check(byte[] json)
        {
            XmlDocument d = new XmlDocument();
            try
            {
                using (XmlDictionaryReader r = JsonReaderWriterFactory.CreateJsonReader(json, XmlDictionaryReaderQuotas.Max))
                {
                    d.Load(r);
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            XmlNode family = d.SelectSingleNode("/root/family");
            XmlNodeList bets = d.SelectNodes("/root/bet/item");
            if (family == null || family.InnerText == "") return "חסר family";
            if (bets.Count == 0) return "אין הימורים";
            XmlNode type = d.SelectSingleNode("/root/type");
            Console.WriteLine("slip accepted: " + family.InnerText + " " + (type == null ? "" : type.InnerText) + ", " + bets.Count + " bets");
            return null;
        }

        static void answer(uint id, string text)
        {
            byte[] p = Encoding.UTF8.GetBytes(text);
            byte[] f = new byte[16 + p.Length];
            f[0] = (byte)'E';
            f[1] = (byte)'G';
            f[2] = (byte)'U';
            put(f, 4, id);
            put(f, 8, (uint)p.Length);
            put(f, 12, crc32(p));
            p.CopyTo(f, 16);
            port.Write(f, 0, f.Length);
            Console.WriteLine("frame " + id + ": " + text);
        }

        /// <summary>Reads n bytes; false when the line falls silent for ReadTimeout first.</summary>
        static bool read(byte[] b, int at, int n)
        {
            try
            {
                while (n > 0)
                {
                    int got = port.Read(b, at, n);
                    at += got;
                    n -= got;
                }
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        /// <summary>A frame whose length cannot be trusted: drops the line until it is quiet.</summary>
        static void drop()
        {
            port.ReadTimeout = 200;
            try
            {
                while (true) port.ReadByte();
            }
            catch (TimeoutException)
            {
            }
        }

        static uint number(byte[] b, int at)
        {
            return (uint)(b[at] | b[at + 1] << 8 | b[at + 2] << 16 | b[at + 3] << 24);
        }

        static void put(byte[] b, int at, uint v)
        {
            for (int i = 0; i < 4; i++) b[at + i] = (byte)(v >> (8 * i));
        }

        /// <summary>The common CRC-32 (reflected, 0xEDB88320, initial value and final XOR all ones).</summary>
        static uint crc32(byte[] b)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte x in b)
            {
                c ^= x;
                for (int i = 0; i < 8; i++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
            }
            return ~c;
        }
    }
}
