namespace RalraVia.SummaryTapeV5
{
    partial class JTCTMainView
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.JTResizeTimer = new System.Windows.Forms.Timer(this.components);
            this.JTCTMainCTStrip = new RalraVia.QualaVia.ToolStripEx();
            this.JTCTMainTSButtonSetting = new System.Windows.Forms.ToolStripButton();
            this.JTCTMainTSSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.JTCTMainTSButtonLicence = new System.Windows.Forms.ToolStripButton();
            this.JTCTMainCTStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // JTResizeTimer
            // 
            this.JTResizeTimer.Interval = 1000;
            this.JTResizeTimer.Tick += new System.EventHandler(this.JTResizeTimerTick);
            // 
            // JTCTMainCTStrip
            // 
            this.JTCTMainCTStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.JTCTMainCTStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.JTCTMainTSButtonSetting,
            this.JTCTMainTSSeparator2,
            this.JTCTMainTSButtonLicence});
            this.JTCTMainCTStrip.Name = "JTCTMainCTStrip";
            // 
            // JTCTMainTSButtonSetting
            // 
            this.JTCTMainTSButtonSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.JTCTMainTSButtonSetting.Name = "JTCTMainTSButtonSetting";
            this.JTCTMainTSButtonSetting.Text = "Settings";
            this.JTCTMainTSButtonSetting.Click += new System.EventHandler(this.JTCTMainTSButtonSettingClick);
            // 
            // JTCTMainTSSeparator2
            // 
            this.JTCTMainTSSeparator2.Name = "JTCTMainTSSeparator2";
            // 
            // JTCTMainTSButtonLicence
            // 
            this.JTCTMainTSButtonLicence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.JTCTMainTSButtonLicence.Name = "JTCTMainTSButtonLicence";
            this.JTCTMainTSButtonLicence.Text = "Licence";
            this.JTCTMainTSButtonLicence.Click += new System.EventHandler(this.JTCTMainTSButtonLicenceClick);
            // 
            // JTCTMainView
            // 
            this.ClientSize = new System.Drawing.Size(400, 600);
            this.Controls.Add(this.JTCTMainCTStrip);
            this.Name = "JTCTMainView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.JTCTMainViewPaint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JTCTMainViewFormClosing);
            this.ResizeBegin += new System.EventHandler(this.JTCTMainTSResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.JTCTMainTSResizeEnd);
            this.JTCTMainCTStrip.ResumeLayout(false);
            this.JTCTMainCTStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
