/*
 * Shows a fixed-size, topmost, centered window with a caption and a message above one button; the
 * button, Enter or Escape closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PromptDialogs;

internal partial class PromptDialog : System.Windows.Forms.Form
{
	private IContainer components;

	private Button button;

	private Label label;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool e)
	{
		// Owned components are released only on an explicit dispose, not during finalization.
		if (e && components != null)
		{
			components.Dispose();
		}
		base.Dispose(e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		button = new Button();
		label = new Label();
		SuspendLayout();
		button.DialogResult = DialogResult.Cancel;
		button.Font = new Font(ResourceText.Messages.FEQ3rZNWi(9572), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		button.Location = new Point(157, 98);
		button.Name = ResourceText.Messages.FEQ3rZNWi(9590);
		button.Size = new Size(75, 34);
		button.TabIndex = 0;
		button.Text = ResourceText.Messages.FEQ3rZNWi(9610);
		button.UseVisualStyleBackColor = true;
		button.Click += new EventHandler(OnButtonClick);
		label.Font = new Font(ResourceText.Messages.FEQ3rZNWi(9626), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		label.Location = new Point(19, 21);
		label.Name = ResourceText.Messages.FEQ3rZNWi(9644);
		label.Size = new Size(357, 74);
		label.TabIndex = 1;
		label.Text = ResourceText.Messages.FEQ3rZNWi(9664);
		AcceptButton = button;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = button;
		ClientSize = new Size(388, 143);
		Controls.Add(label);
		Controls.Add(button);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = ResourceText.Messages.FEQ3rZNWi(9680);
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = ResourceText.Messages.FEQ3rZNWi(9724);
		TopMost = true;
		ResumeLayout(false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal PromptDialog(string e, string o)
	{
		ComponentStartup.Hooks.eb();
		bct80ok4GPFMfCv9HnR(this);
		InitializeComponent();
		// Runs after InitializeComponent so the caller's caption and message replace the defaults
		// it sets.
		Text = e;
		label.Text = o;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnButtonClick(object e, EventArgs o)
	{
		// Closing leaves DialogResult as Cancel.
		Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static PromptDialog()
	{
		EmbeddedResources.EmbeddedAssemblyResolver.EnsureInitialized();
	}
}
