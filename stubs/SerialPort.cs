// Stand-in for System.IO.Ports.SerialPort, compiled in only when not building on Windows.
// Mono's own SerialPort never raises DataReceived and cannot open a pseudo-terminal, so this one
// opens PortName as a file (one end of a pty pair made by socat) through libc, collects the bytes
// on a reader thread, and raises DataReceived through the SynchronizationContext of the thread
// that opened the port (Mono's WinForms fails when a control is touched from another thread).
// Only the members the project calls are here; the line settings are kept but not applied.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : Component
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, UIntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, UIntPtr count);
        [DllImport("libc")]
        private static extern int close(int fd);
        [DllImport("libc")]
        private static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);

        private int fd = -1;
        private volatile bool running;
        private Thread reader;
        private SynchronizationContext context;
        private readonly List<byte> received = new List<byte>();

        public SerialPort()
        {
            PortName = "COM1";
            BaudRate = 9600;
        }

        public SerialPort(IContainer container) : this()
        {
            container.Add(this);
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }

        public bool IsOpen
        {
            get { return fd >= 0; }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public static string[] GetPortNames()
        {
            return Directory.GetFiles("/dev").Where(f => f.StartsWith("/dev/ttyS") || f.StartsWith("/dev/ttyUSB") || f.StartsWith("/dev/ttyACM")).ToArray();
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            int opened = open(PortName, O_RDWR | O_NOCTTY);
            if (opened < 0)
            {
                throw new IOException("The port '" + PortName + "' does not exist.");
            }
            DiscardInBuffer();
            context = SynchronizationContext.Current;
            fd = opened;
            running = true;
            reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start();
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            running = false;
            reader.Join();
            close(fd);
            fd = -1;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                int n = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, n);
                received.RemoveRange(0, n);
                return n;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            int done = 0;
            while (done < count)
            {
                byte[] rest = buffer.Skip(offset + done).Take(count - done).ToArray();
                long n = (long)write(fd, rest, (UIntPtr)rest.Length);
                if (n < 0)
                {
                    throw new IOException("Write to " + PortName + " failed: errno " + Marshal.GetLastWin32Error());
                }
                done += (int)n;
            }
        }

        public void DiscardInBuffer()
        {
            lock (received) received.Clear();
        }

        public void DiscardOutBuffer()
        {
            // Write hands every byte to the pty at once, so nothing waits to be discarded.
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        private void ReadLoop()
        {
            byte[] chunk = new byte[4096];
            while (running)
            {
                // The short poll lets Close stop this thread without a read left waiting on the pty.
                PollFd p = new PollFd { fd = fd, events = POLLIN };
                if (poll(ref p, (UIntPtr)1, 50) <= 0)
                {
                    continue;
                }
                long n = (p.revents & POLLIN) != 0 ? (long)read(fd, chunk, (UIntPtr)chunk.Length) : 0;
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                lock (received) received.AddRange(chunk.Take((int)n));
                if (context != null)
                {
                    context.Post(_ => RaiseDataReceived(), null);
                }
                else
                {
                    RaiseDataReceived();
                }
            }
        }

        private void RaiseDataReceived()
        {
            SerialDataReceivedEventHandler handler = DataReceived;
            if (IsOpen && handler != null)
            {
                handler(this, new SerialDataReceivedEventArgs());
            }
        }
    }
}
