namespace KetNoiDauCan
{
    partial class FormSetup
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cboIndicatorModel = new ComboBox();
            this.lblIndicatorModel = new Label();
            this.cboStopBit = new ComboBox();
            this.cboParity = new ComboBox();
            this.cboDataBit = new ComboBox();
            this.cboBaudRate = new ComboBox();
            this.cboComPort = new ComboBox();
            this.lblStopBit = new Label();
            this.lblParity = new Label();
            this.lblDataBit = new Label();
            this.lblBaudRate = new Label();
            this.lblComPort = new Label();
            this.lblTitle = new Label();
            this.btnSave = new Button();
            this.btnRefresh = new Button();
            this.btnCancel = new Button();
            this.lblDot = new Label();
            this.lblStatus = new Label();
            this.SuspendLayout();

            // ComboBox chọn loại đầu cân
            this.cboIndicatorModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIndicatorModel.FormattingEnabled = true;
            this.cboIndicatorModel.Location = new Point(130, 250);
            this.cboIndicatorModel.Name = "cboIndicatorModel";
            this.cboIndicatorModel.Size = new Size(220, 23);
            this.cboIndicatorModel.TabIndex = 12;

            this.lblIndicatorModel.AutoSize = true;
            this.lblIndicatorModel.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblIndicatorModel.Location = new Point(20, 251);
            this.lblIndicatorModel.Name = "lblIndicatorModel";
            this.lblIndicatorModel.Size = new Size(64, 19);
            this.lblIndicatorModel.TabIndex = 11;
            this.lblIndicatorModel.Text = "Đầu cân";

            // StopBit
            this.cboStopBit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStopBit.FormattingEnabled = true;
            this.cboStopBit.Location = new Point(130, 210);
            this.cboStopBit.Name = "cboStopBit";
            this.cboStopBit.Size = new Size(220, 23);
            this.cboStopBit.TabIndex = 10;

            // Parity
            this.cboParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Location = new Point(130, 170);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new Size(220, 23);
            this.cboParity.TabIndex = 9;

            // DataBit
            this.cboDataBit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDataBit.FormattingEnabled = true;
            this.cboDataBit.Location = new Point(130, 130);
            this.cboDataBit.Name = "cboDataBit";
            this.cboDataBit.Size = new Size(220, 23);
            this.cboDataBit.TabIndex = 8;

            // BaudRate
            this.cboBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBaudRate.FormattingEnabled = true;
            this.cboBaudRate.Location = new Point(130, 90);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new Size(220, 23);
            this.cboBaudRate.TabIndex = 7;

            // ComPort
            this.cboComPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboComPort.FormattingEnabled = true;
            this.cboComPort.Location = new Point(130, 50);
            this.cboComPort.Name = "cboComPort";
            this.cboComPort.Size = new Size(220, 23);
            this.cboComPort.TabIndex = 6;

            this.lblStopBit.AutoSize = true;
            this.lblStopBit.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblStopBit.Location = new Point(20, 211);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new Size(62, 19);
            this.lblStopBit.TabIndex = 5;
            this.lblStopBit.Text = "Stop bit";

            this.lblParity.AutoSize = true;
            this.lblParity.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblParity.Location = new Point(20, 171);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new Size(48, 19);
            this.lblParity.TabIndex = 4;
            this.lblParity.Text = "Parity";

            this.lblDataBit.AutoSize = true;
            this.lblDataBit.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblDataBit.Location = new Point(20, 131);
            this.lblDataBit.Name = "lblDataBit";
            this.lblDataBit.Size = new Size(62, 19);
            this.lblDataBit.TabIndex = 3;
            this.lblDataBit.Text = "Data bit";

            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblBaudRate.Location = new Point(20, 91);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new Size(54, 19);
            this.lblBaudRate.TabIndex = 2;
            this.lblBaudRate.Text = "Tốc độ";

            this.lblComPort.AutoSize = true;
            this.lblComPort.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblComPort.Location = new Point(20, 51);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Size = new Size(79, 19);
            this.lblComPort.TabIndex = 1;
            this.lblComPort.Text = "Cổng COM";

            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.lblTitle.Location = new Point(95, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(187, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "CẤU HÌNH KẾT NỐI";

            this.btnSave.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.btnSave.Location = new Point(130, 290);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(130, 35);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "LƯU CẤU HÌNH";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.btnRefresh.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.btnRefresh.Location = new Point(20, 290);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(100, 35);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.Text = "LÀM MỚI";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.btnCancel.Location = new Point(270, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 35);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "HỦY";
            this.btnCancel.UseVisualStyleBackColor = true;

            // Cửa sổ
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(102, 205, 170);
            this.ClientSize = new Size(384, 341);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cboIndicatorModel);
            this.Controls.Add(this.lblIndicatorModel);
            this.Controls.Add(this.cboStopBit);
            this.Controls.Add(this.cboParity);
            this.Controls.Add(this.cboDataBit);
            this.Controls.Add(this.cboBaudRate);
            this.Controls.Add(this.cboComPort);
            this.Controls.Add(this.lblStopBit);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.lblDataBit);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.lblComPort);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cài đặt thông số đầu cân";
            this.Load += new EventHandler(this.FormSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        // Controls
        private ComboBox cboIndicatorModel;
        private Label lblIndicatorModel;
        private ComboBox cboStopBit;
        private ComboBox cboParity;
        private ComboBox cboDataBit;
        private ComboBox cboBaudRate;
        private ComboBox cboComPort;
        private Label lblStopBit;
        private Label lblParity;
        private Label lblDataBit;
        private Label lblBaudRate;
        private Label lblComPort;
        private Label lblTitle;
        private Button btnSave;
        private Button btnRefresh;
        private Button btnCancel;
        private Label lblDot;
        private Label lblStatus;
    }
}
