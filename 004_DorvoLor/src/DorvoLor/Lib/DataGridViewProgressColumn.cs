/*
 * Draws each cell's number as a filled bar with its formatted text centred on top. The column is
 * built with a DataGridViewProgressCell as its cell template. At paint time each cell reads the
 * bar colour from its owning column, so the colour is kept only on the column and Clone has to
 * carry it over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// A grid column whose cells draw their value (0 to 100) as a bar in ProgressBarColor.
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewColumn
    {
        public DataGridViewProgressColumn()
            : base(new DataGridViewProgressCell())
        {
        }

        /// <summary>
        /// The colour of the bars.
        /// </summary>
        public Color ProgressBarColor { get; set; } = Color.SteelBlue;

        public override object Clone()
        {
            // base.Clone builds a fresh column, so ProgressBarColor would fall back to SteelBlue
            // without the copy below.
            var column = (DataGridViewProgressColumn)base.Clone();
            column.ProgressBarColor = ProgressBarColor;
            return column;
        }
    }

    /// <summary>
    /// The cell of a DataGridViewProgressColumn.
    /// </summary>
    public class DataGridViewProgressCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base draws the background, borders and selection but no text; the text is drawn
            // once, after the bar.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            double percent;
            // Null or non-numeric values, such as "abc", leave only the plain background.
            if (value == null || !double.TryParse(Convert.ToString(value), out percent))
                return;
            // Clamps to 0–100, so 150 draws as 100 and -5 as 0.
            percent = Math.Max(0, Math.Min(100, percent));
            var column = (DataGridViewProgressColumn)OwningColumn;
            // Leaves a 2-pixel margin on each side: a 104-pixel cell at 50 gives (104 - 4) * 50 /
            // 100 = 50 pixels.
            int width = (int)((cellBounds.Width - 4) * percent / 100);
            using (var brush = new SolidBrush(column.ProgressBarColor))
                graphics.FillRectangle(brush, cellBounds.X + 2, cellBounds.Y + 2, width, cellBounds.Height - 5);
            // Drawn after the bar so the text stays readable on top of it.
            TextRenderer.DrawText(graphics, Convert.ToString(formattedValue), cellStyle.Font, cellBounds, cellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
