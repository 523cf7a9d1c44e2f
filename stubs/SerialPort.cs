// Stand-in for System.IO.Ports.SerialPort, built only off Windows (see KetNoiDauCan.csproj):
// Mono's class cannot raise DataReceived nor open a pseudo-terminal. It opens PortName as a device
// file and reads it on a background thread. The line settings are only kept: the device file
// carries the bytes as they come (stubs/indicator sets its pseudo-terminal raw).
using System.Reflection;
using System.Text;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private readonly MemoryStream _received = new MemoryStream();
        private FileStream? _device;
        private readonly object _raising = new object();

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;
        public int ReceivedBytesThreshold { get; set; } = 1;
        public bool RtsEnable { get; set; }
        public bool DtrEnable { get; set; }
        public bool IsOpen => _device != null;

        public event SerialDataReceivedEventHandler? DataReceived;

        public int BytesToRead
        {
            get { lock (_received) return (int)_received.Length; }
        }

        /// <summary>
        /// Serial devices of this machine, as a Linux port list names them.
        /// </summary>
        public static string[] GetPortNames()
        {
            return new[] { "ttyS*", "ttyUSB*", "ttyACM*" }
                .SelectMany(pattern => Directory.GetFiles("/dev", pattern))
                .OrderBy(name => name)
                .ToArray();
        }

        public void Open()
        {
            // A missing device throws here, as the real port does.
            FileStream device = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            _device = device;
            new Thread(() => ReadDevice(device)) { IsBackground = true }.Start();
        }

        public void Close()
        {
            FileStream? device = _device;
            _device = null;
            device?.Dispose();
            DiscardInBuffer();
            // As the real port does, Close waits for a DataReceived handler that is running.
            lock (_raising) { }
        }

        public string ReadExisting()
        {
            lock (_received)
            {
                string text = Encoding.ASCII.GetString(_received.ToArray());
                _received.SetLength(0);
                return text;
            }
        }

        public void DiscardInBuffer()
        {
            lock (_received) _received.SetLength(0);
        }

        private void ReadDevice(FileStream device)
        {
            // The event arguments have no public constructor.
            var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            byte[] chunk = new byte[4096];
            try
            {
                int count;
                // Bytes read after Close, or after a reopen, belong to no one.
                while ((count = device.Read(chunk, 0, chunk.Length)) > 0 && _device == device)
                {
                    bool enough;
                    lock (_received)
                    {
                        _received.Write(chunk, 0, count);
                        enough = _received.Length >= ReceivedBytesThreshold;
                    }
                    if (enough)
                    {
                        lock (_raising)
                        {
                            if (_device == device) DataReceived?.Invoke(this, args);
                        }
                    }
                }
            }
            catch (IOException)
            {
                // The device went away or was closed.
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
