using System.IO.Ports;
using System.Text.RegularExpressions;

namespace KetNoiDauCan
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created once in the constructor and reused across reconnects; only its settings change
        /// between connections.
        /// </summary>
        private SerialPort? _serialPort;
        
        /// <summary>
        /// Defaults for the first connection at load, replaced after the setup dialog is saved.
        /// </summary>
        private string _comPort = "COM3";
        private int _baudRate = 9600;
        private int _dataBits = 8;
        private string _parity = "None";
        private string _stopBits = "1";
        private string _indicatorModel = "Yaohua A9 (Continuous)";
        
        /// <summary>
        /// Last parsed reading. It keeps updating while locked, so it can drift from the frozen
        /// label.
        /// </summary>
        private double _currentRunningWeight = 0.0;
        /// <summary>
        /// While true, the label stops following the stream, but parsing still runs.
        /// </summary>
        private bool _isLocked = false;

        public Form1()
        {
            InitializeComponent();
            _serialPort = new SerialPort();
            _serialPort.DataReceived += DataReceivedHandler;
        }

        private void Form1_Load(object? sender, EventArgs e)
        {
            ConnectToIndicator();
        }

        // ==========================================
        // 1. KẾT NỐI VÀ CẤU HÌNH
        // ==========================================
        private void ConnectToIndicator()
        {
            try
            {
                // Settings such as PortName cannot be changed on an open port, so close it before
                // applying new values.
                if (_serialPort.IsOpen) _serialPort.Close();

                _serialPort.PortName = _comPort;
                _serialPort.BaudRate = _baudRate;
                _serialPort.DataBits = _dataBits;
                
                // Thiết lập tùy chọn Parity
                _serialPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);
                
                // Thiết lập StopBits
                switch (_stopBits)
                {
                    case "1": _serialPort.StopBits = StopBits.One; break;
                    case "2": _serialPort.StopBits = StopBits.Two; break;
                    case "1.5": _serialPort.StopBits = StopBits.OnePointFive; break;
                    // Any stop-bit text other than "2" or "1.5" falls back to one stop bit.
                    default: _serialPort.StopBits = StopBits.One; break;
                }

                // Nhận sự kiện ngay khi có 1 byte để hứng đầy đủ chuỗi (độ dài dao động theo từng trọng lượng)
                _serialPort.ReceivedBytesThreshold = 1;
                _serialPort.RtsEnable = true;
                _serialPort.DtrEnable = true;

                _serialPort.Open();
                txtRawLog.AppendText($"[{DateTime.Now:HH:mm:ss}] KẾT NỐI THÀNH CÔNG: {_comPort} ({_baudRate})\r\n");
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing port or an unknown parity name, is only logged,
                // and the port stays closed.
                txtRawLog.AppendText($"[{DateTime.Now:HH:mm:ss}] THẤT BẠI: {ex.Message}\r\n");
            }
        }

        // ==========================================
        // 2. NÚT CẤU HÌNH (MỞ POPUP CẤU HÌNH)
        // ==========================================
        private void btnSetup_Click(object? sender, EventArgs e)
        {
            using FormSetup setupForm = new FormSetup(_comPort, _baudRate, _dataBits, _parity, _stopBits, _indicatorModel);
            if (setupForm.ShowDialog() == DialogResult.OK)
            {
                // Nếu người dùng lưu cấu hình, tiến hành cập nhật tham số và kết nối lại
                _comPort = setupForm.SelectedPort;
                _baudRate = setupForm.SelectedBaudRate;
                _dataBits = setupForm.SelectedDataBits;
                _parity = setupForm.SelectedParity;
                _stopBits = setupForm.SelectedStopBits;
                _indicatorModel = setupForm.SelectedModel;

                txtRawLog.AppendText($"[{DateTime.Now:HH:mm:ss}] Đã thay đổi cấu hình. Đang kết nối lại...\r\n");
                // Reconnect only after OK; cancelling keeps the current connection and settings.
                ConnectToIndicator();
            }
        }

        // ==========================================
        // 3. NÚT CÂN & NÚT CÂN LẠI (KHÓA SỐ CÂN)
        // ==========================================
        private void btnCan_Click(object? sender, EventArgs e)
        {
            // A second press while locked does nothing, so the first locked value stays on screen
            // and in the log.
            if (_isLocked) return;
            _isLocked = true;
            lblRunningWeight.ForeColor = Color.OrangeRed;
            txtRawLog.AppendText($"[{DateTime.Now:HH:mm:ss}] [ĐÃ KHÓA SỐ CÂN] Giá trị chốt: {_currentRunningWeight} kg\r\n");
        }

        private void btnReset_Click(object? sender, EventArgs e)
        {
            // Unlocks even when not locked; the label changes again only when the next valid
            // reading is parsed.
            _isLocked = false;
            lblRunningWeight.ForeColor = Color.Red;
            txtRawLog.AppendText($"[{DateTime.Now:HH:mm:ss}] [MỞ KHÓA] Tiếp tục nhận số cân...\r\n");
        }

        // ==========================================
        // 4. BỘ LẮNG NGHE DỮ LIỆU THÔ
        // ==========================================
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort port = (SerialPort)sender;
                // The event can fire when the data was already read, so return early.
                if (port.BytesToRead == 0) return;

                // Đọc dữ liệu một lần duy nhất, thoát luôn, tránh xung đột vòng lặp while ngầm
                string rawData = port.ReadExisting();
                port.DiscardInBuffer(); 

                // DataReceived runs on a worker thread, so the controls are updated on the UI
                // thread. BeginInvoke does not wait for it: Close on the UI thread waits for this
                // handler.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    DisplayRawLog(rawData);
                    ParseRunningWeight(rawData);
                }));
            }
            catch (Exception)
            {
                // Bỏ qua lỗi gián đoạn luồng
            }
        }

        private void DisplayRawLog(string data)
        {
            if (string.IsNullOrEmpty(data)) return;
            // The whole log is cleared once it passes 3000 characters, so it cannot grow without
            // limit.
            if (txtRawLog.TextLength > 3000) txtRawLog.Clear();
            
            // Control characters are shown as markers, and each LF also starts a new log line:
            // "+001234\r\n" shows as "+001234[CR][LF]".
            string logEntry = data.Replace("\r", "[CR]").Replace("\n", "[LF]\r\n");
            txtRawLog.AppendText(logEntry);
        }
        private void ParseRunningWeight(string rawData)
        {
            if (string.IsNullOrWhiteSpace(rawData)) return;

            // Bắt toàn bộ con số sau dấu +/- và tách lấy đúng 6 ký tự đầu tiên của nó
            var match = Regex.Match(rawData, @"([+-])(\d+)");
            if (match.Success)
            {
                string sign = match.Groups[1].Value;
                string numberPart = match.Groups[2].Value;

                // Digit runs shorter than six are ignored and the last value stays. For
                // "+0012345", the first six digits "001234" give 1234.
                if (numberPart.Length >= 6)
                {
                    string finalValue = sign + numberPart.Substring(0, 6);
                    if (double.TryParse(finalValue, out double val))
                    {
                        _currentRunningWeight = val;
                        if (!_isLocked)
                        {
                            lblRunningWeight.Text = _currentRunningWeight.ToString();
                        }
                    }
                }
            }
        }

        private void btnExit_Click(object? sender, EventArgs e)
        {
            // FormClosing then closes the port.
            this.Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_serialPort != null && _serialPort.IsOpen)
            {
                _serialPort.Close();
            }
        }
    }
}
