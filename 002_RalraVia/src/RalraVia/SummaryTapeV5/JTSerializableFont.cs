/*
 * Keeps a font's family name, size and style as plain fields so the font can be serialized, and
 * builds a System.Drawing.Font from them when asked. StoreFont captures an existing Font, GetFont
 * recreates one, and Clone copies the three values.
 */
using System;
using System.Collections.Concurrent;

namespace RalraVia.SummaryTapeV5
{
    #region Serializable Font Class
    //================================================Serializable Font Class=====================================================
    //For font serialization
    [Serializable]
    public class JTSerializableFont : ICloneable
    {
        /// <summary>
        /// These three backing fields are the whole stored state; the public properties read and
        /// write them with no checks.
        /// </summary>
        private string fontFamily_;
        private float fontSize_;
        private System.Drawing.FontStyle fontStyle_;

        public string fontFamily
        {
            get
            {
                return this.fontFamily_;
            }
            set
            {
                fontFamily_ = value;
            }
        }

        public float fontSize
        {
            get
            {
                return this.fontSize_;
            }
            set
            {
                fontSize_ = value;
            }
        }

        public System.Drawing.FontStyle fontStyle
        {
            get
            {
                return this.fontStyle_;
            }
            set
            {
                fontStyle_ = value;
            }
        }

        public JTSerializableFont()
        {
        }

        public JTSerializableFont(string family, float size, System.Drawing.FontStyle style)
        {
            fontFamily = family;
            fontSize = size;
            fontStyle = style;
        }

        public void StoreFont(System.Drawing.Font f)
        {
            // Only the family name is kept, so GetFont must find the family again by that name.
            fontFamily = f.FontFamily.Name;
            fontSize = f.Size;
            fontStyle = f.Style;
        }

        public System.Drawing.Font GetFont()
        {
             // Each call builds a new Font, which is disposable and belongs to the caller.
             return new System.Drawing.Font(fontFamily, fontSize, fontStyle);
        }

        public JTSerializableFont Clone()
        {
            // The fields are value types and an immutable string, so the shallow copy does not
            // depend on the source.
            return (JTSerializableFont)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    #endregion
}
