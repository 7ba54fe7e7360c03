/*
 * Manages a settings form's keyboard shortcuts and column checkboxes for one depth grid. Keys
 * pressed while the form has focus are turned into display names and appended to footerText in
 * press order. The first key released trims that text and looks it up among the values of
 * grid.Data.ShortcutDictionary. The matching entry's key is an action name, which a switch sends
 * to the grid, the trading interface or JTGridTracker for every grid. Column checkbox handlers
 * switch grid columns on or off unless isLoading is set. Most handlers then store grid.Data in
 * grid.JtPersistence.CurrentAppearance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
	public partial class JTDSParameters : Form
	{	  	
		#region private methods
		/// <summary>
		/// Rebuilds the shortcut list view from the dictionary, one row per entry, with the action
		/// name in the first column and its key text in the second.
		/// </summary>
		private void PopulateShortcuts()
		{
			// Clearing first stops rows from repeating when the list is rebuilt.
			shortcutList.Items.Clear();		
			
			foreach (KeyValuePair<string, string> keyPair in grid.Data.ShortcutDictionary)
			{
				ListViewItem shortcutKeysListViewItem = new ListViewItem(new string[] {keyPair.Key, keyPair.Value});	
		    	shortcutList.Items.Add(shortcutKeysListViewItem);
			}
		}
		
		/// <summary>
		/// Reports whether any action is already bound to the given key text, so the same
		/// combination can be checked before it is reused.
		/// </summary>
		private bool ShortcutExists(string functionName)
		{
			bool exists = false;
			
			foreach (KeyValuePair<string, string> keyPair in grid.Data.ShortcutDictionary)
			{
				// An empty string never counts as bound, even when some entry has an empty value.
				if (keyPair.Value == functionName && functionName != "")
				{
					exists = true;
					break;
				}						
			}
			
			return exists;
		}
		
		/// <summary>
		/// Gives the display name of one key, which OnKeyDown joins into combination text such as
		/// "Ctrl Shift A". Matching later is exact string equality, so these names must stay the
		/// same as the ones stored in the shortcut dictionary.
		/// </summary>
		private string GetKeyName(Keys key)
		{
			string parsedKey = "";
			
			// Alt, Ctrl and Shift each match both the modifier flag and the key code. Pressing
			// Ctrl on its own arrives as Keys.ControlKey, which still gives "Ctrl".
			if (key == Keys.Alt || key == Keys.Menu)
		  	{
				parsedKey = "Alt";
			}
			else if (key == Keys.Control || key == Keys.ControlKey)
		  	{
				parsedKey = "Ctrl";
			}
			else if (key == Keys.Shift || key == Keys.ShiftKey)
		  	{
				parsedKey = "Shift";
			}
			else if (key == Keys.Capital || key == Keys.Capital)
		  	{
				parsedKey = "CapsLock";
			}
			else if (key == Keys.Tab)
		  	{
				parsedKey = "Tab";
			}
			else if (key == Keys.Escape)
		  	{
				parsedKey = "Esc";
			}
			else if (key == Keys.Home)
		  	{
				parsedKey = "Home";
			}
			else if (key == Keys.End)
		  	{
				parsedKey = "End";
			}
			else if (key == Keys.Delete)
		  	{
				parsedKey = "Delete";
			}
			else if (key == Keys.Prior)
		  	{
				parsedKey = "Page up";
			}
			else if (key == Keys.Next || key == Keys.Next)
		  	{
				parsedKey = "Page down";
			}
			else if (key == Keys.Insert)
		  	{
				parsedKey = "Insert";
			}
			else if (key == Keys.Return || key == Keys.Return)
		  	{
				parsedKey = "Return";
			}
			else if (key == Keys.NumLock)
		  	{
				parsedKey = "NumLock";
			}
			else if (key == Keys.Scroll)
		  	{
				parsedKey = "Scroll";
			}
			else if (key == Keys.Add)
		  	{
				parsedKey = "Num +";
			}
			else if (key == Keys.Subtract)
		  	{
				parsedKey = "Num -";
			}
			else if (key == Keys.Pause)
		  	{
				parsedKey = "Pause";
			}
			else if (key == Keys.Space)
		  	{
				parsedKey = "Space";
			}
			else if (key == Keys.Oemtilde)
		  	{
				parsedKey = "~";
			}
			else if (key == Keys.Multiply)
		  	{
				parsedKey = "*";
			}
			else if (key == Keys.Left)
		  	{
				parsedKey = "Left arrow";
			}
			else if (key == Keys.Right)
		  	{
				parsedKey = "Right arrow";
			}
			else if (key == Keys.Up)
		  	{
				parsedKey = "Up arrow";
			}
			else if (key == Keys.Down)
		  	{
				parsedKey = "Down arrow";
			}
			else if (key == Keys.Decimal)
		  	{
				parsedKey = "Num .";
			}
			else if (key == Keys.NumPad0)
		  	{
				parsedKey = "Num 0";
			}
			else if (key == Keys.NumPad1)
		  	{
				parsedKey = "Num 1";
			}
			else if (key == Keys.NumPad2)
		  	{
				parsedKey = "Num 2";
			}
			else if (key == Keys.NumPad3)
		  	{
				parsedKey = "Num 3";
			}
			else if (key == Keys.NumPad4)
		  	{
				parsedKey = "Num 4";
			}
			else if (key == Keys.NumPad5)
		  	{
				parsedKey = "Num 5";
			}
			else if (key == Keys.NumPad6)
		  	{
				parsedKey = "Num 6";
			}
			else if (key == Keys.NumPad7)
		  	{
				parsedKey = "Num 7";
			}
			else if (key == Keys.NumPad8)
		  	{
				parsedKey = "Num 8";
			}
			else if (key == Keys.NumPad9)
		  	{
				parsedKey = "Num 9";
			}
			else if (key == Keys.Back)
		  	{
				parsedKey = "Back space";
			}
			else if (key == Keys.D0)
		  	{
				parsedKey = "0";
			}
			else if (key == Keys.D1)
		  	{
				parsedKey = "1";
			}
			else if (key == Keys.D2)
		  	{
				parsedKey = "2";
			}
			else if (key == Keys.D3)
		  	{
				parsedKey = "3";
			}
			else if (key == Keys.D4)
		  	{
				parsedKey = "4";
			}
			else if (key == Keys.D5)
		  	{
				parsedKey = "5";
			}
			else if (key == Keys.D6)
		  	{
				parsedKey = "6";
			}
			else if (key == Keys.D7)
		  	{
				parsedKey = "7";
			}
			else if (key == Keys.D8)
		  	{
				parsedKey = "8";
			}
			else if (key == Keys.D9)
		  	{
				parsedKey = "9";
			}
			else
		  	{
				// Any key not listed falls back to its enum name. For example, Keys.A gives "A"
				// and Keys.F5 gives "F5".
				parsedKey = key.ToString();
			}
			
			return parsedKey;
		}
		
		/// <summary>
		/// Runs the action bound to a combination string. The dictionary is searched by value, and
		/// the first entry whose value matches gives the action name.
		/// </summary>
		private void ExecuteShortcut(string functionName)
		{
			string tempKey = "";
			// First find the key name from the function
			
			foreach (KeyValuePair<string, string> keyPair in grid.Data.ShortcutDictionary)
			{
				if (keyPair.Value == functionName)
				{
					tempKey = keyPair.Key;
					break;
				}						
			}
			
			// Now if the key name has beeen found, execute function
			
			if (tempKey != "")
			{
				switch (tempKey)
				{
					// Cases that name a single depth grid act on this form's grid. The "all grids"
					// cases go through the static JTGridTracker.
					case "Auto center depth grid":
						grid.AutoCenter();
						break;	
						
					case "Auto center all grids":
						JTGridTracker.AutoCenterAll();
						break;						
						
					case "Clear depth grid":
						grid.ClearTotalColumns(false);
						break;	
					
					case "Clear all grids":
						JTGridTracker.ClearAll();
						break;							
					
					case "Clear depth grid (Ask)":
						grid.ClearTotalTradesUpDown(true);
						break;	 
					
					case "Clear all grids (Ask)":
						JTGridTracker.ClearTotalTradesUp();
						break;  
					
					case "Clear depth grid (Bid)":
						grid.ClearTotalTradesUpDown(false);
						break;	 
					
					case "Clear all grids (Bid)":
						JTGridTracker.ClearTotalTradesDown();
						break;    
					
					case "Clear depth grid both":
						grid.ClearTotalColumns(true);
						break;	 
					
					case "Clear all grids both":
						JTGridTracker.ClearAllAll();
						break;							
					
					case "Clear depth grid temp totals (both)":
						grid.ClearTempTotals(true);
						break;	 
					
					case "Clear all grids temp totals (Ask)":
						JTGridTracker.ClearUpAll();
						break;						
					
					case "Clear depth grid temp totals (Bid)":
						grid.ClearTempTotals(false);
						break;	 
					
					case "Clear all grids temp totals (Bid)":
						JTGridTracker.ClearDownAll();
						break;						
					
					case "Clear depth grid alerts":
						grid.ClearAlerts();
						break;
						
					case "Clear alerts all grids":
						JTGridTracker.ClearAllAlerts();
						break;	
						
					case "Enable or disable trading":
						grid.EnableDisableTrades();	
						break;
						
					case "Launch depth grid settings window":
						grid.LaunchSettingsWindow();
						break;
						
					case "Launch trading window":
						grid.LaunchTradingWindow();
						break;
						
					case "Toggle buttons on depth grid":
						tradingInterface.ToggleButton();	
						break;	
						
					case "Toggle strength meter":
						grid.LaunchStrengthMeter();
						break;	
						
					case "Toggle buttons on strength meter":
						// The strength meter may not exist, so the null check avoids calling into
						// a meter that was never created.
						if (grid.StrengthMeter != null)
						{
							grid.StrengthMeter.ToggleButton();
						}
						break;	
						

					case "Reset strength meter":
						// Resetting also needs the meter to be switched on in the grid data.
						if (grid.StrengthMeter != null && grid.Data.StrengthMeterOn)
						{
							grid.StrengthMeter.ResetTradeStrength();
						}
						break;
						
					case "Qty 1":
						tradingInterface.QuantityOneButton();
						break;	
						
					case "Qty 2":
						tradingInterface.QuantityTwoButton();	
						break;	
						
					case "Qty 3":
						tradingInterface.QuantityThreeButton();	
						break;	
						
					case "Qty 4":
						tradingInterface.QuantityFourButton();	
						break;	
						
					case "Qty 5":
						tradingInterface.QuantityFiveButton();	
						break;	
						
					case "Sell 2p":
						tradingInterface.S2pButton(false);	
						break;	
						
					case "Buy 2p":
						tradingInterface.L2pButton(false);	
						break;	
						
					case "Flatten & reverse":
						tradingInterface.OcoButton();
						break;					
						
					case "Buy market":
						tradingInterface.BuyMarketButton();	
						break;	
						
					case "Sell market":
						tradingInterface.SellMarketButton();	
						break;	
						
					case "Buy ask":
						tradingInterface.LiftOfferButton();	
						break;	
						
					case "Sell bid":
						tradingInterface.HitBidButton();	
						break;	
						
					case "Buy bid":
						tradingInterface.JoinBidButton();	
						break;	
						
					case "Sell ask":
						tradingInterface.JoinOfferButton();	
						break;
						
					case "Flatten":
						tradingInterface.FlattenButton();	
						break;	
						
					case "Cancel":
						tradingInterface.CancelAllButton();	
						break;							
						
					case "Page up":
						grid.PageUp();	
						break;	
						
					case "Page down":
						grid.PageDown();	
						break;		
						
					case "Clear volume profile":
						grid.ClearVolumeProfile();	
						break;	
						
					case "Clear all volume profiles":
						JTGridTracker.ClearAllVolumeProfiles();	
						break;	
				}
			}	
		}
		
		/// <summary>
		/// Keeps the red, green and blue parts of the color and replaces its alpha. Color.FromArgb
		/// throws ArgumentException if correctionFactor is outside 0–255.
		/// </summary>
		private System.Drawing.Color WithAlpha(int correctionFactor, System.Drawing.Color color) 
        {
        	return System.Drawing.Color.FromArgb(correctionFactor, color.R, color.G, color.B);
		}
		#endregion
		
		#region Form behaviours                     
		/// <summary>
		/// Marks the parameter window as closed, stores the current data and clears grid.Settings.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{ 
        	grid.Data.ParameterWindowState = false;
			grid.JtPersistence.CurrentAppearance = grid.Data;
			grid.Settings = null;
        }
       
   		private void OnFormLoad(object sender, EventArgs e)
		{
			// The form is placed on screen before its controls are filled from the settings.
			KeepFormOnScreen();
			LoadSettings();
			
			grid.Data.ParameterWindowState = true;
   			if (!grid.Data.AlwaysOnTop)
			{
	        	TopMost = true;
			}
    	}
   		
   		/// <summary>
   		/// Page Up and Page Down scroll the grid straight away and are never added to a
   		/// combination. Every other key is added to footerText.
   		/// </summary>
   		private void OnKeyDown(object sender, KeyEventArgs keyEvent)
		{
			if (keyEvent.KeyCode == Keys.Prior)
    		{
        		grid.PageUp();
            }
        	else if (keyEvent.KeyCode == Keys.Next)
    		{
        		grid.PageDown();
			}
			else
			{
				if (keyEvent.KeyCode == Keys.Escape)
				{
		  			// Escape also cancels any order or drag move in progress. It then goes on to
		  			// be recorded as "Esc" like any other key.
		  			grid.CancelOrderMoving();
		  			grid.CancelDragMoving();
		  		}				
        		
		  		// isDirty is set only while OnKeyUp runs a shortcut, so key presses that arrive
		  		// during that run are dropped.
		  		if (isDirty)
		  		{
		  			return;
				}
				
		  		// A held key repeats KeyDown with the same code, so comparing with lastKey adds
		  		// each key only once. For example, holding Ctrl and then pressing S gives "Ctrl S
		  		// " and not "Ctrl Ctrl Ctrl S ".
		  		if (keyEvent.KeyCode != lastKey)
		  		{
		  			footerText = footerText + GetKeyName(keyEvent.KeyCode) + " ";
			  		lastKey = keyEvent.KeyCode;
				}
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
			}
		}
		
   		/// <summary>
   		/// Fires on the first key released. For example, with Ctrl, Shift and A pressed in that
   		/// order, footerText is "Ctrl Shift A " and is trimmed to "Ctrl Shift A" before the lookup.
   		/// Releasing Ctrl and Shift afterwards finds footerText empty and runs nothing.
   		/// </summary>
   		private void OnKeyUp(object sender, KeyEventArgs keyEvent)
		{			
			isDirty = true;
			
			if (footerText != "")
			{
				footerText = footerText.TrimEnd();
				ExecuteShortcut(footerText);
			}			
			
			// The reset lets the next combination start fresh. Clearing lastKey lets the same key
			// start a new combination.
			footerText = "";
			lastKey = Keys.None;
			isDirty = false;
			
			grid.JtPersistence.CurrentAppearance = grid.Data;
		}						
   			
		/// <summary>
		/// Resizes the form to fit the tab being selected. For example, tab 2 sets the height to
		/// 900, and tab 0 or any index not listed gets 358.
		/// </summary>
		private void OnTabSelecting(object sender, TabControlCancelEventArgs e)
		{		
			if (e.TabPageIndex == 2)
			{
		  		this.Height = 900;
		  	}
		  	else if (e.TabPageIndex == 1)
		  	{
		  		this.Height = 410;
		  	}
		  	else if (e.TabPageIndex == 3)
		  	{
		  		this.Height = 335;
		  	}
		  	else if (e.TabPageIndex == 4)
		  	{
		  		this.Height = 299;
		  	}
		  	else
		  	{
		  		this.Height = 358;
		  	}
		}		
		#endregion
		
		#region Window events
		/// <summary>
		/// When isLoading is set, the checkbox change is ignored, so no column changes and nothing
		/// is saved. The same rule holds in every column handler below.
		/// </summary>
		void OnColumn0CheckedChanged(object sender, EventArgs e)
		{			
		  	if (isLoading)
			{
			}
		  	else
			{
				if (column0CheckBox.Checked)
				{
					grid.SwitchColumnOn(0);			
			    }
				else
				{
					grid.SwitchColumnOff(0);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}
		
		/// <summary>
		/// Works the same way as the handler for column 0, but for column 3.
		/// </summary>
		void OnColumn3CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				if (column3CheckBox.Checked)
				{
					grid.SwitchColumnOn(3);			
			    }
				else
				{
					grid.SwitchColumnOff(3);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}
		
		void OnColumn4CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				if (column4CheckBox.Checked)
				{
					grid.SwitchColumnOn(4);			
			    }
				else
				{
					grid.SwitchColumnOff(4);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}	
		
		void OnColumn6CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				// This checkbox controls column 6.
				if (jPml5oomnI.Checked)
				{
					grid.SwitchColumnOn(6);			
			    }
				else
				{
					grid.SwitchColumnOff(6);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}
		
		void OnColumn7CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				if (column7CheckBox.Checked)
				{
					grid.SwitchColumnOn(7);			
			    }
				else
				{
					grid.SwitchColumnOff(7);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}
		
		void OnColumn9CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				if (column9CheckBox.Checked)
				{
					grid.SwitchColumnOn(9);			
			    }
				else
				{
					grid.SwitchColumnOff(9);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}	
		
		void OnColumn10CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				if (column10CheckBox.Checked)
				{
					grid.SwitchColumnOn(10);			
			    }
				else
				{
					grid.SwitchColumnOff(10);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}
		
		void OnColumn11CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				if (column11CheckBox.Checked)
				{
					grid.SwitchColumnOn(11);			
			    }
				else
				{
					grid.SwitchColumnOff(11);	
			    }
				
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}
		
		void OnColumn2CheckedChanged(object sender, EventArgs e)
		{
			if (isLoading)
			{
			}
		  	else
			{
				if (column2CheckBox.Checked)
				{
					// Turning column 2 on also rebuilds the ODC column after the switch.
					grid.SwitchColumnOn(2);
					grid.BuildODCColumn();
			    }
				else
				{
					grid.SwitchColumnOff(2);
			    }
				
				// The armed button is refreshed whether column 2 was turned on or off.
				grid.SetArmedButton();
				grid.JtPersistence.CurrentAppearance = grid.Data;
		  	}
		}		
		#endregion
	}
}
