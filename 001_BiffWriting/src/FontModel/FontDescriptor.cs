using System;
using System.Drawing;

using Bytescout.XLS.Constants;

namespace FontModel
{
    /// <summary>
    /// Represents font used for text in cells, text boxes, lables, chart items, etc.
    /// </summary>
    internal class FontDescriptor
    {
        #region Constructors

        protected Font NativeFont;
        protected FontEscapementType EscapementKind;
        protected FontUnderlineStyle UnderlineKind;

        internal int Padding;

        /// <overloads>
        /// Initializes a new instance of the <see cref="FontDescriptor" /> class.
        /// </overloads>
        /// 
        /// <summary>
        /// Initializes a new instance of the <see cref="FontDescriptor" /> class.
        /// </summary>
        public FontDescriptor()
            : this("Arial", 10, FontStyle.Regular)
        {
        }

        /// <summary>
        /// 0x08 and black are the values a font keeps when a constructor sets no colour.
        /// </summary>
        internal byte PaletteIndex = 0x08;
        internal Color FontColor = Color.Black;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontDescriptor" /> class.
        /// </summary>
        /// 
        /// <param name="FontName">Name of the font.</param>
        /// <param name="Size">Size of the font.</param>
        /// <param name="Style">Style of the font.</param>
        public FontDescriptor(string FontName, float Size, FontStyle Style)
        {
            // The size is in points, and the default constructor calls this one with Arial at 10
            // points.
            NativeFont = new Font(FontName, Size, ApplyFontStyle(FontName, Style), GraphicsUnit.Point, 0, false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontDescriptor" /> class.
        /// </summary>
        /// <param name="FontName">Name of the font.</param>
        /// <param name="Size">Size of the font.</param>
        /// <param name="FontColor">Color of the font.</param>
        public FontDescriptor(string FontName, float Size, Color FontColor)
        {
            NativeFont = new Font(FontName, Size);
            PaletteIndex = XLSPallette.Index(FontColor);
            this.FontColor = FontColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontDescriptor" /> class.
        /// </summary>
        /// <param name="Font">The font to get necessary characteristics.</param>
        /// <param name="Style">Font Style</param>
        public FontDescriptor(FontDescriptor Font, FontStyle Style)
        {
            // The new style replaces the source style completely. Colour, escapement and underline
            // are copied unchanged.
            NativeFont = new Font(Font.Font, Style);
            PaletteIndex = Font.PaletteIndex;
            FontColor = Font.FontColor;
            EscapementKind = Font.EscapementKind;
            UnderlineKind = Font.UnderlineKind;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontDescriptor" /> class.
        /// </summary>
        /// <param name="Font">The font to get necessary characteristics.</param>
        internal FontDescriptor(BiffWriting.FontSpecification Font)
            : this(Font.FontName, Font.Height, Font.Style)
        {
            PaletteIndex = XLSPallette.Index(Font.FontColor);
            FontColor = Font.FontColor;
            EscapementKind = Font.Escapement;
            UnderlineKind = Font.Underline;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontDescriptor" /> class.
        /// </summary>
        /// <param name="FontName">Name of the font eg. Times New Roman, Arial ...</param>
        /// <param name="Size">The point size of the text.</param>
        /// <param name="Style">The style of the new font.</param>
        /// <param name="color">The color of the text of the font.</param>
        /// <param name="Escapement">The Escapement type of the font, eg. single reticule, superscript ...</param>
        /// <param name="Underline">The underline style of the font, eg. single, double ... </param>
        /// <param name="CharSet">The system CharSe tof the text. For example: if you need some cyrillic text in chart, you have to 
        /// set <see cref="CharSet"/> of the <see cref="FontDescriptor"/> to <paramref name="204"/></param>
        public FontDescriptor(string FontName, float Size, FontStyle Style, Color color, FontEscapementType Escapement, FontUnderlineStyle Underline, byte CharSet)
        {
            FontStyle fs = ApplyFontStyle(FontName, Style);
            // Only a single underline is drawn through System.Drawing. Other underline kinds are
            // kept in UnderlineKind and clear the underline flag on the native font.
            if (Underline == FontUnderlineStyle.Single)
                fs |= FontStyle.Underline;
            else
                fs &= ~FontStyle.Underline;
            // Unlike the other constructors, this one passes the caller's character set to the
            // native font, so text in that script can be measured and shown.
            NativeFont = new Font(FontName, Size, fs, GraphicsUnit.Point, CharSet);
            PaletteIndex = XLSPallette.Index(color);
            FontColor = color;
            EscapementKind = Escapement;
            UnderlineKind = Underline;
        }

        /// <summary>
        /// Only the native font is set, so the palette index stays 0x08, the colour stays black,
        /// and escapement and underline keep their enum defaults.
        /// </summary>
        internal FontDescriptor(Font Font)
        {
            NativeFont = Font;
        }
        /// <summary>
        /// The native font is taken from the first argument, while the colour, index, escapement
        /// and underline come from the descriptor.
        /// </summary>
        internal FontDescriptor(Font font, FontDescriptor Font) {
            this.NativeFont = font;
            this.PaletteIndex = Font.ColorIndex;
            this.FontColor = Font.Color;
            this.EscapementKind = Font.EscapementType;
            this.UnderlineKind = Font.UnderlineType;
        }
        /// <summary>
        /// The palette index is worked out from the colour, so the index used in the key is the
        /// nearest palette entry and not the exact colour.
        /// </summary>
        internal FontDescriptor(FontDescriptor Font, Color Color)
            : this(Font) {
            this.PaletteIndex = XLSPallette.Index(Color);
            this.FontColor = Color;
        }
        /// <summary>
        /// The colour is looked up from the palette index so that the two stay consistent.
        /// </summary>
        internal FontDescriptor(FontDescriptor Font, byte ColorIndex)
            : this(Font) {
            this.PaletteIndex = ColorIndex;
            this.FontColor = XLSPallette.Colour(this.PaletteIndex);
        }
        internal FontDescriptor(FontDescriptor Font, FontEscapementType Escapement)
            : this(Font) {
            this.EscapementKind = Escapement;
        }
        internal FontDescriptor(FontDescriptor Font, FontUnderlineStyle Underline)
            : this(Font) {
            this.UnderlineKind = Underline;

            // The native font is rebuilt so its underline flag follows the new underline kind,
            // with Single turning it on and anything else turning it off.
            if (this.UnderlineKind == FontUnderlineStyle.Single)
                this.NativeFont = new Font(Font.NativeFont, ApplyFontStyle(Font.NativeFont.Name, Font.NativeFont.Style | System.Drawing.FontStyle.Underline));
            else
                this.NativeFont = new Font(Font.NativeFont, ApplyFontStyle(Font.NativeFont.Name, Font.NativeFont.Style & ~System.Drawing.FontStyle.Underline));
        }
        /// <summary>
        /// The copy gets its own native font built from the source font, with the style passed
        /// through ApplyFontStyle again. Colour, index, escapement and underline are then copied
        /// across.
        /// </summary>
        internal FontDescriptor(FontDescriptor Font)
            : this(new Font(Font.NativeFont, ApplyFontStyle(Font.NativeFont.Name, Font.NativeFont.Style))) {
            this.PaletteIndex = Font.PaletteIndex;
            this.FontColor = Font.FontColor;
            this.EscapementKind = Font.EscapementKind;
            this.UnderlineKind = Font.UnderlineKind;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Font color
        /// </summary>
        public Color Color {
            get {
                return FontColor;
            }
        }

        /// <summary>
        /// Font color index
        /// </summary>
        /// <value>Color index from 0 to <paramref name="56"/></value>
        public byte ColorIndex {
            get {
                return PaletteIndex;
            }
        }

        /// <summary>
        /// Font Escapement type
        /// </summary>
        /// <value>
        /// <list type="bullet">
        /// <item>
        /// <paramref name="None"/>
        /// </item>
        /// <item>
        /// <paramref name="SuperScript"/>
        /// </item>
        /// <item>
        /// <paramref name="SubScript"/>
        /// </item>
        /// </list>
        /// </value>
        public FontEscapementType EscapementType {
            get {
                return EscapementKind;
            }
        }

        /// <summary>
        /// underline style of the font
        /// </summary>
        /// <value>
        /// <para>
        /// <list type="bullet">
        /// <item>
        /// <paramref name="None"/> - no underline
        /// </item>
        /// <item>
        /// <paramref name="Single"/> - single underline
        /// </item>
        /// </list>
        /// </para>
        /// Other types of <see cref="FontUnderlineStyle"/> enumeration members are used to read and load only
        /// font spreadsheets and <see cref="Bytescout.XLS.Document"/>. Don't use the other values.
        /// </value>
        public FontUnderlineStyle UnderlineType {
            get {
                return UnderlineKind;
            }
        }

        /// <summary>
        /// Font object
        /// </summary>
        public Font Font {
            get {
                return NativeFont;
            }
        }

        internal string Key {
            get {
                // Only the hash of the name goes into the key, so two different names with equal
                // hash codes would give the same key. The parts are joined with no separator.
                int fontName = NativeFont.Name.GetHashCode();
                // Every part that tells fonts apart for sharing is included: name hash, point
                // size, escapement, style flags, underline kind and palette index. FontColor is
                // left out, so two colours mapped to the same index share one key.
                string key = fontName.ToString() + NativeFont.SizeInPoints.ToString() + this.EscapementType + NativeFont.Style + this.UnderlineType + this.ColorIndex;
                return key;
            }
        }
        internal static FontStyle ApplyFontStyle(string FontName, FontStyle FSt) {
            // This face is treated as always italic, so italic is forced on for it and the key and
            // stored style agree with the face.
            if (FontName == "Monotype Corsiva")
                return FontStyle.Italic | FSt;
            return FSt;
        }
        #endregion Properties
    }
}
