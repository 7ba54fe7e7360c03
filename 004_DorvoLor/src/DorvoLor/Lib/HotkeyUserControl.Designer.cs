namespace DorvoLor.Lib
{
    public class HotkeyUserControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label labelDescription;
        private HotkeyTextBox textHotkey;
        private string hotkeyAction;

        public HotkeyUserControl()
        {
            InitializeComponent();
            }

        public string HotkeyAction
        {
            get
            {
                return hotkeyAction;
                }
            set
            {
                hotkeyAction = value;
                }
            }

        public string HotkeyDescription
        {
            get
            {
                return labelDescription.Text;
                }
            set
            {
                labelDescription.Text = value;
                }
            }

        void HotkeyKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            textHotkey.ReceiveKeyDown(e);
            }
        void HotkeyKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            textHotkey.ReceiveKeyUp(HotkeyAction, e);
            }
        void HotkeyUserControlControlPreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if ( e.Control )
                e.IsInputKey = true;
            if ( e.KeyCode == System.Windows.Forms.Keys.V )
                e.IsInputKey = true;
            }

        void HotkeyTextEnter(object sender, System.EventArgs e)
        {
            textHotkey.ReceiveFocus(HotkeyAction);
            }

        void HotkeyUserControlLoad(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                string hotkeyValue = string.Empty;
                if (HotkeyForm.GetSettingsHotkey(HotkeyAction, out hotkeyValue))
                    textHotkey.Text = hotkeyValue;
                if (GlobalHotkeyRegister.Instance.Lookup(HotkeyAction, out hotkeyValue))
                    textHotkey.Text = hotkeyValue;
                }
            }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClear = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textHotkey = new HotkeyTextBox();
            this.SuspendLayout();
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(269, 3);
            this.buttonClear.Name = @"buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(48, 20);
            this.buttonClear.TabIndex = 11;
            this.buttonClear.Text = @"Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler((sender, e) => {
                textHotkey.ClearHotkey(HotkeyAction);
                    });
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(0, 6);
            this.labelDescription.Name = @"labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.TabIndex = 10;
            this.labelDescription.Text = @"Desription";
            // 
            // textHotkey
            // 
            this.textHotkey.BackColor = System.Drawing.Color.White;
            this.textHotkey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textHotkey.Location = new System.Drawing.Point(77, 3);
            this.textHotkey.Name = @"textHotkey";
            this.textHotkey.ReadOnly = true;
            this.textHotkey.ShortcutsEnabled = false;
            this.textHotkey.Size = new System.Drawing.Size(186, 20);
            this.textHotkey.TabIndex = 9;
            this.textHotkey.TabStop = false;
            this.textHotkey.Enter += new System.EventHandler(HotkeyTextEnter);
            this.textHotkey.KeyDown += new System.Windows.Forms.KeyEventHandler(HotkeyKeyDown);
            this.textHotkey.KeyUp += new System.Windows.Forms.KeyEventHandler(HotkeyKeyUp);
            this.textHotkey.Leave += new System.EventHandler((sender, e) => {
                textHotkey.ReceiveLeave(HotkeyAction);
                    });
            this.textHotkey.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(HotkeyUserControlControlPreviewKeyDown);
            // 
            // HotkeyUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textHotkey);
            this.Name = @"HotkeyUserControl";
            this.Size = new System.Drawing.Size(323, 27);
            this.Load += new System.EventHandler(HotkeyUserControlLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        #endregion
        }
    }
