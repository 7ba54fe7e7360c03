/*
 * Shows an inline editor over one order-quantity button of the trading interface. It holds a
 * digits-only quantity box, a stacked pair of step buttons, and two buttons that end editing. The
 * constructor takes the edited button, a text box whose font is copied, and the grid that supplies
 * the trading interface and quantity step; it then sizes, places and styles the child controls and
 * shows itself. Step clicks rewrite only the quantity box. Apply or Enter copies that text onto
 * the edited button ("1" when empty), and every exit path, Escape and the close button included,
 * calls EndButtonEditing.
 */
namespace RalraVia.QualaVia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class JTOrderButtonEditor : UserControl
    {
        // Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the quantity being edited; CalculateBounds seeds it with the edited button's
        /// current text.
        /// </summary>
        private TextBox qtyTextBox;
        private Button closeButton;
        private Button applyButton;
        private Button decreaseButton;
        private Button increaseButton;
        /// <summary>
        /// Source of the trading interface and of Data.OrderQtyStep used by the step buttons.
        /// </summary>
        private JTGrid grid;
        /// <summary>
        /// The button whose Text receives the quantity on Apply or Enter; its size and position
        /// drive the whole layout.
        /// </summary>
        private Button editedButton;
        /// <summary>
        /// Only its Font is read, to style the quantity box.
        /// </summary>
        private TextBox sourceTextBox;
        private JTTradingInterface tradingInterface;

        // Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Rectangle CalculateBounds()
        {
            // Heights are set before any layout helper runs, because those helpers read
            // increaseButton.Height to place decreaseButton directly beneath it.
            Rectangle rectangle;
            rectangle = new Rectangle();
            rectangle.Y = this.editedButton.Location.Y;
            TextBox box = this.qtyTextBox;
            Button button = this.applyButton;
            int half;
            int height;
            this.closeButton.Height = height = this.editedButton.Height;
            button.Height = height;
            box.Height = height;
            rectangle.Height = height;
            // The two step buttons are stacked and together fill the edited button's height: 20
            // gives 10 and 10, while 21 gives 11 on top and 10 below.
            if ((this.editedButton.Height % 2) == 0)
            {
                Button increase = this.increaseButton;
                this.decreaseButton.Height = height = this.editedButton.Height / 2;
                increase.Height = height;
            }
            else
            {
                half = this.editedButton.Height / 2;
                this.increaseButton.Height = half + 1;
                this.decreaseButton.Height = half;
            }
            if (this.tradingInterface.Orientation)
            {
                // For Buy, Switch and Sell the editor starts at the button's left edge with the
                // quantity box first; because that box is as wide as the button, it covers the
                // button exactly.
                if (((this.editedButton.Name == "Buy") || (this.editedButton.Name == "Switch")) || (this.editedButton.Name == "Sell"))
                {
                    rectangle.Width = this.tradingInterface.ClientSize.Width - this.editedButton.Location.X;
                    this.SetButtonWidths(rectangle);
                    this.LayoutTextBoxFirst();
                    rectangle.X = this.editedButton.Location.X;
                }
                else
                {
                    // The expression reduces to X + Width, so the editor spans from the client
                    // area's left edge to the button's right edge and X comes out as 0. For
                    // example, X 150 and width 50 give width 200 at X 0, and the quantity box
                    // placed last covers the button.
                    rectangle.Width = this.tradingInterface.ClientSize.Width - (this.tradingInterface.ClientSize.Width - (this.editedButton.Location.X + this.editedButton.Width));
                    this.SetButtonWidths(rectangle);
                    this.LayoutTextBoxLast();
                    rectangle.X = (this.editedButton.Location.X + this.editedButton.Width) - rectangle.Width;
                }
            }
            else if (((this.editedButton.Name == "Buy") || (this.editedButton.Name == "Switch")) || (this.editedButton.Name == "Sell"))
            {
                if (this.editedButton.Name == "Sell")
                {
                    // Sell stretches to the right edge of TextBoxToHide, while Buy and Switch
                    // stretch to the right edge of ButtonToHide.
                    rectangle.Width = (this.tradingInterface.TextBoxToHide.Location.X + this.tradingInterface.TextBoxToHide.Width) - this.editedButton.Location.X;
                }
                else
                {
                    rectangle.Width = (this.tradingInterface.ButtonToHide.Location.X + this.tradingInterface.ButtonToHide.Width) - this.editedButton.Location.X;
                }
                this.SetButtonWidths(rectangle);
                this.LayoutTextBoxFirst();
                rectangle.X = this.editedButton.Location.X;
            }
            else
            {
                // Other buttons span from ButtonToHide's left edge to the edited button's right
                // edge, with the quantity box last so it ends over the button.
                rectangle.Width = (this.editedButton.Location.X + this.editedButton.Width) - this.tradingInterface.ButtonToHide.Location.X;
                this.SetButtonWidths(rectangle);
                this.LayoutTextBoxLast();
                rectangle.X = this.tradingInterface.ButtonToHide.Location.X;
            }
            // Styling is reapplied here each time, overriding the borderless look set in
            // InitializeComponent.
            this.qtyTextBox.TextAlign = HorizontalAlignment.Center;
            this.qtyTextBox.Text = this.editedButton.Text;
            this.qtyTextBox.Font = this.sourceTextBox.Font;
            this.qtyTextBox.BackColor = Color.Black;
            this.qtyTextBox.ForeColor = Color.White;
            this.qtyTextBox.BorderStyle = BorderStyle.Fixed3D;
            this.qtyTextBox.HideSelection = true;
            this.qtyTextBox.Multiline = true;
            this.Visible = true;
            return rectangle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetButtonWidths(Rectangle bounds)
        {
            int excess = 0;
            this.qtyTextBox.Width = this.editedButton.Width;
            // What is left beside the quantity box is split into three columns: step pair, apply
            // and close. For example, bounds 100 and button 40 give 60 left and 20 each; with 61
            // left, the spare pixel stays unused.
            int remaining = bounds.Width - this.qtyTextBox.Width;
            int third = remaining / 3;
            int width;
            if ((third * 3) > bounds.Width)
            {
                excess = (third * 3) - bounds.Width;
                Button increase = this.increaseButton;
                this.decreaseButton.Width = width = third - excess;
                increase.Width = width;
            }
            else
            {
                Button increase = this.increaseButton;
                this.decreaseButton.Width = width = third;
                increase.Width = width;
            }
            Button close = this.closeButton;
            // Apply and close always get the full third, whichever branch sized the step buttons.
            this.applyButton.Width = width = third;
            close.Width = width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutTextBoxFirst()
        {
            // The x offsets are running sums of widths from left to right: quantity box, step
            // column (increase above decrease), apply, then close.
            this.qtyTextBox.Location = new Point(0, 0);
            this.increaseButton.Location = new Point(this.qtyTextBox.Width, 0);
            this.decreaseButton.Location = new Point(this.qtyTextBox.Width, this.increaseButton.Height);
            this.applyButton.Location = new Point(this.qtyTextBox.Width + this.increaseButton.Width, 0);
            this.closeButton.Location = new Point((this.qtyTextBox.Width + this.increaseButton.Width) + this.applyButton.Width, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutTextBoxLast()
        {
            // Mirror of LayoutTextBoxFirst, so the quantity box sits at the right end: close,
            // apply, step column, quantity box.
            this.closeButton.Location = new Point(0, 0);
            this.applyButton.Location = new Point(this.closeButton.Width, 0);
            this.increaseButton.Location = new Point(this.closeButton.Width + this.applyButton.Width, 0);
            this.decreaseButton.Location = new Point(this.closeButton.Width + this.applyButton.Width, this.increaseButton.Height);
            this.qtyTextBox.Location = new Point((this.closeButton.Width + this.applyButton.Width) + this.increaseButton.Width, 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public JTOrderButtonEditor(Button button, TextBox textBox, JTGrid jtGrid)
        {
            this.components = null;
            // Children must exist before CalculateBounds sizes them, and tradingInterface and
            // sourceTextBox must be set before it reads them.
            this.InitializeComponent();
            this.editedButton = button;
            this.grid = jtGrid;
            this.tradingInterface = this.grid.JTTradingInterface;
            this.sourceTextBox = textBox;
            this.Bounds = this.CalculateBounds();
            base.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IncreaseButton_Click(object sender, EventArgs e)
        {
            // An empty box counts as 0. The step is added with no upper bound.
            int num = (this.qtyTextBox.Text == "") ? 0 : Convert.ToInt32(this.qtyTextBox.Text);
            // An empty box counts as 0, so the first step yields exactly OrderQtyStep.
            num += this.grid.Data.OrderQtyStep;
            this.qtyTextBox.Text = num.ToString();
            this.qtyTextBox.Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DecreaseButton_Click(object sender, EventArgs e)
        {
            // An empty box counts as 0, as in IncreaseButton_Click.
            int num = (this.qtyTextBox.Text == "") ? 0 : Convert.ToInt32(this.qtyTextBox.Text);
            num -= this.grid.Data.OrderQtyStep;
            // The result never drops below 1; for example, text "3" with step 5 gives -2, which
            // becomes 1.
            if ((num == 0) || (num < 0))
            {
                num = 1;
            }
            this.qtyTextBox.Text = num.ToString();
            this.qtyTextBox.Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // An empty box commits "1", the same floor the decrease button keeps.
            if (this.qtyTextBox.Text != "")
            {
                this.editedButton.Text = this.qtyTextBox.Text;
            }
            else
            {
                this.editedButton.Text = "1";
            }
            this.tradingInterface.EndButtonEditing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.tradingInterface.EndButtonEditing();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void QtyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return behaves like the apply button and Escape like the close button.
            if (e.KeyCode == Keys.Return)
            {
                if (this.qtyTextBox.Text != "")
                {
                    this.editedButton.Text = this.qtyTextBox.Text;
                }
                else
                {
                    this.editedButton.Text = "1";
                }
                this.tradingInterface.EndButtonEditing();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.tradingInterface.EndButtonEditing();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void QtyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace reach the box. Return's '\r' character is blocked too, so
            // the multiline box never gets a line break; its KeyDown still commits the value.
            if (char.IsDigit(e.KeyChar))
            {
            }
            else
            {
                if (e.KeyChar == '\b')
                {
                    return;
                }
                e.Handled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if something assigned it; the child controls are
            // disposed through the base class's control collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and wires their events; the positions and sizes set here are
        /// replaced by CalculateBounds, and button images load from the resource manager under
        /// their keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(JTOrderButtonEditor));
            this.qtyTextBox = new TextBox();
            this.closeButton = new Button();
            this.applyButton = new Button();
            this.decreaseButton = new Button();
            this.increaseButton = new Button();
            base.SuspendLayout();
            this.qtyTextBox.BorderStyle = BorderStyle.None;
            this.qtyTextBox.Location = new Point(15, 0x11);
            this.qtyTextBox.Multiline = true;
            this.qtyTextBox.Name = "textBox1";
            this.qtyTextBox.Size = new Size(0x37, 20);
            this.qtyTextBox.TabIndex = 2;
            this.qtyTextBox.KeyDown += new KeyEventHandler(this.QtyTextBox_KeyDown);
            this.qtyTextBox.KeyPress += new KeyPressEventHandler(this.QtyTextBox_KeyPress);
            this.closeButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.closeButton.Location = new Point(0xa9, 0x1f);
            this.closeButton.Name = "button3";
            this.closeButton.Size = new Size(0x19, 20);
            this.closeButton.TabIndex = 0x11;
            this.closeButton.Text = "Ok";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.CloseButton_Click);
            this.applyButton.Image = (Image) manager.GetObject("button2.Image");
            this.applyButton.Location = new Point(0x75, 0x1f);
            this.applyButton.Name = "button2";
            this.applyButton.Size = new Size(0x19, 20);
            this.applyButton.TabIndex = 0x10;
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.ApplyButton_Click);
            this.decreaseButton.FlatStyle = FlatStyle.Flat;
            this.decreaseButton.Image = (Image) manager.GetObject("button1.Image");
            this.decreaseButton.Location = new Point(0x53, 0x2c);
            this.decreaseButton.Name = "button1";
            this.decreaseButton.Size = new Size(15, 10);
            this.decreaseButton.TabIndex = 15;
            this.decreaseButton.UseVisualStyleBackColor = true;
            this.decreaseButton.Click += new EventHandler(this.DecreaseButton_Click);
            this.increaseButton.FlatStyle = FlatStyle.Flat;
            this.increaseButton.Image = (Image) manager.GetObject("button_2.Image");
            this.increaseButton.Location = new Point(0x3e, 0x2c);
            this.increaseButton.Name = "button_2";
            this.increaseButton.Size = new Size(15, 10);
            this.increaseButton.TabIndex = 14;
            this.increaseButton.UseVisualStyleBackColor = true;
            this.increaseButton.Click += new EventHandler(this.IncreaseButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.closeButton);
            base.Controls.Add(this.applyButton);
            base.Controls.Add(this.decreaseButton);
            base.Controls.Add(this.increaseButton);
            base.Controls.Add(this.qtyTextBox);
            base.Name = "JTOrderButtonEditor";
            base.Size = new Size(0x100, 0x54);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
