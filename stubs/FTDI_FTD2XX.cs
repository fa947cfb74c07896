// Stands in for FTDI_FTD2XX, the module that wraps the FTDI D2XX driver (FTD2XX.DLL) of the USB cable.
// The cable and the ECU behind it are played here: each byte written is a request, and the ECU answers it
// with the reply bytes that a text file names. The setting EVTETO_FTDI_REPLIES (an environment variable)
// names that file; without it, or when the file is missing, no device is found.
// Reply file: one reply a line, "<request byte> <reply bytes...>" in hex, e.g. "17 17 0A"; '#' starts a
// comment. Several lines for one request are answered in turn, then from the first again. The 5-baud
// wake-up (a break held and released) is the request 00.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace EvteTo
{
    public static class FTDI_FTD2XX
    {
        public const int FT_OK = 0;
        public const int FT_INVALID_HANDLE = 1;
        public const int FT_DEVICE_NOT_FOUND = 2;
        public const int FT_IO_ERROR = 4;

        public static int FT_Status;
        public static int FT_Handle;
        public static int FT_RxQ_Bytes;
        public static string FT_Serial_Number;
        public static string FT_Description;

        private const string Serial = "STANDIN1";
        private const string Description = "FTDI stand-in";
        private static Dictionary<byte, List<byte[]>> replies;
        private static readonly Dictionary<byte, int> nextReply = new Dictionary<byte, int>();
        private static readonly Queue<byte> rxQueue = new Queue<byte>();
        private static int openHandle;
        private static bool breakOn;
        private static byte latency = 16; // the driver's default, in ms

        private static string ReplyFile => Environment.GetEnvironmentVariable("EVTETO_FTDI_REPLIES");

        private static bool IsOpen(int handle) => openHandle != 0 && handle == openHandle;

        public static int FT_GetNumberOfDevices(ref int count, ref string buffer, int flags)
        {
            count = File.Exists(ReplyFile ?? "") ? 1 : 0;
            return FT_OK;
        }

        public static int FT_GetDeviceString(int index, ref string buffer, int flags)
        {
            if (index != 0 || !File.Exists(ReplyFile ?? "")) return FT_DEVICE_NOT_FOUND;
            buffer = ((flags & 2) != 0 ? Description : Serial) + "\0";
            return FT_OK;
        }

        public static int FT_OpenByDescription(ref string description, int flags, ref int handle)
        {
            if (description != Description || !File.Exists(ReplyFile ?? "")) return FT_DEVICE_NOT_FOUND;
            if (openHandle != 0) return FT_IO_ERROR; // one program owns the device at a time
            replies = new Dictionary<byte, List<byte[]>>();
            nextReply.Clear();
            foreach (string raw in File.ReadAllLines(ReplyFile))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                string[] hex = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] reply = new byte[hex.Length - 1];
                for (int i = 1; i < hex.Length; i++) reply[i - 1] = Convert.ToByte(hex[i], 16);
                byte request = Convert.ToByte(hex[0], 16);
                if (!replies.ContainsKey(request)) replies[request] = new List<byte[]>();
                replies[request].Add(reply);
            }
            rxQueue.Clear();
            breakOn = false;
            openHandle = handle = 1;
            return FT_OK;
        }

        public static int FT_Close(int handle)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            openHandle = 0;
            rxQueue.Clear();
            return FT_OK;
        }

        // The ECU answers a request with the next reply the file holds for it, or not at all.
        private static void Answer(byte request)
        {
            if (!replies.TryGetValue(request, out List<byte[]> list)) return;
            nextReply.TryGetValue(request, out int n);
            foreach (byte b in list[n % list.Count]) rxQueue.Enqueue(b);
            nextReply[request] = n + 1;
        }

        public static int FT_Write_String(int handle, ref string data, int length, ref int written)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            for (written = 0; written < length && written < data.Length; written++)
                Answer((byte)data[written]);
            return FT_OK;
        }

        // Copies the queued reply bytes, at most count, into the buffer that starts at first. Fewer bytes
        // than asked for is a read that timed out, as the driver reports it.
        public static unsafe int FT_Read_Bytes(int handle, ref byte first, int count, ref int received)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            fixed (byte* buffer = &first)
                for (received = 0; received < count && rxQueue.Count > 0; received++)
                    buffer[received] = rxQueue.Dequeue();
            return FT_OK;
        }

        public static int FT_GetQueueStatus(int handle, ref int bytes)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            bytes = rxQueue.Count;
            return FT_OK;
        }

        public static int FT_Purge(int handle, int mask)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            if ((mask & 1) != 0) rxQueue.Clear();
            return FT_OK;
        }

        public static int FT_ResetDevice(int handle) => FT_Purge(handle, 1);

        public static int FT_SetBreakOn(int handle)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            breakOn = true;
            return FT_OK;
        }

        public static int FT_SetBreakOff(int handle)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            if (breakOn) Answer(0x00);
            breakOn = false;
            return FT_OK;
        }

        // Line settings have nothing to act on here; the handle is checked as the driver checks it.
        public static int FT_SetBaudRate(int handle, int baudRate) => IsOpen(handle) ? FT_OK : FT_INVALID_HANDLE;
        public static int FT_SetDataCharacteristics(int handle, int wordLength, int stopBits, int parity) => IsOpen(handle) ? FT_OK : FT_INVALID_HANDLE;
        public static int FT_SetFlowControl(int handle, int flowControl, int xon, int xoff) => IsOpen(handle) ? FT_OK : FT_INVALID_HANDLE;
        public static int FT_SetTimeouts(int handle, int readTimeout, int writeTimeout) => IsOpen(handle) ? FT_OK : FT_INVALID_HANDLE;
        public static int FT_ClrDtr(int handle) => IsOpen(handle) ? FT_OK : FT_INVALID_HANDLE;
        public static int FT_SetDtr(int handle) => IsOpen(handle) ? FT_OK : FT_INVALID_HANDLE;
        public static int FT_SetEventNotification(int handle, int mask, int eventHandle) => IsOpen(handle) ? FT_OK : FT_INVALID_HANDLE;

        public static int FT_GetLatencyTimer(int handle, ref byte timer)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            timer = latency;
            return FT_OK;
        }

        public static int FT_SetLatencyTimer(int handle, byte timer)
        {
            if (!IsOpen(handle)) return FT_INVALID_HANDLE;
            latency = timer;
            return FT_OK;
        }

        // The Win32 event that the driver signals on received data: its wait ends at once when bytes are
        // queued (WAIT_OBJECT_0), else after the time-out (WAIT_TIMEOUT).
        public static int CreateEvent(int attributes, int manualReset, int initialState, ref string name) => 1;

        public static int WaitForSingleObject(int eventHandle, int milliseconds)
        {
            if (rxQueue.Count > 0) return 0;
            Thread.Sleep(milliseconds);
            return 258;
        }
    }
}
