// Stand-in for System.IO.Ports.SerialPort, compiled into the program when it is built under Mono
// (see src/Gateway.csproj). Mono's own SerialPort throws on ReceivedBytesThreshold, never raises
// DataReceived and cannot open a pseudo-terminal. This one opens the port name as a path in the
// working folder (COM3 is ./COM3, a link to a pseudo-terminal such as the one
// stubs/gaugeStandIn/gaugeStandIn.py makes), reads it on a thread of its own and raises
// DataReceived from that thread for each chunk that arrives, as the framework raises it on a
// thread other than the UI thread. Line settings (baud rate, parity, ...) are kept but have no
// effect: the link is a pseudo-terminal, which the stand-in gauge on its other end sets raw.
// Defined in the framework's namespace, so the program's own code uses it unchanged (the compiler
// takes a type in source over the referenced one, warning CS0436, which the project silences).
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
        public SerialDataReceivedEventArgs(SerialData eventType)
        {
            EventType = eventType;
        }

        public SerialData EventType { get; private set; }
    }

    public class SerialPort : Component
    {
        private string portName = "COM1";
        // What one Open holds: the two streams, the reader and the bytes it has received. Close
        // leaves a session for good, so a late byte of an old session never reaches a new one.
        private session current;

        private class session
        {
            public FileStream readStream;
            public FileStream writeStream;
            public int fd;
            public Thread reader;
            public volatile bool closing;
            public readonly List<byte> inBuffer = new List<byte>();
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort()
        {
            BaudRate = 9600;
            DataBits = 8;
            Handshake = Handshake.None;
            Parity = Parity.None;
            ParityReplace = 0x3f;
            ReadBufferSize = 4096;
            ReadTimeout = -1;
            ReceivedBytesThreshold = 1;
            StopBits = StopBits.One;
            WriteBufferSize = 2048;
            WriteTimeout = -1;
        }

        public SerialPort(string portName) : this()
        {
            PortName = portName;
        }

        public string PortName
        {
            get { return portName; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PortName");
                }
                if (value.Length == 0)
                {
                    throw new ArgumentException("PortName");
                }
                // As the framework does: the name cannot change while the port is open.
                if (IsOpen)
                {
                    throw new InvalidOperationException("PortName cannot be set while the port is open.");
                }
                portName = value;
            }
        }

        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public bool DiscardNull { get; set; }
        public bool DtrEnable { get; set; }
        public Handshake Handshake { get; set; }
        public Parity Parity { get; set; }
        public byte ParityReplace { get; set; }
        public int ReadBufferSize { get; set; }
        public int ReadTimeout { get; set; }
        public int ReceivedBytesThreshold { get; set; }
        public bool RtsEnable { get; set; }
        public StopBits StopBits { get; set; }
        public int WriteBufferSize { get; set; }
        public int WriteTimeout { get; set; }

        public bool IsOpen
        {
            get { return current != null; }
        }

        public Stream BaseStream
        {
            get { return openSession().writeStream; }
        }

        public int BytesToRead
        {
            get
            {
                session s = openSession();
                lock (s.inBuffer)
                {
                    return s.inBuffer.Count;
                }
            }
        }

        public int BytesToWrite
        {
            get { return 0; }
        }

        private session openSession()
        {
            session s = current;
            if (s == null)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            return s;
        }

        /// <summary>
        /// The COM* entries of the working folder, the names a port can be opened by.
        /// </summary>
        public static string[] GetPortNames()
        {
            List<string> names = new List<string>();
            foreach (string path in Directory.GetFileSystemEntries(Directory.GetCurrentDirectory(), "COM*"))
            {
                // A link left behind by a stand-in that has ended leads nowhere and is no port.
                if (File.Exists(path))
                {
                    names.Add(Path.GetFileName(path));
                }
            }
            names.Sort();
            return names.ToArray();
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            string path = Path.Combine(Directory.GetCurrentDirectory(), portName);
            session s = new session();
            // A missing port gives FileNotFoundException, an IOException, as an absent port does
            // with the framework; a port that may not be opened gives UnauthorizedAccessException.
            s.readStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            try
            {
                s.writeStream = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            }
            catch
            {
                s.readStream.Dispose();
                throw;
            }
            s.fd = s.readStream.SafeFileHandle.DangerousGetHandle().ToInt32();
            s.reader = new Thread(() => readLoop(s));
            s.reader.IsBackground = true;
            s.reader.Name = "SerialPort " + portName;
            current = s;
            s.reader.Start();
        }

        public void Close()
        {
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            session s = current;
            if (s != null)
            {
                current = null;
                s.closing = true;
                // The reader sees closing within one poll interval and closes the streams itself.
                // It is waited for briefly, but not while it may be in a DataReceived handler that
                // waits on the calling thread.
                if (s.reader != Thread.CurrentThread)
                {
                    s.reader.Join(200);
                }
            }
            base.Dispose(disposing);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            session s = openSession();
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            if (offset < 0 || count < 0 || buffer.Length - offset < count)
            {
                throw new ArgumentException("Offset and count do not fit the buffer.");
            }
            // Waits for at least one byte, as the framework does, up to ReadTimeout (-1: no limit).
            int waited = 0;
            while (true)
            {
                lock (s.inBuffer)
                {
                    if (s.inBuffer.Count > 0 || count == 0)
                    {
                        int n = Math.Min(count, s.inBuffer.Count);
                        s.inBuffer.CopyTo(0, buffer, offset, n);
                        s.inBuffer.RemoveRange(0, n);
                        return n;
                    }
                }
                if (s.closing)
                {
                    throw new InvalidOperationException("The port is closed.");
                }
                if (ReadTimeout >= 0 && waited >= ReadTimeout)
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(1);
                waited++;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            session s = openSession();
            s.writeStream.Write(buffer, offset, count);
            s.writeStream.Flush();
        }

        /// <summary>
        /// Drops what has been received, and, as the framework's purge of the driver's buffer does,
        /// what is waiting in the device and not yet read.
        /// </summary>
        public void DiscardInBuffer()
        {
            session s = openSession();
            byte[] chunk = new byte[4096];
            lock (s.inBuffer)
            {
                while (waiting(s, 0) && s.readStream.Read(chunk, 0, chunk.Length) > 0)
                {
                }
                s.inBuffer.Clear();
            }
        }

        public void DiscardOutBuffer()
        {
            openSession();
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct pollfd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] pollfd[] fds, uint nfds, int timeout);

        private const short POLLIN = 1;

        /// <summary>
        /// True when the device has bytes to read (or has hung up) within timeout milliseconds.
        /// </summary>
        private static bool waiting(session s, int timeout)
        {
            pollfd[] fds = new pollfd[1];
            fds[0].fd = s.fd;
            fds[0].events = POLLIN;
            return poll(fds, 1, timeout) > 0;
        }

        /// <summary>
        /// Waits for bytes with poll, so a closing port never leaves a read blocked on the device,
        /// moves what arrives into the session's buffer and raises DataReceived once it holds
        /// ReceivedBytesThreshold bytes. The handler runs on this thread, so no bytes are added
        /// while it reads BytesToRead and Read. Ends when the port closes or the other end goes,
        /// and then closes the streams.
        /// </summary>
        private void readLoop(session s)
        {
            byte[] chunk = new byte[4096];
            try
            {
                while (!s.closing)
                {
                    if (!waiting(s, 50) || s.closing)
                    {
                        continue;
                    }
                    int n;
                    int received;
                    lock (s.inBuffer)
                    {
                        // DiscardInBuffer may have taken the bytes meanwhile; the read must not block.
                        if (!waiting(s, 0))
                        {
                            continue;
                        }
                        n = s.readStream.Read(chunk, 0, chunk.Length);
                        for (int i = 0; i < n; i++)
                        {
                            s.inBuffer.Add(chunk[i]);
                        }
                        received = s.inBuffer.Count;
                    }
                    if (n <= 0)
                    {
                        break;
                    }
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null && !s.closing && received >= Math.Max(1, ReceivedBytesThreshold))
                    {
                        try
                        {
                            handler(this, new SerialDataReceivedEventArgs(SerialData.Chars));
                        }
                        catch (Exception)
                        {
                            // The framework's event thread swallows what a handler throws; so does this one.
                        }
                    }
                }
            }
            catch (IOException)
            {
                // The other end of the pseudo-terminal has closed; nothing more will come.
            }
            finally
            {
                // Blocks until Dispose has let go of the session, then frees the device.
                while (!s.closing)
                {
                    Thread.Sleep(50);
                }
                s.readStream.Dispose();
                s.writeStream.Dispose();
            }
        }
    }
}
