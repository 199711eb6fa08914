// Stand-in for the Hairuisi air-tightness tester: Modbus-RTU slave 1 on the device end of a socat serial pair.
// Coil 0 ON starts a test; register 0x000C is the stage (6-9 testing, 5 pass, 0x10 leak over the limit);
// 0x0096/0x0097 units (1 = kPa, 1 = Pa/s); 0x16DC pressure in Pa and 0x1690 leak in 0.1 Pa/s, 32-bit, low word first.
using System;
using System.Collections.Generic;
using System.IO;

namespace Devices
{
    public static class Hairuisi
    {
        const int LeakLimit = 50;
        static DateTime started = DateTime.MinValue;
        static int pressure;
        static int leak;
        static int tests;

        public static void Run(string path)
        {
            try
            {
                using var port = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                var pending = new List<byte>();
                var b = new byte[256];
                int n;
                while ((n = port.Read(b, 0, b.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        pending.Add(b[i]);
                    }
                    // Frames are cut here by an 8-byte length and a matching CRC, where Modbus RTU
                    // separates frames by 3.5 character times of silence.
                    while (pending.Count >= 8)
                    {
                        byte[] f = pending.GetRange(0, 8).ToArray();
                        if (Crc(f, 6) != (f[6] | f[7] << 8))
                        {
                            pending.RemoveAt(0);
                            continue;
                        }
                        pending.RemoveRange(0, 8);
                        if (f[0] == 1)
                        {
                            byte[] reply = Answer(f);
                            port.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        static byte[] Answer(byte[] f)
        {
            int addr = f[2] << 8 | f[3];
            int value = f[4] << 8 | f[5];
            if (f[1] == 5)
            {
                if (addr == 0 && value == 0xFF00)
                {
                    tests++;
                    pressure = 100000 + Random.Shared.Next(-800, 801);
                    leak = Random.Shared.Next(0, 61);
                    started = DateTime.Now;
                    Console.WriteLine("Hairuisi test " + tests + ": " + pressure + " Pa, " + leak / 10.0 + " Pa/s");
                }
                // Any coil write is echoed here; Modbus answers a coil value other than 0xFF00 or
                // 0x0000 with exception code 3.
                return f;
            }
            if (f[1] != 3)
            {
                return WithCrc(new byte[] { 1, (byte)(f[1] | 0x80), 1 });
            }
            // Any register count is read here; a Modbus server answers a count outside 1 to 125
            // with exception code 3.
            var r = new byte[3 + value * 2];
            r[0] = 1;
            r[1] = 3;
            r[2] = (byte)(value * 2);
            for (int i = 0; i < value; i++)
            {
                int w = Register(addr + i);
                r[3 + i * 2] = (byte)(w >> 8);
                r[4 + i * 2] = (byte)w;
            }
            return WithCrc(r);
        }

        static int Register(int addr)
        {
            switch (addr)
            {
                case 0x000C:
                    if (started == DateTime.MinValue)
                    {
                        return 0;
                    }
                    double s = (DateTime.Now - started).TotalSeconds;
                    return s < 3 ? 6 + (int)(s / 0.75) : leak <= LeakLimit ? 5 : 0x10;
                case 0x0096:
                case 0x0097:
                    return 1;
                case 0x16DC:
                    return pressure & 0xFFFF;
                case 0x16DD:
                    return pressure >> 16;
                case 0x1690:
                    return leak & 0xFFFF;
                case 0x1691:
                    return leak >> 16;
                default:
                    return 0;
            }
        }

        static byte[] WithCrc(byte[] f)
        {
            var r = new byte[f.Length + 2];
            Array.Copy(f, r, f.Length);
            int crc = Crc(f, f.Length);
            r[f.Length] = (byte)crc;
            r[f.Length + 1] = (byte)(crc >> 8);
            return r;
        }

        static int Crc(byte[] f, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= f[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
