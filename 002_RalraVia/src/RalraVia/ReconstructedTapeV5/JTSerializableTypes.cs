/*
 * Stores System.Drawing colors and fonts as plain, publicly settable values so they can be
 * serialized as user settings and turned back into drawing objects. A color is kept as one packed
 * ARGB integer plus its name, and a font as its family name, size and style. Clone on either type
 * gives a memberwise copy, which is a full copy here because every field is a value type or a
 * string.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Management;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using Font = System.Drawing.Font;
using MessageBox       = global::System.Windows.Forms.MessageBox;
using MessageBoxButtons= global::System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon   = global::System.Windows.Forms.MessageBoxIcon;
using DialogResult     = global::System.Windows.Forms.DialogResult;

#endregion


namespace RalraVia.ReconstructedTapeV5
{
#region ******* Private Types used to store user settings ************* 
[Serializable]
	public class JTSerializableColor : ICloneable
	{
		public int colorARGB { get; set; }
		public string colorName;
	
		/// <summary>
		/// A parameterless constructor lets a serializer create the object before setting its
		/// members.
		/// </summary>
		public JTSerializableColor() { }
		public JTSerializableColor(System.Drawing.Color name)
		{
			colorARGB = name.ToArgb();
			colorName = name.Name;
		}

		public System.Drawing.Color GetColor()
		{
			// The result is rebuilt from the ARGB bits alone, so a named color such as Red comes
			// back with the same value but without its name.
			return System.Drawing.Color.FromArgb(colorARGB);
		}

		public void SetColor(System.Drawing.Color color)
		{
			colorARGB = color.ToArgb();
		}
	
		public JTSerializableColor Clone()
		{
			return ((JTSerializableColor)(this.MemberwiseClone()));
		}
	
		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	[Serializable]
	public class JTSerializableFont : ICloneable
	{

		private string fontFamilyValue;
		private float fontSizeValue;
		private System.Drawing.FontStyle fontStyleValue;

		public string fontFamily
		{
			get { return this.fontFamilyValue; }
			set { this.fontFamilyValue = value; }
		}

		public float fontSize
		{
			get { return this.fontSizeValue; }
			set { this.fontSizeValue = value; }
		}

		public System.Drawing.FontStyle fontStyle
		{
			get { return this.fontStyleValue; }
			set { this.fontStyleValue = value; }
		}

		public JTSerializableFont() { }
		public JTSerializableFont(string family, float size, System.Drawing.FontStyle style)
		{
			this.fontFamily = family;
			this.fontSize = size;
			this.fontStyle = style;
		}

		public void StoreFont(System.Drawing.Font f)
		{
			// Only the family name is kept, not the FontFamily object, so the stored value stays a
			// plain string.
			fontFamily = f.FontFamily.Name;
			fontSize = f.Size;
			fontStyle = f.Style;
		}
	
		public System.Drawing.Font GetFont()
		{
			// Each call builds a new Font, which is disposable and owned by the caller.
			return new System.Drawing.Font(fontFamily, fontSize, fontStyle);
		}

		public JTSerializableFont Clone()
		{
			return ((JTSerializableFont)(this.MemberwiseClone()));
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
#endregion

}
