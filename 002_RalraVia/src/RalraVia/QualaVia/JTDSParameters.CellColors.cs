/*
 * Event handlers on the JTDSParameters settings form that let the user restyle the grid. Each
 * handler opens the shared font or color dialog. On OK it shows the choice in a button's BackColor
 * (as a swatch) and in a label's text (via ColorToName), applies it to the grid through the
 * matching Change or histogram method, and then assigns grid.Data to
 * grid.JtPersistence.CurrentAppearance. The colorDialog and fontDialog fields are shared by all
 * handlers, so each call starts from whatever the previous one left in them. Most color handlers
 * do nothing when the pick equals the grid's current color; the font handler and the four
 * order-histogram handlers do not compare.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
namespace RalraVia.QualaVia
{
public partial class JTDSParameters : System.Windows.Forms.Form
{
	/// <summary>
	/// Unlike the color handlers, this one seeds its dialog with the grid's current font and
	/// applies the result without comparing it to the old font. Pressing OK on an unchanged font
	/// therefore still reapplies it and rewrites persistence.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnFontClick(object sender, EventArgs e)
	{
		// Seeding makes the dialog open on the font the grid is using, not on whatever fontDialog
		// held from an earlier call.
		fontDialog.Font = grid.DisplayFont;
		DialogResult dialogResult = fontDialog.ShowDialog();
		// Cancelling or closing the dialog leaves the grid, the label and persistence untouched.
		if (dialogResult == DialogResult.OK)
		{
			Font font = fontDialog.Font;
			// The label joins name, size and style with the same table string. For example, a 9.75
			// pt bold Arial gives Arial, separator, 9.75, separator, Bold. The float size is
			// turned into text with the current culture, so the decimal mark can differ between
			// machines.
			fontLabel.Text = string.Format(font.Name + StringTable.StringTable.uEfjyDnp8I(56240) + font.Size + StringTable.StringTable.uEfjyDnp8I(56240) + font.Style);
			grid.ChangeFont(font);
			// Runs after ChangeFont, so it works from the grid with the new font already applied.
			KeepFormOnScreen();
			// Assigned after the grid change, so the stored appearance is grid.Data as it stands
			// once the new font is in place.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Grid line color. exportClearButton acts as the swatch and exportStatusLabel shows the
	/// color's name.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnGridLineColorClick(object sender, EventArgs e)
	{
		// The && short-circuits: the dialog always opens first, and the comparison runs only after
		// OK. Color equality also weighs whether a color is named or known, so picking the same
		// ARGB value under a different identity still counts as a change. The dialog is not seeded
		// with the grid's color, so it opens on the last color picked in any handler.
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.GridLineColor != colorDialog.Color)
		{
			exportClearButton.BackColor = colorDialog.Color;
			exportStatusLabel.Text = ColorToName(colorDialog.Color);
			// The swatch and label are updated before the grid. The persistence line comes last so
			// it captures the changed state.
			grid.ChangeGridLineColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Center line color. exportOpenButton is the swatch and exportTypeLabel shows the name. A pick
	/// equal to the current color is ignored.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnCenterLineColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.CenterLineColor != colorDialog.Color)
		{
			exportOpenButton.BackColor = colorDialog.Color;
			exportTypeLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeCenterLineColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Alert foreground color, shown on gridLineButton and timeLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAlertForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AlertFore != colorDialog.Color)
		{
			gridLineButton.BackColor = colorDialog.Color;
			timeLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAlertForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Alert background color, shown on scaleApplyButton and zoomLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAlertBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AlertBack != colorDialog.Color)
		{
			scaleApplyButton.BackColor = colorDialog.Color;
			zoomLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAlertBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Add-orders histogram color. There is no equality check, so every OK reapplies the color and
	/// rewrites persistence even if nothing changed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAddOrdersColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK)
		{
			// WithAlpha combines the pick with the stored AddAlpha. The swatch and label show this
			// combined color, not the raw pick.
			Color color = WithAlpha(grid.Data.AddAlpha, colorDialog.Color);
			alarmHelpButton.BackColor = color;
			alarmDirectionLabel.Text = ColorToName(color);
			// The grid receives both the combined color and the raw dialog color.
			// AddOrdersHistogram is shared with the pull handler, which passes false where this
			// handler passes true.
			grid.AddOrdersHistogram(color, true, colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask-orders histogram color. It follows the same steps as the add handler but uses AskAlpha
	/// and the shared AskBidOrdersHistogram method.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskOrdersColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK)
		{
			Color color = WithAlpha(grid.Data.AskAlpha, colorDialog.Color);
			scaleResetButton.BackColor = color;
			scaleLabel.Text = ColorToName(color);
			// false selects the ask side here; the bid handler calls the same method with true.
			grid.AskBidOrdersHistogram(color, false, colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid-orders histogram color, combined with BidAlpha. It has no equality check, like the other
	/// histogram handlers.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidOrdersColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK)
		{
			Color color = WithAlpha(grid.Data.BidAlpha, colorDialog.Color);
			alarmStopButton.BackColor = color;
			alarmSpeedLabel.Text = ColorToName(color);
			// true selects the bid side of the method the ask handler also uses.
			grid.AskBidOrdersHistogram(color, true, colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Pull-orders histogram color, combined with PullAlpha and shown on alarmPlayButton and
	/// alarmOffsetLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnPullOrdersColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK)
		{
			Color color = WithAlpha(grid.Data.PullAlpha, colorDialog.Color);
			alarmPlayButton.BackColor = color;
			alarmOffsetLabel.Text = ColorToName(color);
			// false selects pull within the method the add handler calls with true.
			grid.AddOrdersHistogram(color, false, colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Order-data background color, shown on imbalanceTestButton and imbalanceThresholdLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnOrderDataBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.OrderDataBack != colorDialog.Color)
		{
			imbalanceTestButton.BackColor = colorDialog.Color;
			imbalanceThresholdLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeOrderDataBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid total foreground color, shown on layoutLoadButton and layoutPositionLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidTotalForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidTotalFore != colorDialog.Color)
		{
			layoutLoadButton.BackColor = colorDialog.Color;
			layoutPositionLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidTotalForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid total background color, shown on layoutSaveButton and layoutWidthLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidTotalBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidTotalBack != colorDialog.Color)
		{
			layoutSaveButton.BackColor = colorDialog.Color;
			layoutWidthLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidTotalBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask total foreground color, shown on deltaResetButton and deltaSizeLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskTotalForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskTotalFore != colorDialog.Color)
		{
			deltaResetButton.BackColor = colorDialog.Color;
			deltaSizeLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskTotalForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask total background color, shown on deltaButton and askTotalBackColorLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskTotalBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskTotalBack != colorDialog.Color)
		{
			deltaButton.BackColor = colorDialog.Color;
			askTotalBackColorLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskTotalBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid snapshot foreground color, shown on miscResetButton and miscTitleLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidSnapshotForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidSnapshotFore != colorDialog.Color)
		{
			miscResetButton.BackColor = colorDialog.Color;
			miscTitleLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidSnapshotForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid depth background color, shown on pricesButton and pricesDecimalsLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidDepthBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidDepthBack != colorDialog.Color)
		{
			pricesButton.BackColor = colorDialog.Color;
			pricesDecimalsLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidDepthBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid current foreground color, shown on volumeResetButton and volumeMinLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidCurrentForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidCurrentFore != colorDialog.Color)
		{
			volumeResetButton.BackColor = colorDialog.Color;
			volumeMinLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidCurrentForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask current foreground color, shown on tradesResetButton and tradesSizeLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskCurrentForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskCurrentFore != colorDialog.Color)
		{
			tradesResetButton.BackColor = colorDialog.Color;
			tradesSizeLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskCurrentForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask depth background color, shown on bookButton and bookDepthLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskDepthBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskDepthBack != colorDialog.Color)
		{
			bookButton.BackColor = colorDialog.Color;
			bookDepthLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskDepthBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask snapshot foreground color, shown on footprintResetButton and footprintSizeLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskSnapshotForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskSnapshotFore != colorDialog.Color)
		{
			footprintResetButton.BackColor = colorDialog.Color;
			footprintSizeLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskSnapshotForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid snapshot background color, shown on miscButton and miscInfoLabel. It is kept separate
	/// from the inside background handled next.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidSnapshotBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidSnapshotBack != colorDialog.Color)
		{
			miscButton.BackColor = colorDialog.Color;
			miscInfoLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidSnapshotBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid snapshot inside background color, shown on miscOpenButton and miscStateLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidSnapshotInsideBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidSnapshotInsideBack != colorDialog.Color)
		{
			miscOpenButton.BackColor = colorDialog.Color;
			miscStateLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidSnapshotInsideBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask snapshot background color, shown on footprintButton and footprintDepthLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskSnapshotBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskSnapshotBack != colorDialog.Color)
		{
			footprintButton.BackColor = colorDialog.Color;
			footprintDepthLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskSnapshotBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask snapshot inside background color, shown on footprintApplyButton and footprintColorLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskSnapshotInsideBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskSnapshotInsideBack != colorDialog.Color)
		{
			footprintApplyButton.BackColor = colorDialog.Color;
			footprintColorLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskSnapshotInsideBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid current background color, shown on volumeButton and bidCurrentBackColorLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidCurrentBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidCurrentBack != colorDialog.Color)
		{
			volumeButton.BackColor = colorDialog.Color;
			bidCurrentBackColorLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidCurrentBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask current background color, shown on tradesButton and tradesCountLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskCurrentBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskCurrentBack != colorDialog.Color)
		{
			tradesButton.BackColor = colorDialog.Color;
			tradesCountLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskCurrentBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid current inside background color, shown on volumeApplyButton and volumeColorLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidCurrentInsideBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidCurrentInsideBack != colorDialog.Color)
		{
			volumeApplyButton.BackColor = colorDialog.Color;
			volumeColorLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidCurrentInsideBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid current highlight color. No Change method is called; the grid property and the grid.Data
	/// entry are set directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidCurrentHighlightClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidCurrentHighlight != colorDialog.Color)
		{
			volumeCopyButton.BackColor = colorDialog.Color;
			volumeStatusLabel.Text = ColorToName(colorDialog.Color);
			// Both assignments are needed. Setting only the property would leave grid.Data, which
			// is stored on the next line, holding the old color.
			grid.BidCurrentHighlight = colorDialog.Color;
			// Updates the highlight entry inside grid.Data, so the persistence assignment that
			// follows carries the new color.
			grid.Data.BidCurrentHighlight.SetColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask current inside background color, shown on tradesApplyButton and tradesColorLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskCurrentInsideBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskCurrentInsideBack != colorDialog.Color)
		{
			tradesApplyButton.BackColor = colorDialog.Color;
			tradesColorLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskCurrentInsideBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask current highlight color, handled like the bid highlight: it sets the grid property and
	/// the grid.Data entry by hand instead of calling a Change method.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskCurrentHighlightClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskCurrentHighlight != colorDialog.Color)
		{
			tradesCopyButton.BackColor = colorDialog.Color;
			tradesStatusLabel.Text = ColorToName(colorDialog.Color);
			// Without the following SetColor, the grid would draw the new color while persistence
			// kept the old one.
			grid.AskCurrentHighlight = colorDialog.Color;
			grid.Data.AskCurrentHighlight.SetColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid depth foreground color, shown on pricesResetButton and pricesFormatLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidDepthForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidDepthFore != colorDialog.Color)
		{
			pricesResetButton.BackColor = colorDialog.Color;
			pricesFormatLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidDepthForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask depth foreground color, shown on bookResetButton and bookSizeLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskDepthForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskDepthFore != colorDialog.Color)
		{
			bookResetButton.BackColor = colorDialog.Color;
			bookSizeLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskDepthForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Bid depth total foreground color, shown on pricesApplyButton and bidDepthTotalColorLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnBidDepthTotalForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.BidDepthTotalFore != colorDialog.Color)
		{
			pricesApplyButton.BackColor = colorDialog.Color;
			bidDepthTotalColorLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeBidDepthTotalForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Ask depth total foreground color, shown on bookApplyButton and bookStatusLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnAskDepthTotalForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.AskDepthTotalFore != colorDialog.Color)
		{
			bookApplyButton.BackColor = colorDialog.Color;
			bookStatusLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeAskDepthTotalForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Traded price foreground color, shown on hotkeyBrowseButton and hotkeyNoteLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnTradedPriceForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.TradedPriceFore != colorDialog.Color)
		{
			hotkeyBrowseButton.BackColor = colorDialog.Color;
			hotkeyNoteLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeTradedPriceForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Traded price background color, shown on hotkeyExportButton and hotkeyPrefixLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnTradedPriceBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.TradedPriceBack != colorDialog.Color)
		{
			hotkeyExportButton.BackColor = colorDialog.Color;
			hotkeyPrefixLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeTradedPriceBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Non-traded price foreground color, shown on hotkeyImportButton and hotkeyExportLabel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnNonTradedPriceForeColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.NonTradedPriceFore != colorDialog.Color)
		{
			hotkeyImportButton.BackColor = colorDialog.Color;
			hotkeyExportLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeNonTradedPriceForeColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
	/// <summary>
	/// Non-traded price background color, shown on hotkeyRestoreButton and hotkeyListLabel. Like
	/// the other compared handlers, it ignores a pick equal to the current color.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnNonTradedPriceBackColorClick(object sender, EventArgs e)
	{
		if (colorDialog.ShowDialog() == DialogResult.OK && grid.NonTradedPriceBack != colorDialog.Color)
		{
			hotkeyRestoreButton.BackColor = colorDialog.Color;
			hotkeyListLabel.Text = ColorToName(colorDialog.Color);
			grid.ChangeNonTradedPriceBackColor(colorDialog.Color);
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
}
}
