namespace DorvoLor.Lib
{
	partial class OptionsForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PropertyGrid propertyGrid;

		private void InitializeComponent()
		{
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid.Name = StringLookup.kx(1776942316);
			this.propertyGrid.Size = new System.Drawing.Size(284, 262);
			this.propertyGrid.TabIndex = 0;
			// 
			// OptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Controls.Add(this.propertyGrid);
			this.Name = StringLookup.kx(1776942210);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = StringLookup.kx(1776937753);
			this.Load += new System.EventHandler(this.OptionsForm_Load);
			this.ResumeLayout(false);
		}
	}
}
