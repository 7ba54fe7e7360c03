/*
 * Wraps a colour as a serializable ARGB integer plus a name, so it can be stored and cloned
 * without holding a Color itself. GetColor and SetColor convert to and from Color through the
 * integer only.
 */
namespace RalraVia.QualaVia
{
    using System;
    using System.Drawing;

    [Serializable]
    public class JTSerializableColor : ICloneable
    {
        public string colorName;
        private int ARGB;

        public JTSerializableColor()
        {
        }

	public JTSerializableColor(Color name)
	{
            this.colorARGB = name.ToArgb();
            // The name is filled only here; SetColor changes the ARGB value and leaves the name as
            // it was.
            this.colorName = name.Name;
	}

	public Color GetColor()
	{
            // The result is rebuilt from the integer alone, so a named colour such as Red comes
            // back equal in ARGB but not as a named Color.
            return Color.FromArgb(this.colorARGB);
	}

	public void SetColor(Color color)
	{
            this.colorARGB = color.ToArgb();
	}

        public RalraVia.QualaVia.JTSerializableColor Clone()
        {
            return (RalraVia.QualaVia.JTSerializableColor) base.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public int colorARGB
        {
            get
            {
                return this.ARGB;
            }
            set
            {
                this.ARGB = value;
            }
        }
    }
}
