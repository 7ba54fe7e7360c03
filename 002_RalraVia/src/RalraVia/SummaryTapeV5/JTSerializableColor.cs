/*
 * Keeps a System.Drawing.Color in serializable form as an ARGB integer plus a name string, and
 * rebuilds a Color from the ARGB value alone.
 */
using System;
using System.Collections.Concurrent;

namespace RalraVia.SummaryTapeV5
{
    [Serializable]
    public class JTSerializableColor : ICloneable
    {


        public string colorName;
        public int colorARGB {
            get;
            set;
        }

        public JTSerializableColor() { }
        
        public JTSerializableColor(System.Drawing.Color name)
        {
            // ToArgb packs alpha, red, green and blue into one int; GetColor reads back only this
            // value, not colorName.
            this.colorARGB = name.ToArgb();
            this.colorName = name.Name;
        }

        public System.Drawing.Color GetColor()
        {
            return System.Drawing.Color.FromArgb(this.colorARGB);
        }

        public void SetColor(System.Drawing.Color color)
        {
            // Only the ARGB value changes here; colorName keeps its earlier text.
            this.colorARGB = color.ToArgb();
        }

        public JTSerializableColor Clone()
        {
            // The only fields are an int and an immutable string, so this shallow copy shares
            // nothing that can change.
            return (JTSerializableColor)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


    }
}
