/*
 * Event handlers for a settings form's meter options. Color and font pickers apply the user's
 * choice to the button and label, pass it to `consolidator`, and then store `consolidator.Data` in
 * `persistence.Settings`. Checkbox, radio and numeric handlers write one field of
 * `consolidator.Data` and store it the same way. Those handlers skip all of this while `isLoading`
 * is set, so values the form fills in itself are not written back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.ReconstructedTapeV5
{
	public partial class JTRTSettings : Form
	{
		private void OnArrayColor1Click(object a, System.EventArgs b)
		{
			// Only an OK result changes anything; cancelling leaves the button, label and stored
			// settings as they were.
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				arrayColor1Button.BackColor = colorDialog.Color;
				arrayColor1Label.Text = ColorToName(colorDialog.Color);
				// The three array color handlers differ only in the flag and number they pass:
				// (false, 7), (true, 8) and (false, 8).
				consolidator.SetArrayColors(false, 7, colorDialog.Color);
				// Storing runs after the consolidator update, so the saved settings include the
				// new color.
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnArrayColor2Click(object a, System.EventArgs b)
		{
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				arrayColor2Button.BackColor = colorDialog.Color;
				arrayColor2Label.Text = ColorToName(colorDialog.Color);
				consolidator.SetArrayColors(true, 8, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnArrayColor3Click(object a, System.EventArgs b)
		{
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				arrayColor3Button.BackColor = colorDialog.Color;
				arrayColor3Label.Text = ColorToName(colorDialog.Color);
				consolidator.SetArrayColors(false, 8, colorDialog.Color);
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnStrengthColor1Click(object a, System.EventArgs b)
		{
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				strengthColor1Button.BackColor = colorDialog.Color;
				strengthColor1Label.Text = ColorToName(colorDialog.Color);
				// The three strength color handlers pass slots 0, 1 and 2, one for each button.
				consolidator.ChangeStrengthMeterColors(colorDialog.Color, 0);
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnStrengthColor2Click(object a, System.EventArgs b)
		{
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				strengthColor2Button.BackColor = colorDialog.Color;
				strengthColor2Label.Text = ColorToName(colorDialog.Color);
				consolidator.ChangeStrengthMeterColors(colorDialog.Color, 1);
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnStrengthColor3Click(object a, System.EventArgs b)
		{
			if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				strengthColor3Button.BackColor = colorDialog.Color;
				strengthColor3Label.Text = ColorToName(colorDialog.Color);
				consolidator.ChangeStrengthMeterColors(colorDialog.Color, 2);
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnFontClick(object a, System.EventArgs b)
		{
			if (fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The label shows the font name, a separator taken from the string table, and the
				// point size.
				fontLabel.Text = string.Format(string.Concat(fontDialog.Font.Name, StringTable.StringTable.uEfjyDnp8I(56240), fontDialog.Font.Size), new object[0]);
				// The whole `Font` object is passed on, not just the name and size shown in the
				// label.
				consolidator.ChangeStrengthMeterFont(fontDialog.Font);
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnResetMeterCheckedChanged(object A, System.EventArgs A_2)
		{
			// The `isLoading` check keeps the form's own setting of the checkbox state from being
			// saved as a user change.
			if (!isLoading)
			{
				consolidator.Data.ResetMeterNewSession = resetMeterCheckBox.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnPlaceholderClick(object A, System.EventArgs A_2)
		{
		}

		private void OnStrengthMeterCheckedChanged(object A, System.EventArgs A_2)
		{
			if (!isLoading)
			{
				consolidator.Data.StrengthMeterOn = strengthMeterCheck.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnShortTermPowerMeterCheckedChanged(object A, System.EventArgs A_2)
		{
			if (!isLoading)
			{
				consolidator.Data.ShortTermTurnPowerMeterOn = shortTermPowerMeterCheckBox.Checked;
				persistence.Settings = consolidator.Data;
				// The trade-mode radios and the seconds input are enabled only while the
				// short-term meter is on. During loading this method returns early, so it does not
				// set their enabled state then.
				shortTermAllTradesRadio.Enabled = shortTermPowerMeterCheckBox.Checked;
				shortTermOtherTradesRadio.Enabled = shortTermPowerMeterCheckBox.Checked;
				shortTermSecondsInput.Enabled = shortTermPowerMeterCheckBox.Checked;
			}
		}

		private void OnShortTermShowAllTradeChanged(object A, System.EventArgs A_2)
		{
			if (!isLoading)
			{
				consolidator.Data.ShortTermTurnPowerMeterShowAllTrade = shortTermAllTradesRadio.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnShortTermSecondChanged(object A, System.EventArgs A_2)
		{
			if (!isLoading)
			{
				// The cast to `int` drops any fractional part of the `decimal` value, for example
				// 2.7 becomes 2.
				consolidator.Data.ShortTermTurnPowerMeterSecond = (int)shortTermSecondsInput.Value;
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnLongTermPowerMeterCheckedChanged(object A, System.EventArgs A_2)
		{
			if (!isLoading)
			{
				consolidator.Data.LongTermTurnPowerMeterOn = longTermPowerMeterCheckBox.Checked;
				persistence.Settings = consolidator.Data;
				// Mirrors the short-term handler: the long-term sub-controls follow this checkbox,
				// except while loading.
				longTermAllTradesRadio.Enabled = longTermPowerMeterCheckBox.Checked;
				longTermOtherTradesRadio.Enabled = longTermPowerMeterCheckBox.Checked;
				longTermSecondsInput.Enabled = longTermPowerMeterCheckBox.Checked;
			}
		}

		private void OnLongTermShowAllTradeChanged(object A, System.EventArgs A_2)
		{
			if (!isLoading)
			{
				consolidator.Data.LongTermTurnPowerMeterShowAllTrade = longTermAllTradesRadio.Checked;
				persistence.Settings = consolidator.Data;
			}
		}

		private void OnLongTermSecondChanged(object A, System.EventArgs A_2)
		{
			if (!isLoading)
			{
				// Truncated to `int` the same way as the short-term seconds value.
				consolidator.Data.LongTermTurnPowerMeterSecond = (int)longTermSecondsInput.Value;
				persistence.Settings = consolidator.Data;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose; `components` can be null
			// if none were created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}

}
