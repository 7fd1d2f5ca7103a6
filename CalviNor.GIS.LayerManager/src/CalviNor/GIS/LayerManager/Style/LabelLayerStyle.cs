using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using SharpMap.Utilities;
using System.Xml.Serialization;
using SharpMap.Styles;
using SharpMap.Rendering.Thematics;
using SharpMap;
using SharpMap.Layers;

namespace CalviNor.GIS.LayerManager.Style
{
	/// <summary>
	/// Represents the layer style for a <see cref="LabelLayerStyle" />
	/// </summary>
	[Serializable]
	public partial class LabelLayerStyle : LayerStyle
	{
		#region Fields

		private LabelStyle.HorizontalAlignmentEnum horizontalAlignment;
		private LabelStyle.VerticalAlignmentEnum verticalAlignment;
		private Color color;
		private Color backColor;
		private bool showHalo;
		private Color haloColor;
		private int haloWidth;
		private int offSetX;
		private int offSetY;
		private Font font;

		#endregion

		#region Properties

		
		/// <summary>
		/// This is a logical value that controls which part of the text is anchored to the base point. You can choose from Alignment enumeration for alignment.
		/// </summary>
		public LabelStyle.HorizontalAlignmentEnum HorizontalAlignment
		{
			get
			{
				return horizontalAlignment;
			}
			set{horizontalAlignment = value;}
		}

		/// <summary>
		/// This is a logical value that controls which part of the text is anchored to the base point. You can choose from Alignment enumeration for alignment.
		/// </summary>
		public LabelStyle.VerticalAlignmentEnum VerticalAlignment
		{
			get { return verticalAlignment; }
			set
			{
				verticalAlignment = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the font color of labels
		/// </summary>
		[XmlIgnore]
		public Color Color
		{
			get { return color; }
			set { color = value; }
		}
		/// <summary>
		/// Gets or sets the font color of labels as an HTML string
		/// </summary>
		public string HTMLColor
		{
			// Color is skipped by XmlSerializer, so this string is what carries the label colour
			// when the style is saved. ColorTranslator writes unnamed colours as #RRGGBB, so their
			// alpha is not kept.
			get { return System.Drawing.ColorTranslator.ToHtml(Color); }
			set { Color = System.Drawing.ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Gets or sets the background color of the labels
		/// </summary>
		[XmlIgnore]
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}
		/// <summary>
		/// Gets or sets the background color as an HTML string
		/// </summary>
		public string HTMLBackColor
		{
			// Carries BackColor through XML; the default Transparent is written as a colour name
			// rather than a hex value.
			get { return System.Drawing.ColorTranslator.ToHtml(BackColor); }
			set { BackColor = System.Drawing.ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Gets or sets the option whether to draw a halo around a label
		/// </summary>
		public bool ShowHalo
		{
			get
			{
				return showHalo;
			}
			set
			{
				showHalo = value;
			}
		}

		/// <summary>
		/// Gets or sets the color of a halo around a label
		/// </summary>
		[XmlIgnore]
		public Color HaloColor
		{
			get
			{
				return haloColor;
			}
			set
			{
				haloColor = value;
			}
		}
		/// <summary>
		/// Gets or sets the color of a halo arount a label as an HTML color
		/// </summary>
		public string HTMLHaloColor
		{
			// Carries HaloColor through XML, since the Color property itself is ignored.
			get { return System.Drawing.ColorTranslator.ToHtml(HaloColor); }
			set { HaloColor = System.Drawing.ColorTranslator.FromHtml(value); }
		}

		/// <summary>
		/// Gets or sets the width (in pixels) of the halo around the label
		/// </summary>
		public int HaloWidth
		{
			get
			{
				return haloWidth;
			}
			set
			{
				haloWidth = value;
			}
		}

		/// <summary>
		/// Displacement along the X-axis of the label
		/// </summary>
		public int OffSetX
		{
			get { return offSetX; }
			set { offSetX = value; }
		}

		/// <summary>
		/// Displacement along the Y-axis of the label
		/// </summary>
		public int OffSetY
		{
			get { return offSetY; }
			set { offSetY = value; }
		}

		/// <summary>
		/// Gets or sets the font of labels
		/// </summary>
		[XmlIgnore]
		public Font Font
		{
			get
			{
				return font;
			}
			set
			{
				font = value;
			}
		}

		/// <summary>
		/// Gets or sets the font as an invariant text description of the <see cref="Font"/>
		/// </summary>
		public string FontString
		{
			// Gives an empty string rather than throwing when the font cannot be converted, so
			// saving the style never fails on a bad font.
			get
			{
				try
				{
					FontConverter converter = new FontConverter();
					return converter.ConvertToInvariantString(Font);
				}
				catch
				{ return string.Empty; }
			}
			// The setter never leaves Font null: an unreadable or null conversion result falls
			// back to Calibri 12, the same default the constructor uses.
			set
			{
				try
				{
					FontConverter converter = new FontConverter();
					Font = (converter.ConvertFromInvariantString(value) as Font) ?? new Font("Calibri", 12);
				}
				catch
				{ Font = new Font("Calibri", 12); }
			}
		}


		#endregion

		/// <summary>
		/// Creates a new instance of this style
		/// </summary>
		public LabelLayerStyle()
		{
			Name = "Label Layer Style";
			HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Center;
			VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Middle;
			Font = new Font("Calibri", 12);
			Color = Color.Black;
			BackColor = Color.Transparent;
			ShowHalo = true;
			HaloColor = Color.White;
			HaloWidth = 2;
			OffSetX = 0;
			OffSetY = 0;
		}

		/// <summary>
		/// Builds a new SharpMap LabelStyle on each call, with a fresh brush and, when a halo is
		/// shown, a fresh pen.
		/// </summary>
		public LabelStyle GetStyle()
		{
			LabelStyle lbl = new SharpMap.Styles.LabelStyle();
			lbl.HorizontalAlignment = this.HorizontalAlignment;
			lbl.VerticalAlignment = this.VerticalAlignment;
			lbl.Font = this.Font;
			lbl.ForeColor = this.Color;
			lbl.BackColor = new SolidBrush(this.BackColor);
			// The integer offsets become float pixels, so OffSetX 3 and OffSetY -2 give (3, -2).
			lbl.Offset = new PointF(this.OffSetX, this.OffSetY);

			// When ShowHalo is false, Halo is left as the new LabelStyle sets it. HaloWidth is the
			// pen width, so the default 2 gives a 2-pixel pen.
			if (this.ShowHalo)
				lbl.Halo = new Pen(this.HaloColor, this.HaloWidth);
			return lbl;
		}

		#region ILayerStyle Members

		/// <summary>
		/// Method returning a legend <see cref="Bitmap"/> based on the legendEntry and the legendHeight. 
		/// </summary>
		/// <param name="legendEntry">Description for the lengend bitmap</param>
		/// <param name="legendHeight">Height of the legend bitmap</param>
		/// <returns>Bitmap with a legend for this theme</returns>
		public override Bitmap GetLegend(string legendEntry, int legendHeight)
		{
			// Always throws, so callers must not ask a label layer for a legend.
			throw new NotSupportedException("No legend entries for label layers");
		}
		#endregion
	}
	/// <summary>
	/// Helper class for converting between <see cref="Color"/> supported formats
	/// </summary>
	public static class RGBAHelper
	{
		/// <summary>
		/// Returns the color as a struct with the prefixes of Color
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		public static RGBAStructure GetFromColor(Color color)
		{
			// All four channels are assigned before the struct is returned, as C# requires.
			// Color.White gives R, G, B and A of 255.
			RGBAStructure c;
			c.A = color.A;
			c.B = color.B;
			c.G = color.G;
			c.R = color.R;
			return c;
		}
		
		/// <summary>
		/// Represents a color struct
		/// </summary>
		public struct RGBAStructure
		{
			public byte R;
			public byte G;
			public byte B;
			public byte A;
		}
	}
}
