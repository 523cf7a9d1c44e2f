/*
 * Lets the user edit serial connection settings in a modal dialog. The constructor seeds the
 * Selected properties with the caller's current values. The Load handler fills each combo box from
 * fixed lists or the system's port names and selects the matching entry. Save copies the combo
 * texts back into those properties and closes with OK. The caller reads the properties only after
 * an OK result, so a cancelled dialog leaves its settings untouched.
 */
using System.IO.Ports;

namespace KetNoiDauCan
{
    public partial class FormSetup : Form
    {
        public string SelectedPort { get; private set; }
        public int SelectedBaudRate { get; private set; }
        public int SelectedDataBits { get; private set; }
        public string SelectedParity { get; private set; }
        public string SelectedStopBits { get; private set; }
        public string SelectedModel { get; private set; }

        public FormSetup(string port, int baud, int data, string parity, string stop, string model)
        {
            InitializeComponent();
            SelectedPort = port;
            SelectedBaudRate = baud;
            SelectedDataBits = data;
            SelectedParity = parity;
            SelectedStopBits = stop;
            SelectedModel = model;
        }

        private void FormSetup_Load(object? sender, EventArgs e)
        {
            LoadComPorts();

            // Nạp Tốc độ Baudrate
            cboBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400" });
            // Items are strings, so the int is turned into text to match, e.g. 9600 selects
            // "9600".
            cboBaudRate.SelectedItem = SelectedBaudRate.ToString();

            // Nạp Data bit (Fix cứng: 5, 6, 7, 8)
            cboDataBit.Items.AddRange(new object[] { "5", "6", "7", "8" });
            cboDataBit.SelectedItem = SelectedDataBits.ToString();

            // Nạp Chẵn lẻ (Parity)
            cboParity.Items.AddRange(Enum.GetNames(typeof(Parity)));
            // Names come from Enum.GetNames, the same form Form1 later passes to Enum.Parse.
            cboParity.SelectedItem = SelectedParity;

            // Nạp Stop bit
            cboStopBit.Items.AddRange(new object[] { "1", "2", "1.5" });
            cboStopBit.SelectedItem = SelectedStopBits;

            // Nạp Loại đầu cân linh hoạt
            cboIndicatorModel.Items.AddRange(new object[] { "Yaohua A9 (Continuous)", "Khác (Chỉ lọc số)" });
            cboIndicatorModel.SelectedItem = SelectedModel;
        }

        // Dùng chung cho Load và nút LÀM MỚI
        private void LoadComPorts()
        {
            // Nạp danh sách cổng COM hiện hữu
            cboComPort.Items.Clear();
            string[] ports = SerialPort.GetPortNames();
            cboComPort.Items.AddRange(ports);
            foreach (string p in ports) if (!cboComPort.Items.Contains(p)) cboComPort.Items.Add(p);
            // The saved port stays in the list even when the system no longer reports it, so it
            // can still show as selected.
            if (!cboComPort.Items.Contains(SelectedPort)) cboComPort.Items.Add(SelectedPort);
            cboComPort.SelectedItem = SelectedPort;
        }

        private void btnRefresh_Click(object? sender, EventArgs e)
        {
            LoadComPorts();
        }

        private void btnSave_Click(object? sender, EventArgs e)
        {
            SelectedPort = cboComPort.Text;
            // Parsing relies on the combo holding one of the digit strings loaded in
            // FormSetup_Load.
            SelectedBaudRate = int.Parse(cboBaudRate.Text);
            SelectedDataBits = int.Parse(cboDataBit.Text);
            SelectedParity = cboParity.Text;
            SelectedStopBits = cboStopBit.Text;
            SelectedModel = cboIndicatorModel.Text;

            // Form1 tests for OK from ShowDialog before it copies the properties and reconnects.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
