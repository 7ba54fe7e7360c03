using System;
using System.Drawing;
using System.Windows.Forms;
 
namespace RalraVia.QualaVia
{
	// This form is responsible for allowing users to modify settings.
	public partial class JTDSParameters : Form
	{
		#region Display Scheme Events
		// This function switches the preview between the inside snapshot style and the regular style, depending on the selected color option.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void ApplyInsideSnapshotStyle(object a, EventArgs b)
		{
			// isLoading is true while the form fills its controls from saved data. Without this
			// guard, filling the controls would fire every handler and re-save each setting.
			if (isLoading)
			{
				return;
			}
			// If we are using the inside snapshot data, we need to set this to true to ensure we have inside snapshot demo data.
			if (colorComboBox.Text == "Inside Depth")
			{
				// The comparison is exact and case-sensitive. Any other combo text, including an
				// empty one, falls back to the regular style.
				grid.InsideSnapshotStyle = true;
			}
			else
			{
				grid.InsideSnapshotStyle = false;
			}
			
			// We also need to refresh the main chart's appearance.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function changes the scheme in the grid preview and changes the display types
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void ApplyDisplaySchemeSelection(object a, EventArgs b)
		{
			// The guard stops the scheme from being applied again while the combo box is being
			// filled.
			if (isLoading)
			{
				return;
			}
			// Call the function to change our display scheme and resave the preview window.
			grid.ChangeDisplayScheme(fontComboBox.Text);
			// The list is rebuilt after the change, because ChangeDisplayScheme may alter the
			// available schemes.
			RefreshSchemeList();
			// A new scheme can change the form's size, so it is moved back inside the screen
			// bounds.
			KeepFormOnScreen();
			
			// We also need to refresh the main chart's appearance.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function occurs when you want to overwrite an existing scheme.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void SaveSelectedScheme(object a, EventArgs b)
		{
			if (isLoading)
			{
				return;
			}
			// Before doing anything, warn the user that this will overwrite their existing scheme.
			DialogResult result = MessageBox.Show("This will overwrite the existing scheme. Continue?","Jigsaw Depth & Sales",MessageBoxButtons.OKCancel); 

			// Depending on the result...
			if (result == DialogResult.OK)
			{
				// Save the settings.
				if (grid.GridSchemes.ContainsKey(fontComboBox.Text))
				{
					// Overwrite only happens for a name already in GridSchemes. Typed names that
					// are not present are ignored silently, even after OK.
					grid.SaveScheme(fontComboBox.Text);
					// We also need to save to file.
					grid.JtPersistence.CurrentAppearance = grid.Data;
				}	
			}
		}
		
		// Function responsible for saving a scheme as a new scheme.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void SaveSchemeAsNew(object a, EventArgs b)
		{
			if (isLoading)
			{
				return;
			}
			
			// Anything other than "OK" from the dialog, such as a cancel, leaves all schemes
			// untouched.
			string result = "";
			result = JTSaveAsDialog.ShowScheme();
			// Depending on the result...
			if ( result == "OK" )
			{
				// The name is read from a static property on the dialog, so it holds whatever the
				// last ShowScheme set.
				string schemeName = JTSaveAsDialog.SchemeName;
				
				// Only the exact empty string is rejected. A name of spaces passes through this
				// check.
				if (schemeName == "")
				{
					MessageBox.Show("Invalid scheme name. Blank.","Jigsaw Depth & Sales",MessageBoxButtons.OK);
					return;
				}
				else if (grid.GridSchemes.ContainsKey(schemeName))
				{
					// Duplicate names are refused rather than overwritten. The overwrite path is
					// SaveSelectedScheme, which asks for confirmation.
					MessageBox.Show("Scheme name already exists.","Jigsaw Depth & Sales",MessageBoxButtons.OK);
					return;
				}
				else
				{
					// The combo box is refreshed only after the save succeeds, so the new name
					// appears in the list.
					grid.SaveSchemeAs(schemeName);
					
					// We also need to update the combo box
					RefreshSchemeList();
					
					// Update the current appearance of the chart.
					grid.JtPersistence.CurrentAppearance = grid.Data;
				}	
			}
		}
		
		// Function responsible for deleting a display scheme.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void DeleteSelectedScheme(object a, EventArgs b)
		{
			// Same loading guard as the other scheme handlers.
			if (isLoading)
			{
				return;
			}
			// Ask the user if they want to delete.
			if (MessageBox.Show("Are you sure you would like to delete the existing display scheme " + fontComboBox.Text + "?","Jigsaw Depth & Sales",MessageBoxButtons.YesNo) == DialogResult.No) 
				{
					// Only an explicit No cancels. Closing the box in any other way still deletes.
					return;
				}
			
			// Remove the display scheme.
			grid.DeleteDisplayScheme(fontComboBox.Text);
			
			// We also need to update the combo box
			RefreshSchemeList();
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// This function toggles the Reset On New Session option.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleResetNewSessionChanged(object a, EventArgs b)
		{
			// Loading guard: the checkbox is set from saved data when the form opens.
			if (isLoading)
			{
				return;
			}

			// We need to change our setting.
			grid.Data.ResetNewSession = boldCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// This function allows the user to toggle whether the histogram visual is justified.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleJustifyHistogramChanged(object a, EventArgs b)
		{
			// Loading guard; otherwise the volume visuals would be recalculated while the form
			// opens.
			if (isLoading)
			{
				return;
			}

			// Change the setting.
			if (clusterColumnRadio.Checked)
			{
				// The checkbox is active, so our histogram is now justified.
				grid.Data.JustifyHistogram = true;
			}
			else
			{
				// Opposite.
				grid.Data.JustifyHistogram = false;
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
			
			// We need to recalculate the histogram.
			grid.CalculateVolumeVisuals();
		}
		
		// This function allows the user to toggle the order book histograms on and off.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleOrderOverviewOrdersHistogramChanged(object a, EventArgs b)
		{
			// The recalculation runs only when the histogram is turned on. Turning it off just
			// stores the flag and saves.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.OrderOverviewOrdersHistogram = alarmRepeatCheck.Checked;
			
			// true is passed as on the other order book recalculations.
			if (alarmRepeatCheck.Checked)
			{
				// We need to recalculate the histogram.
				grid.CalculateOrderBookHistograms(true);	
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}	
		
		// This function allows the user to toggle the snapshot order book histogram on and off.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleOrderOverviewSnapshotHistogramChanged(object a, EventArgs b)
		{
			// Same pattern as the orders histogram: recalculate only when switched on.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.OrderOverviewSnapshotHistogram = filterNeutralCheck.Checked;
			
			// A single recalculation covers both order book histograms.
			if (filterNeutralCheck.Checked)
			{
				// We need to recalculate the histogram.
				grid.CalculateOrderBookHistograms(true);	
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to toggle whether the historgram is justified.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleJustifyOrderBookHistogramChanged(object a, EventArgs b)
		{
			// Unlike the show toggles, this recalculates in both states, because justification
			// changes the layout either way.
			if (isLoading)
			{
				return;
			}
	
			// Change the setting.
			if (displayRightRadio.Checked)
			{
				// The checkbox is active, so our histogram is now justified.
				grid.Data.JustifyOrderBookHistogram = true;
			}
			else
			{
				// Opposite.
				grid.Data.JustifyOrderBookHistogram = false;
			}
			
			// We need to recalculate the histogram.
			grid.CalculateOrderBookHistograms(true);

			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to adjust the transparency scale in real time.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleAskAlphaChanged(object a, EventArgs b)
		{
			// These alpha handlers have no isLoading guard. Setting the trackbars while the form
			// loads also rewrites the histogram colours and saves.
			grid.Data.AskAlpha = scaleTrackBar.Value;
			
			// Prepare the color for the histogram.
			Color color = WithAlpha(grid.Data.AskAlpha, grid.AskOrderHistogram);
			// The reset button's back colour works as a live swatch of the blended colour.
			scaleResetButton.BackColor = color;
			
			// Change the histogram to this color.
			grid.AskBidOrdersHistogram(color, false, color);
			
			// Save
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to adjust the transparency scale in real time.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleBidAlphaChanged(object a, EventArgs b)
		{
			grid.Data.BidAlpha = alarmSpeedTrackBar.Value;
			
			// Prepare the color for the histogram.
			Color color = WithAlpha(grid.Data.BidAlpha, grid.BidOrderHistogram);
			// The bid swatch uses the bid histogram colour with the bid alpha.
			alarmStopButton.BackColor = color;
			
			// Change the histogram to this color.
			grid.AskBidOrdersHistogram(color, true, color);
			
			// Save
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to adjust the transparency scale in real time.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleAddAlphaChanged(object a, EventArgs b)
		{
			grid.Data.AddAlpha = alarmVolumeTrackBar.Value;
			
			// Prepare the color for the histogram.
			Color color = WithAlpha(grid.Data.AddAlpha, grid.AddOrderHistogram);
			// Add and pull share AddOrdersHistogram; true selects the add side here.
			alarmHelpButton.BackColor = color;
			
			// Change the histogram to this color.
			grid.AddOrdersHistogram(color, true, color);
			
			// Save
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to adjust the transparency scale in real time.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandlePullAlphaChanged(object a, EventArgs b)
		{
			grid.Data.PullAlpha = alarmDelayTrackBar.Value;
			
			// Prepare the color for the histogram.
			Color color = WithAlpha(grid.Data.PullAlpha, grid.PullOrderHistogram);
			// false selects the pull side of AddOrdersHistogram.
			alarmPlayButton.BackColor = color;
			
			// Change the histogram to this color.
			grid.AddOrdersHistogram(color, false, color);
			
			// Save
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		#endregion
		
		#region Hotkey Events
		// This function assigns a hotkey to an action.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void EditShortcutKey(object a, EventArgs b)
		{
			// The action name comes from column 0 and the key from column 1. Only the first
			// selected row is used.
			if( shortcutList.SelectedItems.Count > 0 ) 
			{		
				// If there's already a key there, set it to PreviewKey so that we can preview it in the Keys form.
				displayName = shortcutList.SelectedItems[0].SubItems[1].Text;
				// windowTitle is the action key in ShortcutDictionary, and the dialog is primed
				// with it.
				windowTitle = shortcutList.SelectedItems[0].Text;
				// Set the preview key.
				JTKeyInputDialog.PreviewKey = windowTitle;
				
				// Show and record the result
				string result = JTKeyInputDialog.ShowKeys();
				
				// Depending on the result...
				if ( result == "OK" )
				{
					// The new key is checked against the existing shortcuts before anything
					// changes. A key already used by any action, including this one, is refused.
					displayName = JTKeyInputDialog.KeyInput;
					
					// Check to make sure that replacing the existing key is ok.
					if (!ShortcutExists(displayName))
					{
						// Replace.
						shortcutList.SelectedItems[0].SubItems[1].Text = displayName;		
						// Update the shortcut dictionary.
						grid.Data.ShortcutDictionary[windowTitle] = displayName;
						
						// Save settings
						grid.JtPersistence.CurrentAppearance = grid.Data;
					}
					else
					{
						// This key already exists! Cancel.
						MessageBox.Show("Sorry, this hotkey is already in use.","Jigsaw Depth & Sales",MessageBoxButtons.OK);
					}
					
				}
			}
			else
			{
				// Nothing is selected.
				MessageBox.Show("No Shortcut Selected\n\nSelect a within the depth and sales window by clicking on it and then update the shortcut key.","Jigsaw Depth & Sales",MessageBoxButtons.OK);
			}
			
		}
		
		// This function clears a hotkey to an action.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void ClearShortcutKey(object a, EventArgs b)
		{
			// Nothing is selected.
			if (shortcutList.SelectedItems.Count == 0)
			{
				// With nothing selected the clear happens silently, unlike edit, which shows a
				// message.
				return;
			}
			
			// Replace.
			displayName = shortcutList.SelectedItems[0].SubItems[1].Text = "";
			// windowTitle is the dictionary key; an action not yet in it gets a new entry.
			windowTitle = shortcutList.SelectedItems[0].Text;
			// Update the shortcut dictionary.
			grid.Data.ShortcutDictionary[windowTitle] = displayName;
			
			// Save settings
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		#endregion
		
		#region Trading Tab Events
		// Lets the user change the qty step to buy and sell.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleOrderQtyStepChanged(object a, EventArgs b)
		{
			// The loading guard stops the saved value from being written straight back while the
			// form fills.
			if (isLoading)
			{
				return;
			}

			// The NumericUpDown decimal is cast to int, dropping any fractional part.
			grid.Data.OrderQtyStep = (int)volumeUpDown.Value;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// Event responsible for enabling the sound browse and test buttons.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void EnableDependentControls(object a, EventArgs b)
		{
			// These are enabled once the dependent control changes and are never disabled again
			// here.
			soundBrowseButton.Enabled = true;
			soundTestButton.Enabled = true;
		}
		
		// This function changes the cancel outstanding orders button when we buy or sell.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleCancelOutstandingOrdersChanged(object a, EventArgs b)
		{
			// Same loading guard as the other trading options.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.CancelOutstandingOrders = filterEnabledCheck.Checked;
						
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		#endregion

		#region Appearance>Large Size Highlights Events
		// This function allows the user to enable or disable large bid orders highlighting.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleHighlightLargeBidsChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.HighlightLargeBids = filterInvertCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
			
			// Highlights are reset only while the bid depth histogram is off. While it is on, the
			// histogram handler owns the bid-side display.
			if (!footerEnabledCheck.Checked)
			{
				// true selects the bid side, matching the bid histogram handler and the large bid
				// size handler.
				grid.resetLargeQtyHighlight(true);
			}
		}
		
		// This function allows the user to toggle the bid depth histogram.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleBidDepthHistogramChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.BidDepthHistogram = footerEnabledCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
			
			// Show or hide the variable.
			grid.ChangeShowDepthHistogram(footerEnabledCheck.Checked, true);
			
			// A reset is needed only when the histogram goes off while bid highlighting is on.
			// Otherwise there is nothing to redraw on that side.
			if (!footerEnabledCheck.Checked && filterInvertCheck.Checked)
			{
				grid.resetLargeQtyHighlight(true);
			}
		}
		
		// This function allows the user to enable or disable large ask orders highlighting.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleHighlightLargeAsksChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.HighlightLargsAsks = filterBuyCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
			
			// Mirror of the bid case: reset only while the ask depth histogram is off.
			if (!footerLockedCheck.Checked)
			{
				// false selects the ask side.
				grid.resetLargeQtyHighlight(false);
			}
		}
		
		// This function allows the user to toggle the ask depth histogram.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleAskDepthHistogramChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.AskDepthHistogram = footerLockedCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
			
			// Show or hide the variable.
			grid.ChangeShowDepthHistogram(footerLockedCheck.Checked, false);
			
			// Mirror of the bid rule: the ask histogram was turned off while ask highlighting is
			// on.
			if (!footerLockedCheck.Checked && filterBuyCheck.Checked)
			{
				grid.resetLargeQtyHighlight(false);
			}
		}
		
		// This function allows the user to adjust the large bid qty.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleLargeBidSizeChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.LargeBidSize = (int)filterMinUpDown.Value;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
			
			// Changing the threshold always rebuilds the bid highlights, even with highlighting
			// off, so the stored sizes match the new limit.
			grid.resetLargeQtyHighlight(true);
		}
		
		// This function allows the user to adjust the large ask qty.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleLargeAskSizeChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.LargeAskSize = (int)filterMaxUpDown.Value;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
			
			// The ask threshold rebuilds only the ask side (false).
			grid.resetLargeQtyHighlight(false);
		}
		#endregion
		
		#region Appearance>Trade Strength Events
		// This function allows the user to enable keeping new positions on the active position strength meter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleResetNewPositionChanged(object a, EventArgs b)
		{
			// Loading guard; without it the exclusivity rule below would uncheck boxes while saved
			// values load.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ResetNewPosition = displayGridCheck.Checked;
			// Make sure that the other setting is unchecked.
			if (displayGridCheck.Checked && displayLabelsCheck.Checked)
			{
				// Unchecking active position raises its handler. Its inner block runs only when it
				// is checked, so this does not undo the option just set. ActivePositionOn is still
				// cleared directly so the saved data is consistent.
				displayLabelsCheck.Checked = false;
				
				// Turn off the Active Position Trader.
				grid.Data.ActivePositionOn = false;
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to enable ignoring orders that are already filled on the active position strength meter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleResetClearPositionChanged(object a, EventArgs b)
		{
			// Loading guard, as above.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ResetClearPosition = displayShadowCheck.Checked;
			// Make sure that the other setting is unchecked.
			if (displayShadowCheck.Checked && displayLabelsCheck.Checked)
			{
				// Same exclusivity rule as the new-position box: turning this on forces active
				// position off, never the other way round.
				displayLabelsCheck.Checked = false;
				
				// Turn off the Active Position Trader.
				grid.Data.ActivePositionOn = false;
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to toggle the active position mode of the trade strength meter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleActivePositionChanged(object a, EventArgs b)
		{
			// Loading guard; without it loading could reset the strength meter.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ActivePositionOn = displayLabelsCheck.Checked;
			// Make sure that the other setting is unchecked.
			if (displayLabelsCheck.Checked)
			{
				// Reset it all first.
				if (grid.StrengthMeter != null)
				{
					// Clearing the strength meter before the exclusive options are switched off
					// means the active-position mode always starts from zero. The null check
					// covers a grid whose meter has not been created yet.
					grid.StrengthMeter.ResetTradeStrength();	
				}
				
				// Turn off the other three.
				if (displayGridCheck.Checked)
				{
					// Setting Checked here raises that box's own changed handler. The handler only
					// writes false into its setting and saves, because active position is already
					// on, so nothing loops back here. The setting is also cleared directly, so it
					// holds even if that handler is detached.
					displayGridCheck.Checked = false;
					grid.Data.ResetNewPosition = false;
				}
				
				if (displayShadowCheck.Checked)
				{
					// Same as the grid box above: this raises the clear-position handler, which
					// only stores false. The setting is cleared here as well so the saved data
					// agrees with the box.
					displayShadowCheck.Checked = false;
					grid.Data.ResetClearPosition = false;
				}
				
				if (displayBorderCheck.Checked)
				{
					// Same as the two boxes above, for the new-session meter reset. After this
					// block active position is the only option left on among the four.
					displayBorderCheck.Checked = false;
					grid.Data.ResetMeterNewSession = false;
				}
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to enable resetting the trade strength meter on the new session
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleResetMeterNewSessionChanged(object a, EventArgs b)
		{
			// Loading guard, as above.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ResetMeterNewSession = displayBorderCheck.Checked;
			// Make sure that the other setting is unchecked.
			if (displayBorderCheck.Checked && displayLabelsCheck.Checked)
			{
				// Same exclusivity rule: turning on the meter reset for a new session forces
				// active position off.
				displayLabelsCheck.Checked = false;
				
				// Turn off the Active Position Trader.
				grid.Data.ActivePositionOn = false;
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This allows the user to toggle showing the active position strength meter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleStrengthMeterOnChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.StrengthMeterOn = displayBoldCheck.Checked;
			
			// Update the current look of the chart live.
			grid.ChangeMeterState();
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// This function allows the user to toggle showing the bidask strength meter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleBidAskMeterOnChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.BidAskMeterOn = displayAnimateCheck.Checked;
			
			// Update the current look of the chart live.
			grid.ChangeMeterState();
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// This function allows the user to adjust the real bidask meter levels.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleBidAskMeterLevelsChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
			
			// The level count is cast to int from the up-down value and only saved. No meter
			// refresh happens here.
			grid.Data.BidAskMeterLevels = (int)displayOpacityUpDown.Value;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to toggle showing the snapshot strength meter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleSnapshotMeterOnChanged(object a, EventArgs b)
		{
			// Change the setting.
			grid.Data.SnapshotMeterOn = displayAntialiasCheck.Checked;
			
			// Update the current look of the chart live.
			grid.ChangeMeterState();
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// This function allows the user to adjust the real snapshot meter levels.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleSnapshotMeterLevelsChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
			
			// As with the bid/ask levels, the value is only stored and saved.
			grid.Data.SnapshotMeterLevels = (int)displayWidthUpDown.Value;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		#endregion
		
		#region Appearance>Positions Events
		// This function allows the user to enable ignoring orders that are already filled on the position indicator.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleClearCurrentTradesNewPositionChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ClearCurrentTradesNewPosition = displayFooterCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}

		// This function allows the user to enable ignoring orders that are already filled on the account indicator.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleClearCurrentTradesAllWinChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ClearCurrentTradesNewPositionAllWin = displayHeaderCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}

		// This function allows the user to enable re-centering on the new position created
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleReCenterNewPositionChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ReCenterNewPosition = displayCompactCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to enable re-centering on the new position created
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleReCenterNewPositionAllWinChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
			
			// Update our setting.
			grid.Data.ReCenterNewPositionAllWin = displayFlashCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		#endregion
		
		// This function allows the user to enable or disable the smart mark clearing trades.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleResetSMClearCurrentTradesChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}

			// Change the setting.
			grid.Data.ResetSMClearCurrentTrades = displayScrollCheck.Checked;
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// This function allows the user to hide the account name and or the account ID.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleHideAccountNameChanged(object a, EventArgs b)
		{
			// Loading guard; without it the account label would be updated while loading.
			if (isLoading)
			{
				return;
			}

			// Change the setting.
			grid.Data.HideAccountName = displayTooltipCheck.Checked;
			
			// Update the account name on the account indicator immediately.
			tradingInterface.UpdateAccountName(displayTooltipCheck.Checked);
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// This function allows the user to change the amount of digits to hide of the account ID.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleHideAccountDigitsChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}

			// Change the setting.
			grid.Data.HideAccountDigits = (int)displayRowsUpDown.Value;
			
			// Update the account name on the account indicator immediately.
			tradingInterface.UpdateAccountName(grid.Data.HideAccountName);
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;	
		}
		
		// Function responsible for letting the user change the order book scaling for histograms.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleRelativeHistogramScalingChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
			
			// Change the setting.
			grid.Data.RelativeHistogramScalingVolume = (int)displayMarginUpDown.Value;
			
			// The rescale happens only while the orders histogram is shown. Otherwise the new
			// scale applies at its next recalculation.
			if (alarmRepeatCheck.Checked)
			{
				// Need to refresh the order book histogram.
				grid.CalculateOrderBookHistograms(true);
			}
			
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to toggle the volume histogram.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleVolumeHistogramChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}
	
			// Change the setting.
			grid.Data.VolumeHistogram = clusterEnabledCheck.Checked;
			
			// Recalculation happens only when the histogram is turned on.
			if (clusterEnabledCheck.Checked)
			{
				// We need to recalculate the volume visual template.
				grid.CalculateVolumeVisuals();	
			}

			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
		
		// This function allows the user to toggle the bid total visual column.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleBidTotalHistogramStateChanged(object a, EventArgs b)
		{
			// Any exception from the recalculation or save is swallowed, so the checkbox state can
			// differ from what was saved.
			try
			{
				if (isLoading)
				{
					return;
				}
		
				// Change the setting.
				grid.Data.BidTotalHistogramState = footerAutoCheck.Checked;
				
				// Recalculation happens only when the column is turned on.
				if (footerAutoCheck.Checked)
				{
					// We need to recalculate the volume visual template.
					grid.CalculateVolumeVisuals();	
				}
	
				// Update the current appearance of the chart.
				grid.JtPersistence.CurrentAppearance = grid.Data;
			}
			catch (Exception){}
		}
		
		// This function allows the user to toggle the ask total visual column.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleAskTotalHistogramStateChanged(object a, EventArgs b)
		{
			// Exceptions here are swallowed, as in the bid total handler.
			try
			{
				if (isLoading)
				{
					return;
				}
		
				// Change the setting.
				grid.Data.AskTotalHistogramState = footerPrintCheck.Checked;
				
				if (footerPrintCheck.Checked)
				{
					// We need to recalculate the volume visual template.
					grid.CalculateVolumeVisuals();	
				}
	
				// Update the current appearance of the chart.
				grid.JtPersistence.CurrentAppearance = grid.Data;
			}
			catch (Exception){}
		}
		
		// This function allows the user to toggle the bid current visual column.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleBidCurrentHistogramStateChanged(object a, EventArgs b)
		{
			// Exceptions here are swallowed, as in the total handlers.
			try
			{
				if (isLoading)
				{
					return;
				}
		
				// Change the setting.
				grid.Data.BidCurrentHistogramState = footerDrawCheck.Checked;
				
				if (footerDrawCheck.Checked)
				{
					// We need to recalculate the volume visual template.
					grid.CalculateVolumeVisuals();	
				}
	
				// Update the current appearance of the chart.
				grid.JtPersistence.CurrentAppearance = grid.Data;
			}
			catch (Exception){}
		}
		
		// This function allows the user to toggle the ask current visual column.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandleAskCurrentHistogramStateChanged(object a, EventArgs b)
		{
			// Exceptions here are swallowed, as in the other column handlers.
			try
			{
				if (isLoading)
				{
					return;
				}
		
				// Change the setting.
				grid.Data.AskCurrentHistogramState = footerGridCheck.Checked;
				
				if (footerGridCheck.Checked)
				{
					// We need to recalculate the volume visual template.
					grid.CalculateVolumeVisuals();	
				}
	
				// Update the current appearance of the chart.
				grid.JtPersistence.CurrentAppearance = grid.Data;
			}
			catch (Exception){}
		}
		
		// This function allows the user to toggle the point of control visual column.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void HandlePointOfControlChanged(object a, EventArgs b)
		{
			// Loading guard.
			if (isLoading)
			{
				return;
			}

			// Change the setting.
			grid.Data.PointOfControl = centerVisibleCheck.Checked;
			
			// Recalculation happens only when the point of control is turned on.
			if (centerVisibleCheck.Checked)
			{
				// We need to recalculate the volume visual template.
				grid.CalculateVolumeVisuals();	
			}
	
			// Update the current appearance of the chart.
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}
	}
}
