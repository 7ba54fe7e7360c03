using System;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
	//-----------------------------------------------------------------------------
	//  class OptionsForm
	//-----------------------------------------------------------------------------
	/// <summary>
	/// Implements DorvoLor's Options form derived from WinForms.
	/// </summary>
	public partial class OptionsForm : Form
	{
		UserOptions m_options;

		/// <summary>
		/// Constructor based on Form class. Initialise the options form.
		/// </summary>
		/// <param name="options">Options class <see cref="UserOptions"/></param>
		public OptionsForm(UserOptions options) 
		{
			InitializeComponent();
			m_options = options;
		}

		static readonly SimpleLogger logger=new SimpleLogger();

		private void OptionsForm_Load(object sender, EventArgs e)
		{
			try
			{
				// A null options object leaves the grid empty instead of failing on load.
				if (m_options != null)
				{
					// The property grid edits the passed object in place, so changes reach the
					// caller's UserOptions without copying back.
					propertyGrid.SelectedObject = m_options;
				}
			}
			catch (Exception ex)
			{ 
				logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
			}
		}

		/// <summary>
		/// Dispose of resources. <see cref="System.Windows.Forms.Form.Dispose"/>
		/// </summary>
		/// <param name="disposing">True to dispose of managed and unmanaged resources</param>
		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer created components that need disposing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
