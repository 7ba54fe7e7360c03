using System;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
	/// <summary>
	/// Modal dialog that records key presses as a space-separated string of readable names.
	/// State is static, so only one dialog result is held at a time.
	/// </summary>
	public class JTKeyInputDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Last key added; lets a held key's auto-repeat be ignored, but the same key can be added
		/// again once another key is pressed in between.
		/// </summary>
		private System.Windows.Forms.Keys ListenKey = Keys.None;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblKey;   //label area for capture keys
		private System.Windows.Forms.Button btnOkay; //okay button
		private System.Windows.Forms.Button btnClear; //clear button
		private System.Windows.Forms.Button btnCancel; //cancel button
		private System.Windows.Forms.Label lblCurrentKey;  //current key specified
		
		private static JTKeyInputDialog _Instance = null; //current instance of dialog
		/// <summary>
		/// Stays at its last value between calls, so it is only meaningful right after ShowKeys
		/// returns.
		/// </summary>
		private static string _MyReturnString = "";
		private static string _Keystring = "";
		private static string _PreviewKey = "";
		
		//----------------------------------------------------------------------
		//Constructor
		private JTKeyInputDialog()
		{
			InitializeComponent();
			
			//set key label to default value
			lblKey.Text = "";
			_Keystring = "";
			// PreviewKey must be set before ShowKeys, since the label is filled only here at
			// construction.
			lblCurrentKey.Text = _PreviewKey;
		}
		
		#region public methods
		//public method, this is what you call to invoke the dialog and capture
		//keystrokes
		public static string ShowKeys() 
		{
			// A new form on every call; the static fields keep the result after the form is
			// disposed.
			_Instance = new JTKeyInputDialog();
			_Instance.TopMost = true;
			// Blocks until a button handler disposes the form. Closing by the title bar returns
			// "Cancel".
			_MyReturnString = "Cancel";
			_Instance.ShowDialog();
			
			//return the value captured
			return _MyReturnString;
		}	//end class method showKeys()
		#endregion
		
		#region private methods
		/// <summary>
		/// Maps a key code to a short display name, the grid's name for it; keys not listed fall
		/// back to the enum name, e.g. Keys.A gives "A" and Keys.F5 gives "F5".
		/// </summary>
		private string ReadKeyCode(Keys xKey)
		{
			string CleanKey = "";
			if (xKey == Keys.Alt || xKey == Keys.Menu) CleanKey = "Alt";
			else if (xKey == Keys.Control || xKey == Keys.ControlKey)  CleanKey = "Ctrl";
			else if (xKey == Keys.Shift || xKey == Keys.ShiftKey) CleanKey = "Shift";
			else if (xKey == Keys.Capital || xKey == Keys.Capital) CleanKey = "Caps";
			else if (xKey == Keys.Tab) CleanKey = "Tab";
			else if (xKey == Keys.Escape) CleanKey = "Esc";
			else if (xKey == Keys.Home) CleanKey = "Home";
			else if (xKey == Keys.End) CleanKey = "End";
			else if (xKey == Keys.Delete) CleanKey = "Del";
			else if (xKey == Keys.Prior) CleanKey = "PgUp";
			else if (xKey == Keys.Next || xKey == Keys.Next) CleanKey = "PgDn";
			else if (xKey == Keys.Insert) CleanKey = "Ins";
			else if (xKey == Keys.Return || xKey == Keys.Return) CleanKey = "Enter";
			else if (xKey == Keys.NumLock) CleanKey = "NumLk";
			else if (xKey == Keys.Scroll) CleanKey = "Scroll";
			else if (xKey == Keys.Add) CleanKey = "Num +";
			else if (xKey == Keys.Subtract) CleanKey = "Num -";
			else if (xKey == Keys.Pause) CleanKey = "Pause";
			else if (xKey == Keys.Space) CleanKey = "Space";
			else if (xKey == Keys.Oemtilde) CleanKey = "~";
			else if (xKey == Keys.Multiply) CleanKey = "Num *";
			else if (xKey == Keys.Left) CleanKey = "Left";
			else if (xKey == Keys.Right) CleanKey = "Right";
			else if (xKey == Keys.Up) CleanKey = "Up";
			else if (xKey == Keys.Down) CleanKey = "Down";
			else if (xKey == Keys.Decimal) CleanKey = "Num .";
			else if (xKey == Keys.NumPad0) CleanKey = "Num 0";
			else if (xKey == Keys.NumPad1) CleanKey = "Num 1";
			else if (xKey == Keys.NumPad2) CleanKey = "Num 2";
			else if (xKey == Keys.NumPad3) CleanKey = "Num 3";
			else if (xKey == Keys.NumPad4) CleanKey = "Num 4";
			else if (xKey == Keys.NumPad5) CleanKey = "Num 5";
			else if (xKey == Keys.NumPad6) CleanKey = "Num 6";
			else if (xKey == Keys.NumPad7) CleanKey = "Num 7";
			else if (xKey == Keys.NumPad8) CleanKey = "Num 8";
			else if (xKey == Keys.NumPad9) CleanKey = "Num 9";
			else if (xKey == Keys.Back) CleanKey = "Bksp";
			else if (xKey == Keys.D0) CleanKey = "0";
			else if (xKey == Keys.D1) CleanKey = "1";
			else if (xKey == Keys.D2) CleanKey = "2";
			else if (xKey == Keys.D3) CleanKey = "3";
			else if (xKey == Keys.D4) CleanKey = "4";
			else if (xKey == Keys.D5) CleanKey = "5";
			else if (xKey == Keys.D6) CleanKey = "6";
			else if (xKey == Keys.D7) CleanKey = "7";
			else if (xKey == Keys.D8) CleanKey = "8";
			else if (xKey == Keys.D9) CleanKey = "9";
 			else CleanKey =  xKey.ToString();
			// Never empty: the fallback always yields the enum name.
			return CleanKey;    
		}//end private method ReadKeyCode()
		#endregion
		
		#region event handlers
		//------------------------------------------------------------------------------------
		//event handler that is called when OK button is clicked
		private void btnOkay_Click(object sender, EventArgs e) 
		{
			// Taken from the label, which always mirrors _Keystring after a key press or Clear.
			_Keystring = lblKey.Text;
			//remove any trailsing space in string
			_Keystring = _Keystring.TrimEnd(new Char[]{});
			// Callers must check for "OK"; on "Cancel" KeyInput is empty.
			_MyReturnString = "OK";
			_Instance.Dispose();  //close and dispose of the dialog
		}
		
		//event handler that is called when the cancel button is
		//clicked
		private void btnCancel_Click(object sender, EventArgs e) 
		{
			_Keystring = "";
			_MyReturnString = "Cancel";
			_Instance.Dispose();
		}//end class event handler btnCancel_Click()

		//event handler that is called when the clear button is
		//clicked
		private void btnClear_Click(object sender, EventArgs e) 
		{
			// ListenKey is reset too, so the same key pressed first after clearing is accepted.
			_Keystring = lblKey.Text = "";
			ListenKey = Keys.None;
		}//end class event handler btnClear_Click()

		
		//event handler that is called when any of the buttons/Keys
		//controls receive a keypress
		private void OnKeyDownHandler(object sender, KeyEventArgs e) 
		{
			
			//read current keycode
			Keys KeyCode = e.KeyCode;
			//check if key hasn't already been pressed
			if (KeyCode != ListenKey) 
			{
				//this is a new key, so add it to the key string
				_Keystring = _Keystring + ReadKeyCode(KeyCode) + " ";
				// Each accepted key adds its name plus a space, e.g. Ctrl then A gives "Ctrl A ",
				// the form in which the grid reads a key sequence.
				ListenKey = KeyCode;
			}
			//show key to user
			lblKey.Text = _Keystring;
		}//end class eventhandler OnKeyDownHandler()
		
		/// <summary>
		/// Marks Space as handled so it is only recorded as a key rather than also clicking the
		/// focused button.
		/// </summary>
		private void OnKeyUpHandler(object sender, KeyEventArgs e) 
		{
			if (e.KeyCode == Keys.Space)
				e.SuppressKeyPress = true; 
		}//end class eventhandler OnKeyUpHandler()
		#endregion
		
		#region properties
		/// <summary>
		/// Holds the captured string after OK; cleared by Cancel and reset to empty on each new
		/// dialog.
		/// </summary>
		public static string KeyInput
		{
			get { return _Keystring; }
			set {_Keystring = value;}
		}
		public static string PreviewKey
		{
			get { return _PreviewKey; }
			set {_PreviewKey = value;}
		}
		#endregion

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		
		//----------------------------------------------------------------------
		// Required method for Designer support - do not modify
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTKeyInputDialog));
			this.lblKey = new System.Windows.Forms.Label();
			this.btnOkay = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.lblCurrentKey = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblKey
			// 
			this.lblKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblKey.Location = new System.Drawing.Point(11, 33);
			this.lblKey.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(191, 18);
			this.lblKey.TabIndex = 0;
			// 
			// btnOkay
			// 
			this.btnOkay.Location = new System.Drawing.Point(11, 63);
			this.btnOkay.Margin = new System.Windows.Forms.Padding(2);
			this.btnOkay.Name = "btnOkay";
			this.btnOkay.Size = new System.Drawing.Size(56, 19);
			this.btnOkay.TabIndex = 2;
			this.btnOkay.Text = "OK";
			this.btnOkay.UseVisualStyleBackColor = true;
			btnOkay.Click += new EventHandler(btnOkay_Click);
			this.btnOkay.KeyDown += new KeyEventHandler(OnKeyDownHandler);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(145, 63);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 19);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			this.btnCancel.KeyDown += new KeyEventHandler(OnKeyDownHandler);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(78, 63);
			this.btnClear.Margin = new System.Windows.Forms.Padding(2);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(56, 19);
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			btnClear.Click += new EventHandler(btnClear_Click);
			this.btnClear.KeyDown += new KeyEventHandler(OnKeyDownHandler);
			// 
			// lblCurrentKey
			// 
			this.lblCurrentKey.AutoSize = true;
			this.lblCurrentKey.Location = new System.Drawing.Point(12, 9);
			this.lblCurrentKey.Name = "lblCurrentKey";
			this.lblCurrentKey.Size = new System.Drawing.Size(35, 13);
			this.lblCurrentKey.TabIndex = 5;
			this.lblCurrentKey.Text = "label1";			
			// 
			// JTKeyInputDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(213, 99);
			this.Controls.Add(this.lblCurrentKey);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOkay);
			this.Controls.Add(this.lblKey);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "JTKeyInputDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "JT DepthAndSales: Key Input Dialog";
			this.TopMost = true;
			this.KeyDown += new KeyEventHandler(OnKeyDownHandler);
			this.KeyUp += new KeyEventHandler(OnKeyUpHandler);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	} //enc class declaration JTKeyInputDialog 
}
