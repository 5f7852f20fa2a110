// Stand-in for the receiver: NMEA sentences come a line each on standard input,
// and what is sent to the receiver goes to standard output.
using System;
using System.Globalization;
using System.Text;

namespace Yuma_2_SDK
{
    public class GpsIo
    {
        public class GpsData
        {
            public double Latitude;
            public double Longitude;
        }

        private string sentence;

        public event EventHandler PacketReadyEvent;

        public void Open(int COMPort, string szProjName)
        {
            while ((sentence = Console.ReadLine()) != null)
            {
                PacketReadyEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public void GetPacket(ref byte[] buffer, int size, ref int count)
        {
            count = Encoding.ASCII.GetBytes(sentence, 0, sentence.Length, buffer, 0);
        }

        public void GetCommData(ref GpsData data)
        {
            string[] f = sentence.Split(',');
            double Degrees(int i)
            {
                int m = f[i].IndexOf('.') - 2;
                double v = int.Parse(f[i][..m]) + double.Parse(f[i][m..], CultureInfo.InvariantCulture) / 60;
                return f[i + 1] == "S" || f[i + 1] == "W" ? -v : v;
            }
            data = new GpsData { Latitude = Degrees(3), Longitude = Degrees(5) };
        }

        public void SendPacket(byte[] buffer, int size, ref int written)
        {
            Console.WriteLine(Encoding.ASCII.GetString(buffer, 0, size));
            written = size;
        }

        public void Close()
        {
        }
    }
}
