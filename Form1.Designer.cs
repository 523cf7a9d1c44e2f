namespace KetNoiDauCan
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Phương thức cấu hình giao diện Form1 và khai báo các điều khiển tĩnh.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCan = new Button();
            this.lblLabelWeight = new Label();
            this.lblRunningWeight = new Label();
            this.lblRawData = new Label();
            this.txtRawLog = new TextBox();
            this.btnReset = new Button();
            this.btnSetup = new Button();
            this.btnExit = new Button();
            this.btnToFile = new Button();
            this.btnToSet = new Button();
            this.btnExcel = new Button();
            this.btnCloseEx = new Button();
            this.SuspendLayout();

            // --- Cấu hình giao diện ---
            this.btnCan.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btnCan.Location = new Point(135, 335);
            this.btnCan.Name = "btnCan";
            this.btnCan.Size = new Size(110, 40);
            this.btnCan.TabIndex = 1;
            this.btnCan.Text = "CÂN";
            this.btnCan.UseVisualStyleBackColor = true;
            this.btnCan.Click += new EventHandler(this.btnCan_Click);

            this.lblLabelWeight.AutoSize = true;
            this.lblLabelWeight.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            this.lblLabelWeight.Location = new Point(15, 20);
            this.lblLabelWeight.Name = "lblLabelWeight";
            this.lblLabelWeight.Size = new Size(88, 30);
            this.lblLabelWeight.TabIndex = 2;
            this.lblLabelWeight.Text = "Số cân:";

            this.lblRunningWeight.AutoSize = true;
            this.lblRunningWeight.Font = new Font("Segoe UI", 42F, FontStyle.Bold);
            this.lblRunningWeight.ForeColor = Color.Red;
            this.lblRunningWeight.Location = new Point(115, 0);
            this.lblRunningWeight.Name = "lblRunningWeight";
            this.lblRunningWeight.Size = new Size(64, 74);
            this.lblRunningWeight.TabIndex = 3;
            this.lblRunningWeight.Text = "0";

            this.lblRawData.AutoSize = true;
            this.lblRawData.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblRawData.Location = new Point(15, 85);
            this.lblRawData.Name = "lblRawData";
            this.lblRawData.Size = new Size(160, 19);
            this.lblRawData.TabIndex = 4;
            this.lblRawData.Text = "Dữ liệu thô từ đầu cân:";

            this.txtRawLog.BackColor = Color.Black;
            this.txtRawLog.Font = new Font("Consolas", 10F);
            this.txtRawLog.ForeColor = Color.Lime;
            this.txtRawLog.Location = new Point(15, 110);
            this.txtRawLog.Multiline = true;
            this.txtRawLog.Name = "txtRawLog";
            this.txtRawLog.ReadOnly = true;
            this.txtRawLog.ScrollBars = ScrollBars.Vertical;
            this.txtRawLog.Size = new Size(470, 212);
            this.txtRawLog.TabIndex = 5;

            this.btnReset.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btnReset.Location = new Point(255, 335);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(110, 40);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "CÂN LẠI";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);

            this.btnSetup.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btnSetup.Location = new Point(15, 335);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new Size(110, 40);
            this.btnSetup.TabIndex = 7;
            this.btnSetup.Text = "CẤU HÌNH";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new EventHandler(this.btnSetup_Click);

            this.btnExit.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.btnExit.Location = new Point(375, 335);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(110, 40);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "THOÁT";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            // --- Cấu hình Form chính ---
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 391);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.txtRawLog);
            this.Controls.Add(this.lblRawData);
            this.Controls.Add(this.lblRunningWeight);
            this.Controls.Add(this.lblLabelWeight);
            this.Controls.Add(this.btnCan);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Phần mềm Đọc Đầu Cân Chuyên Nghiệp";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new EventHandler(this.Form1_Load);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnCan;
        private Label lblLabelWeight;
        private Label lblRunningWeight;
        private Label lblRawData;
        private TextBox txtRawLog;
        private Button btnReset;
        private Button btnSetup;
        private Button btnExit;
        private Button btnToFile;
        private Button btnToSet;
        private Button btnExcel;
        private Button btnCloseEx;
    }
}
