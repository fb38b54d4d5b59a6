namespace Config_RFM_RPT3
{
    partial class ConnectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlConnection = new System.Windows.Forms.Panel();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.tePort = new DevExpress.XtraEditors.TextEdit();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tpConfig = new DevExpress.XtraTab.XtraTabPage();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.pnlConnection.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConnection
            // 
            this.pnlConnection.Controls.Add(this.lblPort);
            this.pnlConnection.Controls.Add(this.tePort);
            this.pnlConnection.Controls.Add(this.btnConnect);
            this.pnlConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnection.Name = "pnlConnection";
            this.pnlConnection.Size = new System.Drawing.Size(1184, 36);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 11);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(110, 16);
            this.lblPort.Text = "Local UDP port";
            // 
            // tePort
            // 
            this.tePort.Location = new System.Drawing.Point(128, 8);
            this.tePort.Name = "tePort";
            this.tePort.Size = new System.Drawing.Size(80, 20);
            this.tePort.TabIndex = 0;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(216, 6);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 24);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpConfig);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 2;
            // 
            // tpConfig
            // 
            this.tpConfig.Name = "tpConfig";
            this.tpConfig.Text = "Configuration";
            // 
            // lbLog
            // 
            this.lbLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbLog.HorizontalScrollbar = true;
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(1184, 95);
            this.lbLog.TabIndex = 3;
            // 
            // ConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 700);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.pnlConnection);
            this.Name = "ConnectionForm";
            this.Text = "Connection";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnectionForm_FormClosed);
            this.pnlConnection.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlConnection;
        private DevExpress.XtraEditors.LabelControl lblPort;
        private DevExpress.XtraEditors.TextEdit tePort;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tpConfig;
        private System.Windows.Forms.ListBox lbLog;
    }
}
