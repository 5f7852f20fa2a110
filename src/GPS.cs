/*
 * Keeps one static GPS connection and its latest fix. Open creates the device wrapper, subscribes
 * the packet handler and opens port 0. Each $GPRMC packet refreshes the shared fix and sends a ZDA
 * query. GetLocation reads that fix, and Close needs Open to have run first.
 */
using System;
using System.Text;
using Yuma_2_SDK;

namespace Yuma
{
    public static class GPS
    {
       private static GpsIo gpsIo;
       /// <summary>
       /// Stays null until the first $GPRMC packet; GetCommData fills it through its ref argument.
       /// </summary>
       private static GpsIo.GpsData data;


        public static void Open()
        {
            gpsIo = new GpsIo();
            gpsIo.PacketReadyEvent += PacketReadyHandler;
            gpsIo.Open(COMPort: 0, szProjName: "");
        }

        public static string GetLocation()
        {
            // Before any fix, callers get an empty string instead of coordinates.
            if (data == null)
            {
                return "";
            }
            return data.Latitude + "," + data.Longitude;
        }
        private static void PacketReadyHandler(object sender, EventArgs e)
        {
            int numOfBytesInBuff = 0;
            byte[] packetBuffer = new byte[8192];
            gpsIo.GetPacket(ref packetBuffer, packetBuffer.Length, ref numOfBytesInBuff);

            // Only the first six characters are compared, so any packet beginning with $GPRMC
            // refreshes the fix.
            if (numOfBytesInBuff > 0 && string.Compare(Encoding.ASCII.GetString(packetBuffer), 0, "$GPRMC", 0, 6) == 0)
            {
                int numOfBytesWritten = 0;
                gpsIo.GetCommData(ref data);
                var s = "$EIGPQ,ZDA";
                gpsIo.SendPacket(Encoding.ASCII.GetBytes(s), s.Length, ref numOfBytesWritten);
            }
        }

        public static void Close()
        {
            gpsIo.Close();
        }
    }
}
