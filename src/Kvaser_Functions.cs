using canlibCLSNET;
using System;

namespace CAN3_Monitor
{
    // The program's wrapper over the Kvaser CANlib .NET driver: one channel open at a time.
    sealed class Kvaser_Functions
    {
        public struct Kvaser_CAN_Msg
        {
            public int id;
            public int dlc;
            public int flag;
            public long timestamp;
            public byte[] data;

            public void Redim_Data()
            {
                data = new byte[8];
            }
        }

        public static bool KF_ACTIVATED = false;
        public static Kvaser_CAN_Msg incoming_msg;
        private static int handle = -1;
        // customer data (access key) item on the device
        private const int CUSTOMER_USER_NUMBER = 100;

        static Kvaser_Functions()
        {
            Canlib.canInitializeLibrary();
        }

        public static bool ActivateCAN(int channel, int baudrate, int tseg1, int tseg2, int sjw, int noOfSample)
        {
            DeActivateCAN();
            handle = Canlib.canOpenChannel(channel, Canlib.canOPEN_ACCEPT_VIRTUAL);
            if (handle < 0)
            {
                return false;
            }
            if (Canlib.canSetBusParams(handle, baudrate, tseg1, tseg2, sjw, noOfSample, 0) != canStatus.canOK
                || Canlib.canBusOn(handle) != canStatus.canOK)
            {
                DeActivateCAN();
                return false;
            }
            KF_ACTIVATED = true;
            return true;
        }

        public static void DeActivateCAN()
        {
            if (handle >= 0)
            {
                Canlib.canBusOff(handle);
                Canlib.canClose(handle);
                handle = -1;
            }
            KF_ACTIVATED = false;
        }

        public static string[] Hardware_Type()
        {
            int count;
            Canlib.canGetNumberOfChannels(out count);
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                object name;
                Canlib.canGetChannelData(i, Canlib.canCHANNELDATA_CHANNEL_NAME, out name);
                names[i] = Convert.ToString(name);
            }
            return names;
        }

        public static string Baudrate_Type(int baudrate)
        {
            switch (baudrate)
            {
                case -1: return "1M";
                case -2: return "500K";
                case -3: return "250K";
                case -4: return "125K";
                case -5: return "100K";
                case -6: return "62K";
                case -7: return "50K";
                case -8: return "83K";
                default: return "";
            }
        }

        public static ulong Get_EAN_Number(int channel)
        {
            object ean;
            if (Canlib.canGetChannelData(channel, Canlib.canCHANNELDATA_CARD_UPC_NO, out ean) != canStatus.canOK)
            {
                return 0;
            }
            return Convert.ToUInt64(ean);
        }

        public static long Get_Serial_Number(int channel)
        {
            object serial;
            if (Canlib.canGetChannelData(channel, Canlib.canCHANNELDATA_CARD_SERIAL_NO, out serial) != canStatus.canOK)
            {
                return 0;
            }
            return Convert.ToInt64(serial);
        }

        // The access key held on the open device, null when it has none.
        public static byte[] Get_Customer_Data()
        {
            byte[] data = new byte[8];
            if (handle < 0 || Canlib.kvReadDeviceCustomerData(handle, CUSTOMER_USER_NUMBER, 0, data, data.Length) != canStatus.canOK)
            {
                return null;
            }
            return data;
        }

        public static void Flush_Receive_Queue()
        {
            if (handle >= 0)
            {
                Canlib.canFlushReceiveQueue(handle);
            }
        }

        // The next received frame; id, dlc and timestamp are 0 when there is none.
        public static Kvaser_CAN_Msg CAN_Read()
        {
            incoming_msg.Redim_Data();
            if (handle < 0 || Canlib.canRead(handle, out incoming_msg.id, incoming_msg.data, out incoming_msg.dlc, out incoming_msg.flag, out incoming_msg.timestamp) != canStatus.canOK)
            {
                incoming_msg.id = 0;
                incoming_msg.dlc = 0;
                incoming_msg.flag = 0;
                incoming_msg.timestamp = 0;
            }
            return incoming_msg;
        }
    }
}
