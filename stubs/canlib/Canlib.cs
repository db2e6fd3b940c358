// Stand-in for the Kvaser CANlib driver and interface (canlibCLSNET.dll), which is a device:
// only the calls that Kvaser_Functions makes, so that the real canlibCLSNET.dll can take its
// place on Windows. Two virtual channels on one virtual bus.
//  - CANLIB_STANDIN_EAN: the card's EAN as its digits (73-30130-00405-4); CANLIB_STANDIN_SERIAL:
//    its serial number. Both are read at each call; unset, an EAN outside the PCI card list and
//    serial 1.
//  - CANLIB_STANDIN_BUS: a text file of received frames, one a line:
//    <time in ms, above 0> <id in hex> <flags> <dlc> <data bytes in hex>
//    flags as canMSG_ codes (2 standard, 4 extended, 32 error frame). After bus on a frame is
//    read once its time has passed; each bus on starts again at the top; no file, or its end,
//    reads as no message.
//  - It holds no customer data (access key).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace canlibCLSNET
{
    public enum canStatus
    {
        canOK = 0,
        canERR_PARAM = -1,
        canERR_NOMSG = -2,
        canERR_NOTFOUND = -3,
        canERR_INVHANDLE = -10,
        canERR_NOT_IMPLEMENTED = -32,
    }

    public static class Canlib
    {
        public const int canOPEN_ACCEPT_VIRTUAL = 0x0020;
        public const int canCHANNELDATA_CARD_SERIAL_NO = 7;
        public const int canCHANNELDATA_CARD_UPC_NO = 11;
        public const int canCHANNELDATA_CHANNEL_NAME = 13;

        private const int ChannelCount = 2;

        private class Handle
        {
            public int Channel;
            public bool BusOn;
            public List<string[]> Frames = new List<string[]>();
            public int Next;
            public Stopwatch Clock = new Stopwatch();
        }

        private static readonly List<Handle> Handles = new List<Handle>();

        public static void canInitializeLibrary()
        {
        }

        public static canStatus canGetNumberOfChannels(out int channelCount)
        {
            channelCount = ChannelCount;
            return canStatus.canOK;
        }

        public static canStatus canGetChannelData(int channel, int item, out object buffer)
        {
            buffer = null;
            if (channel < 0 || channel >= ChannelCount) return canStatus.canERR_PARAM;
            switch (item)
            {
                case canCHANNELDATA_CHANNEL_NAME:
                    buffer = "Kvaser Virtual CAN Driver (channel " + channel + ")";
                    return canStatus.canOK;
                case canCHANNELDATA_CARD_UPC_NO:
                    string ean = (Environment.GetEnvironmentVariable("CANLIB_STANDIN_EAN") ?? "73-30130-00000-0").Replace("-", "");
                    buffer = ulong.Parse(ean, NumberStyles.HexNumber);
                    return canStatus.canOK;
                case canCHANNELDATA_CARD_SERIAL_NO:
                    buffer = ulong.Parse(Environment.GetEnvironmentVariable("CANLIB_STANDIN_SERIAL") ?? "1");
                    return canStatus.canOK;
            }
            return canStatus.canERR_PARAM;
        }

        public static int canOpenChannel(int channel, int flags)
        {
            if (channel < 0 || channel >= ChannelCount) return (int)canStatus.canERR_NOTFOUND;
            Handles.Add(new Handle { Channel = channel });
            return Handles.Count - 1;
        }

        private static Handle Get(int handle) =>
            handle >= 0 && handle < Handles.Count ? Handles[handle] : null;

        public static canStatus canSetBusParams(int handle, int freq, int tseg1, int tseg2, int sjw, int noSamp, int syncmode) =>
            Get(handle) == null ? canStatus.canERR_INVHANDLE : canStatus.canOK;

        public static canStatus canBusOn(int handle)
        {
            Handle h = Get(handle);
            if (h == null) return canStatus.canERR_INVHANDLE;
            h.Frames.Clear();
            h.Next = 0;
            string bus = Environment.GetEnvironmentVariable("CANLIB_STANDIN_BUS");
            if (!string.IsNullOrEmpty(bus) && File.Exists(bus))
            {
                foreach (string line in File.ReadAllLines(bus))
                {
                    string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (fields.Length >= 4) h.Frames.Add(fields);
                }
            }
            h.BusOn = true;
            h.Clock.Restart();
            return canStatus.canOK;
        }

        public static canStatus canBusOff(int handle)
        {
            Handle h = Get(handle);
            if (h == null) return canStatus.canERR_INVHANDLE;
            h.BusOn = false;
            return canStatus.canOK;
        }

        public static canStatus canClose(int handle)
        {
            Handle h = Get(handle);
            if (h == null) return canStatus.canERR_INVHANDLE;
            h.BusOn = false;
            Handles[handle] = null;
            return canStatus.canOK;
        }

        public static canStatus canRead(int handle, out int id, byte[] msg, out int dlc, out int flag, out long time)
        {
            id = 0; dlc = 0; flag = 0; time = 0;
            Handle h = Get(handle);
            if (h == null) return canStatus.canERR_INVHANDLE;
            if (!h.BusOn || h.Next >= h.Frames.Count) return canStatus.canERR_NOMSG;
            string[] f = h.Frames[h.Next];
            long at = long.Parse(f[0]);
            if (at > h.Clock.ElapsedMilliseconds) return canStatus.canERR_NOMSG;
            h.Next++;
            time = at;
            id = int.Parse(f[1], NumberStyles.HexNumber);
            flag = int.Parse(f[2]);
            dlc = int.Parse(f[3]);
            for (int i = 0; i < msg.Length && i + 4 < f.Length; i++)
                msg[i] = byte.Parse(f[i + 4], NumberStyles.HexNumber);
            return canStatus.canOK;
        }

        public static canStatus canFlushReceiveQueue(int handle)
        {
            Handle h = Get(handle);
            if (h == null) return canStatus.canERR_INVHANDLE;
            while (h.BusOn && h.Next < h.Frames.Count && long.Parse(h.Frames[h.Next][0]) <= h.Clock.ElapsedMilliseconds)
                h.Next++;
            return canStatus.canOK;
        }

        public static canStatus kvReadDeviceCustomerData(int hnd, int userNumber, int itemNumber, byte[] data, int bufsize) =>
            Get(hnd) == null ? canStatus.canERR_INVHANDLE : canStatus.canERR_NOT_IMPLEMENTED;
    }
}
