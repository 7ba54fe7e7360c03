/*
 * Holds a font as plain family, size and style values so it can be serialized and copied, and
 * rebuilds a Font on demand. StoreFont captures those three values from a Font, and GetFont
 * constructs a new Font from them.
 */
namespace RalraVia.QualaVia
{
    using System;
    using System.Drawing;

    [Serializable]
    public class JTSerializableFont : ICloneable
    {
        private string FontFamily;
        private float FontSize;
        private System.Drawing.FontStyle FontStyle;

        public JTSerializableFont()
        {
        }

        public JTSerializableFont(string family, float size, System.Drawing.FontStyle style)
        {
            this.fontFamily = family;
            this.fontSize = size;
            this.fontStyle = style;
        }

        public System.Drawing.Font GetFont()
        {
            // Each call creates a new Font, and the caller owns it and must dispose it. This
            // constructor measures the size in points.
            return new System.Drawing.Font(this.fontFamily, this.fontSize, this.fontStyle);
        }

        public void StoreFont(System.Drawing.Font f)
        {
            this.fontFamily = f.FontFamily.Name;
            // Only the size number is kept, not its unit. A font measured as 16 pixels is
            // therefore rebuilt by GetFont as 16 points.
            this.fontSize = f.Size;
            this.fontStyle = f.Style;
        }

        public RalraVia.QualaVia.JTSerializableFont Clone()
        {
            // The copy is shallow, but every field is a string or a value type, so the clone
            // shares no mutable state with the original.
            return (RalraVia.QualaVia.JTSerializableFont) base.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public string fontFamily
        {
            get
            {
                return this.FontFamily;
            }
            set
            {
                this.FontFamily = value;
            }
        }

        public float fontSize
        {
            get
            {
                return this.FontSize;
            }
            set
            {
                this.FontSize = value;
            }
        }

        public System.Drawing.FontStyle fontStyle
        {
            get
            {
                return this.FontStyle;
            }
            set
            {
                this.FontStyle = value;
            }
        }
    }
}
