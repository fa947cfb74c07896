// Stands in for Rs232, the Win32 serial-port class that EvteTo uses for the COM-port interface and the
// wideband input. It hands on to System.IO.Ports.SerialPort. Port number n opens the device that the
// setting EVTETO_COM<n> (an environment variable) names, e.g. EVTETO_COM1=/dev/pts/3 for one end of a
// socat pseudo-terminal pair; without it, /dev/ttyS<n-1>. Mono's SerialPort cannot open a pseudo-terminal
// (it fails to set DTR, which such a device lacks), so a device that it refuses is read and written as a
// plain file instead, with a thread that gathers the bytes that come in. That thread waits for them with
// libc's poll, a few milliseconds at a time, so that closing the port ends it before the file is closed.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace EvteTo
{
    public class Rs232
    {
        public enum DataStopBit { StopBit_1 = 0 }
        public enum DataParity { Parity_None = 0 }
        [Flags] public enum PurgeBuffers { TxClear = 4, RXClear = 8 }
        [Flags] public enum EventMasks { RXData = 1 }

        public delegate void CommEventHandler(Rs232 source, EventMasks Mask);
        // Raised while events are enabled, after the bytes that came in are read into InputStream.
        public event CommEventHandler CommEvent;

        private SerialPort port;
        private FileStream pty;
        private readonly Queue<byte> ptyInput = new Queue<byte>();
        private Timer poll;
        private Thread reader;

        // fds holds one struct pollfd: the descriptor, then the events (POLLIN = 1) and the events that came.
        [DllImport("libc", EntryPoint = "poll")]
        private static extern int Poll(int[] fds, int count, int timeout);

        public int Port { get; set; } = 1;
        public int BaudRate { get; set; } = 9600;
        public int DataBit { get; set; } = 8;
        public int Timeout { get; set; } = 70;
        public DataStopBit StopBit { get; set; }
        public DataParity Parity { get; set; }

        // The bytes of the last Read.
        public byte[] InputStream { get; private set; } = new byte[0];
        public string InputStreamString => Encoding.ASCII.GetString(InputStream);

        public bool IsOpen => port != null ? port.IsOpen : pty != null;
        public int InBufferCount
        {
            get { if (port != null) return port.BytesToRead; lock (ptyInput) return ptyInput.Count; }
        }

        public static string DevicePath(int portNumber) =>
            Environment.GetEnvironmentVariable("EVTETO_COM" + portNumber) ?? "/dev/ttyS" + (portNumber - 1);

        public void Open()
        {
            port = new SerialPort(DevicePath(Port), BaudRate, System.IO.Ports.Parity.None, DataBit, StopBits.One);
            port.ReadTimeout = Timeout;
            port.WriteTimeout = Timeout;
            try
            {
                port.Open();
            }
            catch (IOException)
            {
                port = null;
                pty = new FileStream(DevicePath(Port), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                FileStream stream = pty;
                reader = new Thread(() =>
                {
                    byte[] buffer = new byte[256];
                    int[] fds = { (int)stream.SafeFileHandle.DangerousGetHandle(), 1 };
                    try
                    {
                        // At the end of a plain file it waits for more, as for a device that is quiet.
                        for (int n; pty == stream;)
                            if (Poll(fds, 1, 10) <= 0)
                                continue;
                            else if ((n = stream.Read(buffer, 0, buffer.Length)) == 0)
                                Thread.Sleep(10);
                            else
                                lock (ptyInput)
                                {
                                    for (int i = 0; i < n; i++) ptyInput.Enqueue(buffer[i]);
                                    Monitor.PulseAll(ptyInput);
                                }
                    }
                    catch (Exception) { } // the device is gone
                });
                reader.IsBackground = true;
                reader.Start();
            }
        }

        public void Close()
        {
            DisableEvents();
            if (port != null) port.Close();
            FileStream stream = pty;
            pty = null;
            // A reader left waiting on a pseudo-terminal would take the next chunk from a new open.
            if (reader != null) reader.Join();
            if (stream != null) stream.Close();
        }

        public void Write(string data)
        {
            byte[] bytes = new byte[data.Length];
            for (int i = 0; i < data.Length; i++) bytes[i] = (byte)data[i];
            if (port != null) port.Write(bytes, 0, bytes.Length);
            else pty.Write(bytes, 0, bytes.Length);
        }

        // Reads up to the given number of bytes, waiting at most Timeout for each; returns how many came.
        public int Read(int bytes)
        {
            byte[] buffer = new byte[bytes];
            int received = 0;
            if (port != null)
            {
                try
                {
                    while (received < bytes) received += port.Read(buffer, received, bytes - received);
                }
                catch (TimeoutException) { }
            }
            else
                lock (ptyInput)
                    while (received < bytes && (ptyInput.Count > 0 || Monitor.Wait(ptyInput, Timeout)))
                        buffer[received++] = ptyInput.Dequeue();
            Array.Resize(ref buffer, received);
            InputStream = buffer;
            return received;
        }

        // A pseudo-terminal has no break line.
        public void SetBreak() { if (port != null) port.BreakState = true; }
        public void ClearBreak() { if (port != null) port.BreakState = false; }

        public void ClearInputBuffer()
        {
            if (port != null) port.DiscardInBuffer();
            lock (ptyInput) ptyInput.Clear();
        }

        public void PurgeBuffer(PurgeBuffers mode)
        {
            if ((mode & PurgeBuffers.RXClear) != 0) ClearInputBuffer();
            if ((mode & PurgeBuffers.TxClear) != 0 && port != null) port.DiscardOutBuffer();
        }

        // SerialPort.DataReceived is never raised by Mono on Linux, so the port is polled instead.
        public void EnableEvents()
        {
            if (poll != null) return;
            poll = new Timer(_ =>
            {
                if (IsOpen && InBufferCount > 0 && Read(InBufferCount) > 0)
                    CommEvent?.Invoke(this, EventMasks.RXData);
            }, null, 0, 10);
        }

        public void DisableEvents()
        {
            if (poll != null) poll.Dispose();
            poll = null;
        }
    }
}
