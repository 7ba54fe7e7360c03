/*
 * Overlays a borderless white-on-black text box on a grid cell for in-place editing, styled with
 * the grid's font and filled with the cell's contents; Return and Escape both copy the text back
 * to the cell and then call the grid's EndAlertEditing.
 */
using System.Windows.Forms;
using System.Drawing;
using RalraVia.QualaVia;

namespace InlineEditing
{
    internal class CellEditor : System.Windows.Forms.TextBox
    {
        JTGrid parentGrid;
        JTCell parentCell;
        public CellEditor(JTGrid g, JTCell c)
        {
            this.parentGrid = null;
            this.parentCell = null;
            this.parentGrid = g;
            this.parentCell = c;
            this.Font = parentGrid.DisplayFont;
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.BorderStyle = BorderStyle.None;
            this.Text = parentCell.Contents;
            this.HideSelection = true;
            this.Bounds = GetScrolledBounds(parentCell.Coordinates);
            this.Visible = true;
            this.KeyDown += OnEditorKeyDown;
        }

        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                CommitEdit();
            }
        }

        private void CommitEdit()
        {
            parentCell.Contents = this.Text;
            parentGrid.EndAlertEditing();
        }

        private Rectangle GetScrolledBounds(Rectangle originalCoord)
        {
            int offsetY = originalCoord.Y;
            // Subtracting the negated offset adds it: a cell at Y 100 with YAxisOffset 20 is
            // placed at Y 120, while X, width and height are kept.
            offsetY -= parentGrid.YAxisOffset * -1;

            return new Rectangle(originalCoord.X, offsetY, originalCoord.Width, originalCoord.Height);
        }
    }
}
