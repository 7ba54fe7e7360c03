/*
 * Shows a small quantity editor over a grid cell, made of a text box, up and down step buttons
 * stacked in one column, an add button and a cancel button. The constructor builds the controls.
 * GetInputBounds then sizes them to the cell height, places the strip at the cell's left or right
 * edge, loads the item's quantity and focuses the box. The step buttons change the text by the
 * grid's step. Add, cancel, Return and Escape write a quantity to the shared order item and pass
 * it to grid.EndODCEditing.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion
namespace OrderEntryControls {
    /// <summary>
    /// Requests quantity inputs from the user
    /// </summary>	
    internal class OrderQuantityEditor : System.Windows.Forms.UserControl
    {
	  #region Local variables
	  /// <summary>
	  /// Set by the constructor and read by the handlers; ResetReferences clears all three.
	  /// </summary>
	  private RalraVia.QualaVia.JTGrid grid;
	  private RalraVia.QualaVia.JTCell cell;
	  private RalraVia.QualaVia.JTOrderItem orderItem;

	  private System.ComponentModel.IContainer components;
	  private System.Windows.Forms.Button upButton;
	  private System.Windows.Forms.TextBox quantityTextBox;
	  private System.Windows.Forms.Button downButton;
	  private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button cancelButton;

	  // Converts the coordinattes and returns a rectangle within which the IB needs to be displayed.
	  private System.Drawing.Rectangle GetInputBounds(System.Drawing.Rectangle r)
	  {
		// Coordinates for the InputBox
		System.Drawing.Rectangle x;
		x = new System.Drawing.Rectangle();

		// Subtracting a negated offset adds grid.YAxisOffset to the cell's Y.
		x.Y = r.Y - (-1) * grid.YAxisOffset;

		// The down button shares the up button's column, so it adds no width; with the designer
		// sizes this is 55 + 15 + 25 + 25 = 120.
		x.Width = quantityTextBox.Width + upButton.Width + addButton.Width + cancelButton.Width;

		x.Height = r.Height;

		// Resize the Text box.
		quantityTextBox.Height = addButton.Height = cancelButton.Height = x.Height = r.Height;


		// Resize the Buttons
		if(r.Height % 2==0)
		{
		    upButton.Height = downButton.Height = r.Height / 2;
		}
		else
		{
		    // An odd height gives the extra pixel to the up button, so 21 becomes 11 up and 10
		    // down and the pair fills the full height.
		    int n = (r.Height/2);
		    upButton.Height = n + 1;
		    downButton.Height = n;
		}

		// When ColumnPositions[2] equals NumberOfColumns, the strip is right-aligned to the cell:
		// r.X 100, r.Width 80 and width 120 give X 60.
		if(grid.Data.ColumnPositions[2] != grid.NumberOfColumns)
		{
		    x.X = r.X;
		}
		else
		{
		    x.X = r.X + r.Width - x.Width  ;
		}



		// Runs after the heights are set, because the down button's Y is taken from
		// upButton.Height.
		PositionControls();


		// Update the Text
		quantityTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// The box starts with the item's current quantity, which the step buttons and Return then
		// parse.
		quantityTextBox.Text = orderItem.Quantity.ToString();
		quantityTextBox.Font = grid.DisplayFont;
		quantityTextBox.BackColor = System.Drawing.Color.Black;
		quantityTextBox.ForeColor = System.Drawing.Color.White;
		quantityTextBox.BorderStyle = BorderStyle.None;
		quantityTextBox.HideSelection = true;

		quantityTextBox.Visible = true;
		quantityTextBox.Focus();
		return x;
	  }

	  // Locates the control to the desired place
	  private void PositionControls()
	  {
		quantityTextBox.Location = new System.Drawing.Point(0,0);
		upButton.Location = new System.Drawing.Point(quantityTextBox.Width,0);
		downButton.Location = new System.Drawing.Point(quantityTextBox.Width,upButton.Height);
		addButton.Location = new System.Drawing.Point(quantityTextBox.Width + upButton.Width,0);
		cancelButton.Location = new System.Drawing.Point(quantityTextBox.Width + upButton.Width + addButton.Width,0);
        }

	  #endregion


	  #region External variables
	  #endregion


	  #region Accessors
	  #endregion

	  #region Constructor
	  // Constructor
	  public OrderQuantityEditor(RalraVia.QualaVia.JTGrid localGrid,RalraVia.QualaVia.JTCell localCell,RalraVia.QualaVia.JTOrderItem localOrderItem)
	  {
		// The controls must exist before GetInputBounds reads their widths, and grid and orderItem
		// must be assigned before that call too.
		InitializeComponent();

		// Set the local and grid level variables
		grid = localGrid;
		cell = localCell;
		orderItem = localOrderItem;

		// Get the size co-ordinates of the Cell
		this.Bounds =  GetInputBounds(cell.Coordinates) ;	
		this.Show();	
	  }


	  #endregion



	  #region Events

	  /// <summary>
	  /// Increment the Quantity
	  /// </summary>
	  private void UpButton_Click(object sender, EventArgs e)
	  {
		// The key filter keeps this to digits, but an empty box or a value beyond int range is
		// left as it is.
		int n;
		if(!int.TryParse(quantityTextBox.Text, out n))
		{
		    quantityTextBox.Focus();
		    return;
		}
		// No upper bound is applied here, so a box showing 10 with step 5 becomes 15.
		n = n + grid.Data.OrderQtyStep;
		quantityTextBox.Text = n.ToString();
		quantityTextBox.Focus();
	  }

	  /// <summary>
	  /// Decrement the Quantity
	  /// </summary>
	  private void DownButton_Click(object sender, EventArgs e)
	  {
		int n;
		if(!int.TryParse(quantityTextBox.Text, out n))
		{
		    quantityTextBox.Focus();
		    return;
		}
		n = n - grid.Data.OrderQtyStep;
		// The result never drops below 1: a box showing 3 with step 5 gives -2, which becomes 1.
		if(n==0 || n<0)
		{
		    n=1;
		}
		quantityTextBox.Text = n.ToString();
		quantityTextBox.Focus();
	  }

	  /// <summary>
	  /// Add the Order
	  /// </summary>
	  private void AddButton_Click(object sender, EventArgs e)
	  {
		int n;
		// A parsed value that differs from the current quantity is stored. An unparsable value, or
		// one equal to the current quantity, sets Quantity to 0, the same as cancel.
		if(int.TryParse(quantityTextBox.Text, out n) && orderItem.Quantity!=n)
		{
		    orderItem.Quantity = n;
		    grid.EndODCEditing(orderItem);
		}
		else
		{
		    orderItem.Quantity = 0;
		    grid.EndODCEditing(orderItem);
		}
	  }

	  /// <summary>
	  /// User has clicked on the cancel button.
	  /// </summary>
	  private void CancelButton_Click(object sender, EventArgs b)
	  {
		orderItem.Quantity = 0;
		grid.EndODCEditing(orderItem);
	  }

	  /// <summary>
	  /// This handler is wired to the KeyDown of all five controls, so Return acts like add and
	  /// Escape like cancel whichever control has focus.
	  /// </summary>
	  private void Control_KeyDown(object a, System.Windows.Forms.KeyEventArgs b)
	  {
		if (b.KeyCode == System.Windows.Forms.Keys.Return)
		{
		    int n;
		    if(int.TryParse(quantityTextBox.Text, out n) && orderItem.Quantity!=n)
		    {
			  orderItem.Quantity = n;
			  grid.EndODCEditing(orderItem);
		    }
		    else
		    {
			  orderItem.Quantity = 0;
			  grid.EndODCEditing(orderItem);
		    }
		}
		else if (b.KeyCode == System.Windows.Forms.Keys.Escape)
		{
		    orderItem.Quantity = 0;
		    grid.EndODCEditing(orderItem);
		}
	  }

	  private void QuantityTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	  {
		// Accept only numerics
		if(char.IsDigit(e.KeyChar))
		{
		    return;
		}
		// Accept the Backspace
		if(e.KeyChar == 8)
		{
		    return;
		}
		// Marking the event handled keeps every other character out of the box.
		e.Handled = true;
	  }


	  #endregion 

	  #region Miscellaneous

	  /// <summary>
	  /// The handlers dereference grid and orderItem, so this belongs after the editor stops taking
	  /// input.
	  /// </summary>
	  internal void ResetReferences()
	  {
		grid = null;
		cell = null;
		orderItem = null;
	  }

	  /// <summary>
	  /// The component container is disposed only on an explicit Dispose, and then the base class
	  /// releases the child controls.
	  /// </summary>
	  protected override void Dispose(bool a)
	  {
		if (a && (components != null))
		{
		    components.Dispose();
		}
		base.Dispose(a);
	  }
	  /// <summary>
	  /// Required method for Designer support - do not modify
	  /// the contents of this method with the code editor.
	  /// </summary>
	  private void InitializeComponent()
	  {

		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderQuantityEditor));
		this.upButton = new System.Windows.Forms.Button();
		this.quantityTextBox = new System.Windows.Forms.TextBox();
		this.downButton = new System.Windows.Forms.Button();
		this.addButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.SuspendLayout();

		// Up (increment)
		this.upButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.upButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.uEfjyDnp8I(57514))));
		this.upButton.Location = new System.Drawing.Point(72, 31);
		this.upButton.Name = StringTable.uEfjyDnp8I(57546);
		this.upButton.Size = new System.Drawing.Size(15, 10);
		this.upButton.TabIndex = 10;
		this.upButton.UseVisualStyleBackColor = true;
		this.upButton.Click += new System.EventHandler(this.UpButton_Click);
		this.upButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
		// Input Box
		this.quantityTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.quantityTextBox.Location = new System.Drawing.Point(3, 31);
		this.quantityTextBox.Multiline = true;
		this.quantityTextBox.Name = StringTable.uEfjyDnp8I(57298);
		this.quantityTextBox.Size = new System.Drawing.Size(55, 20);
		this.quantityTextBox.TabIndex = 1;
		this.quantityTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
		this.quantityTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.QuantityTextBox_KeyPress);
		// Down (decrement)
		this.downButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.downButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.uEfjyDnp8I(57454))));
		this.downButton.Location = new System.Drawing.Point(93, 31);
		this.downButton.Name = StringTable.uEfjyDnp8I(57490);
		this.downButton.Size = new System.Drawing.Size(15, 10);
		this.downButton.TabIndex = 11;
		this.downButton.UseVisualStyleBackColor = true;
		this.downButton.Click += new System.EventHandler(this.DownButton_Click);
		this.downButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
		// Add Button
		this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.uEfjyDnp8I(57402))));
		this.addButton.Location = new System.Drawing.Point(127, 18);
		this.addButton.Name = StringTable.uEfjyDnp8I(57434);
		this.addButton.Size = new System.Drawing.Size(25, 20);
		this.addButton.TabIndex = 12;
		this.addButton.UseVisualStyleBackColor = true;
		this.addButton.Click += new System.EventHandler(this.AddButton_Click);
		this.addButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
		// Cancel Button
		this.cancelButton.Location = new System.Drawing.Point(179, 18);
		this.cancelButton.Name = StringTable.uEfjyDnp8I(57368);
		this.cancelButton.Size = new System.Drawing.Size(25, 20);
		this.cancelButton.TabIndex = 13;
		this.cancelButton.Text = StringTable.uEfjyDnp8I(57396);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
		this.cancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
		// ODC_inputbox
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.addButton);
		this.Controls.Add(this.downButton);
		this.Controls.Add(this.quantityTextBox);
		this.Controls.Add(this.upButton);
		this.Name = StringTable.uEfjyDnp8I(98764);
		this.Size = new System.Drawing.Size(244, 65);
		this.ResumeLayout(false);
		this.PerformLayout();

		}
	  #endregion

    }
}
