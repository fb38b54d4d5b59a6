namespace Config_RFM_RPT3
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.newConnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newConnMenuItem,
            this.langMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1194, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "menuStrip1";
            // 
            // newConnMenuItem
            // 
            this.newConnMenuItem.Name = "newConnMenuItem";
            this.newConnMenuItem.Size = new System.Drawing.Size(108, 20);
            this.newConnMenuItem.Text = "New Connection";
            this.newConnMenuItem.Click += new System.EventHandler(this.newConnMenuItem_Click);
            // 
            // langMenuItem
            // 
            this.langMenuItem.Name = "langMenuItem";
            this.langMenuItem.Size = new System.Drawing.Size(71, 20);
            this.langMenuItem.Text = "Language";
            this.langMenuItem.Click += new System.EventHandler(this.langMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1194, 761);
            this.Controls.Add(this.mainMenu);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Config RFM-RPT3 - vr: 1.2";
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem newConnMenuItem;
        private System.Windows.Forms.ToolStripMenuItem langMenuItem;
    }
}
