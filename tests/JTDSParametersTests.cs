/*
 * Drives the ladder's settings dialog through its controls and checks that the changes reach the
 * grid and the host. OpenSettings opens a ladder on a new Host, launches the dialog from the grid
 * and takes it from the grid's depthParameters field. Dispose, which xUnit calls after each test,
 * closes the ladder and with it the dialog. A click that opens a modal window is preceded by
 * OnModal, whose timer answers that window from inside the window's own message loop.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalraVia.QualaVia;
using Xunit;
using static QualaViaTests;

public class JTDSParametersTests : IDisposable
{
    /// <summary>
    /// Set by OpenSettings; xUnit builds a new instance of the class for each test, so each test
    /// has its own ladder.
    /// </summary>
    JTDepthAndSales ladder;

    // Opens a ladder and its settings dialog the way the toolbar's settings button does.
    JTDSParameters OpenSettings(Host host, out JTGrid grid)
    {
        ladder = Open(host);
        grid = (JTGrid)Get(ladder, "jtGrid");
        grid.LaunchSettingsWindow();
        // The dialog loads the grid's settings as it shows.
        Application.DoEvents();
        return (JTDSParameters)Get(grid, "depthParameters");
    }

    // Closing the ladder closes its settings dialog too.
    public void Dispose() { ladder.Dispose(); modalTimer?.Dispose(); }

    /// <summary>
    /// Reads one of the dialog's private control fields by name.
    /// </summary>
    static T Control<T>(JTDSParameters dialog, string name) { return (T)Get(dialog, name); }

    // Acts on the next modal window (a colour, scheme-name, key or message dialog) once it shows.
    // A modal window still open two seconds later (a message the test did not expect) is
    // cancelled, so the test fails instead of hanging.
    static Timer modalTimer;

    /// <summary>
    /// A WinForms timer ticks on the UI thread even while a modal dialog runs its own loop, so the
    /// handler can act on the dialog a click opened. The first visible modal form found gets act.
    /// After that, each tick that still finds a modal form counts; past 100 ticks at 20 ms, two
    /// seconds, the form is cancelled.
    /// </summary>
    static void OnModal(Action<Form> act)
    {
        // modalTimer keeps only the latest timer for Dispose; act stays pending until a modal form
        // appears.
        var timer = modalTimer = new Timer { Interval = 20 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms)
                if (form.Modal && form.Visible && !form.InvokeRequired)
                {
                    // act is cleared before it is called, so neither a window the answer opens nor
                    // a tick during the answer is handled by it again.
                    if (act != null) { Action<Form> answer = act; act = null; answer(form); }
                    else if (++ticks > 100) { timer.Stop(); form.DialogResult = DialogResult.Cancel; }
                    return;
                }
            // Once act has run, a tick that finds no modal form stops the timer.
            if (act == null) timer.Stop();
        };
        timer.Start();
    }

    // Raises a button's Click, also for a button on a tab that is not in front.
    static void Click(Control button) { Call(button, "OnClick", EventArgs.Empty); }
    /// <summary>
    /// Searches the form's controls at every depth and clicks the first one with that name.
    /// </summary>
    static void Click(Form form, string button) { Click(form.Controls.Find(button, true)[0]); }

    [Fact]
    public void OpensWithTheGridsSettings()
    {
        var host = new Host();
        JTGrid grid;
        JTDSParameters dialog = OpenSettings(host, out grid);
        // The controls must show the grid's values: the current scheme and the scheme names, the
        // depth, the grid line colour, column 7's visibility and one entry per shortcut.
        Assert.Equal("Default", Control<ComboBox>(dialog, "fontComboBox").Text);
        Assert.Equal(grid.GridSchemes.Count, Control<ComboBox>(dialog, "fontComboBox").Items.Count);
        Assert.Equal(grid.Data.MarketDepth, (int)Control<NumericUpDown>(dialog, "columnsUpDown").Value);
        Assert.Equal(grid.Data.GridLineColor.GetColor().ToArgb(), Control<Button>(dialog, "exportClearButton").BackColor.ToArgb());
        Assert.Equal(grid.Data.ColumnPositions[7] != 0, Control<CheckBox>(dialog, "column7CheckBox").Checked);
        Assert.Equal(grid.Data.ShortcutDictionary.Count, Control<ListView>(dialog, "shortcutList").Items.Count);
    }

    [Fact]
    public void ColourAndColumnChangesReachTheGridAndAreSaved()
    {
        var host = new Host();
        JTGrid grid;
        JTDSParameters dialog = OpenSettings(host, out grid);
        // The colour dialog's Color is set before the click, so its OK returns red, which is then
        // expected on the grid, the label and the host's saved appearance.
        Control<ColorDialog>(dialog, "colorDialog").Color = Color.Red;
        OnModal(form => form.DialogResult = DialogResult.OK);
        Click(Control<Button>(dialog, "exportClearButton"));
        Assert.Equal(Color.Red.ToArgb(), grid.Data.GridLineColor.GetColor().ToArgb());
        Assert.Equal("Red", Control<Label>(dialog, "exportStatusLabel").Text);
        Assert.Equal(Color.Red.ToArgb(), host.CurrentAppearance.GridLineColor.GetColor().ToArgb());

        // Unchecking a column writes 0 as its position in the host's appearance; checking it again
        // gives the grid a nonzero position.
        Control<CheckBox>(dialog, "column3CheckBox").Checked = false;
        Assert.Equal(0, host.CurrentAppearance.ColumnPositions[3]);
        Control<CheckBox>(dialog, "column3CheckBox").Checked = true;
        Assert.NotEqual(0, grid.Data.ColumnPositions[3]);

        // A disarmed ladder stays disarmed when its order column is hidden and shown again.
        License(ladder);
        // Two level-one events give the ladder prices, then EnableDisableTrades disarms it before
        // column 2 is hidden and shown again.
        ladder.OnLevelOne(StringTable.Get(57668), DateTime.Now, 100.25, 12);
        ladder.OnLevelOne(StringTable.Get(57658), DateTime.Now, 100.5, 10);
        grid.EnableDisableTrades();
        Control<CheckBox>(dialog, "column2CheckBox").Checked = false;
        Control<CheckBox>(dialog, "column2CheckBox").Checked = true;
        // A click at 100.0 would send an order if the ladder had been rearmed, so host.Order
        // staying null shows it was not.
        QualaViaTests.Click(grid, 100.0, 5);
        Assert.Null(host.Order);
    }

    [Fact]
    public void SchemesAreSavedAsSwitchedAndDeleted()
    {
        JTGrid grid;
        JTDSParameters dialog = OpenSettings(new Host(), out grid);
        var schemes = Control<ComboBox>(dialog, "fontComboBox");
        // A switch keeps the one strength meter open.
        grid.LaunchStrengthMeter();
        // Schemes are kept in the settings file, so each run saves a new name.
        string mine = "Mine " + Guid.NewGuid().ToString("N");
        // Save as asks for the name in a dialog with tbSchemeName and btnOK; saving also switches
        // the grid to the new scheme, and the strength meter opened above must still be the only
        // one for this grid.
        OnModal(form => { form.Controls.Find("tbSchemeName", true)[0].Text = mine; Click(form, "btnOK"); });
        Click(dialog, "saveAsButton");
        Assert.True(grid.GridSchemes.ContainsKey(mine));
        Assert.Equal(mine, grid.DisplaySchemeName);
        Assert.Contains(mine, schemes.Items.Cast<string>());
        Assert.Single(Application.OpenForms.OfType<JTStrengthMeter>(), meter => Get(meter, "_controllerWindow") == grid);

        // Picking Default in the combo box switches the grid at once.
        schemes.SelectedItem = "Default";
        Assert.Equal("Default", grid.DisplaySchemeName);

        schemes.SelectedItem = mine;
        // Removal asks for confirmation, answered Yes, and the grid falls back to Default.
        OnModal(form => form.DialogResult = DialogResult.Yes);
        Click(Control<Button>(dialog, "removeButton"));
        Assert.False(grid.GridSchemes.ContainsKey(mine));
        Assert.Equal("Default", grid.DisplaySchemeName);
        Assert.DoesNotContain(mine, schemes.Items.Cast<string>());
        dialog.Close();
    }

    [Fact]
    public void AShortcutSetInTheDialogRunsOnTheGrid()
    {
        JTGrid grid;
        JTDSParameters dialog = OpenSettings(new Host(), out grid);
        // Tab 4 holds the shortcut list.
        Control<TabControl>(dialog, "mainTabs").SelectedIndex = 4;
        ListView list = Control<ListView>(dialog, "shortcutList");
        foreach (ListViewItem item in list.Items)
            item.Selected = item.Text == "Disable/Enable trading";
        // The key dialog gets Ctrl and T as two separate key downs, the second without modifiers,
        // yet records "Ctrl T", so it carries the held Ctrl over from the first press; btnOkay
        // closes it.
        OnModal(form =>
        {
            Call(form, "OnKeyDown", new KeyEventArgs(Keys.ControlKey));
            Call(form, "OnKeyDown", new KeyEventArgs(Keys.T));
            Click(form, "btnOkay");
        });
        // Double-clicking the list opens the key dialog for the selected item.
        Call(list, "OnDoubleClick", EventArgs.Empty);
        Assert.Equal("Ctrl T", grid.Data.ShortcutDictionary["Disable/Enable trading"]);

        var armButton = (ToolStripButton)Get(grid, "armButton");
        bool armed = armButton.Checked;
        // The grid takes the keys the same way; the shortcut flips the arm button from whatever
        // state it was in.
        Call(grid, "OnKeyDown", new KeyEventArgs(Keys.ControlKey));
        Call(grid, "OnKeyDown", new KeyEventArgs(Keys.T));
        Call(grid, "OnKeyUp", new KeyEventArgs(Keys.T));
        Assert.NotEqual(armed, armButton.Checked);
        dialog.Close();
    }
}
