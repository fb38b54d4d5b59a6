namespace Config_RFM_RPT3
{
    partial class ReadConfigForm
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
            this.lblSerialTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblSerial = new DevExpress.XtraEditors.LabelControl();
            this.tbConfig = new System.Windows.Forms.TextBox();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblSerialTitle
            // 
            this.lblSerialTitle.Location = new System.Drawing.Point(12, 12);
            this.lblSerialTitle.Name = "lblSerialTitle";
            this.lblSerialTitle.Size = new System.Drawing.Size(100, 16);
            this.lblSerialTitle.Text = "Serial number";
            // 
            // lblSerial
            // 
            this.lblSerial.Location = new System.Drawing.Point(118, 12);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(200, 16);
            // 
            // tbConfig
            // 
            this.tbConfig.Location = new System.Drawing.Point(12, 36);
            this.tbConfig.Multiline = true;
            this.tbConfig.Name = "tbConfig";
            this.tbConfig.ReadOnly = true;
            this.tbConfig.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbConfig.Size = new System.Drawing.Size(560, 280);
            this.tbConfig.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(472, 326);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 26);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // ReadConfigForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.lblSerialTitle);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.tbConfig);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReadConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Repeater configuration";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl lblSerialTitle;
        private DevExpress.XtraEditors.LabelControl lblSerial;
        private System.Windows.Forms.TextBox tbConfig;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
