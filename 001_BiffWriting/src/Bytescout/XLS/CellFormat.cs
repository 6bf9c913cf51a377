/*
 * Describes a cell's protection, alignment, borders and fill, and keeps one shared instance for
 * each distinct look. Every change goes through a constructor that copies an existing format and
 * overrides one group of fields. Key is built once from the XF record the format would produce.
 * CellFormatList uses that key to hand back the instance it already holds for an equal format,
 * with the default format at index 0.
 */
using System.Collections.Generic;
using System.Drawing;
using Bytescout.XLS.Constants;
using BiffWriting;

namespace Bytescout.XLS
{
    /// <summary>
    /// The look of a cell apart from its font and number format: protection, alignment,
    /// borders and fill. Immutable: each change builds a new format from an old one.
    /// </summary>
    public class CellFormat
    {
        /// <summary>
        /// New formats start locked, with the formula not hidden.
        /// </summary>
        internal bool isLocked = true;
        internal bool hiddenFormula;
        internal AlignmentHorizontal horAlignment = AlignmentHorizontal.General;
        internal AlignmentVertical verAlignment = AlignmentVertical.Bottom;
        internal bool wrapText;
        internal bool textJustLast;
        internal bool justDistribution;
        internal byte rotation;
        internal byte indent;
        internal bool merge;
        internal ReadingOrder readingOrder = ReadingOrder.Context;
        internal LineStyle leftLineStyle = LineStyle.None;
        internal LineStyle rightLineStyle = LineStyle.None;
        internal LineStyle topLineStyle = LineStyle.None;
        internal LineStyle bottomLineStyle = LineStyle.None;
        internal LineStyle diagonalLineStyle = LineStyle.None;
        internal Color leftLineColor = XLSPallette.Colour(64);
        internal Color rightLineColor = XLSPallette.Colour(64);
        internal Color topLineColor = XLSPallette.Colour(64);
        internal Color bottomLineColor = XLSPallette.Colour(64);
        internal Color diagLineColor = XLSPallette.Colour(64);
        /// <summary>Bit 0: diagonal down line; bit 1: diagonal up line.</summary>
        internal byte diagonal;
        internal PatternStyle fillPattern = PatternStyle.None;
        internal Color fillBackColor = XLSPallette.Colour(65);
        internal Color fillForeColor = XLSPallette.Colour(64);

        public CellFormat()
        {
        }

        /// <summary>
        /// Copies every field except the cached key, so each derived format works out its own key.
        /// </summary>
        private CellFormat(CellFormat f)
        {
            isLocked = f.isLocked;
            hiddenFormula = f.hiddenFormula;
            horAlignment = f.horAlignment;
            verAlignment = f.verAlignment;
            wrapText = f.wrapText;
            textJustLast = f.textJustLast;
            justDistribution = f.justDistribution;
            rotation = f.rotation;
            indent = f.indent;
            merge = f.merge;
            readingOrder = f.readingOrder;
            leftLineStyle = f.leftLineStyle;
            rightLineStyle = f.rightLineStyle;
            topLineStyle = f.topLineStyle;
            bottomLineStyle = f.bottomLineStyle;
            diagonalLineStyle = f.diagonalLineStyle;
            leftLineColor = f.leftLineColor;
            rightLineColor = f.rightLineColor;
            topLineColor = f.topLineColor;
            bottomLineColor = f.bottomLineColor;
            diagLineColor = f.diagLineColor;
            diagonal = f.diagonal;
            fillPattern = f.fillPattern;
            fillBackColor = f.fillBackColor;
            fillForeColor = f.fillForeColor;
        }

        /// <summary>
        /// The overloads are told apart by parameter types and count: two bools set protection and
        /// three bools set text control.
        /// </summary>
        internal CellFormat(CellFormat f, bool locked, bool hidden) : this(f)
        {
            isLocked = locked;
            hiddenFormula = hidden;
        }

        /// <summary>
        /// Either alignment is replaced through the overload for its enum type, and the other
        /// alignment is kept from f.
        /// </summary>
        internal CellFormat(CellFormat f, AlignmentHorizontal value) : this(f)
        {
            horAlignment = value;
        }

        internal CellFormat(CellFormat f, AlignmentVertical value) : this(f)
        {
            verAlignment = value;
        }

        /// <summary>
        /// shrink is stored in textJustLast, which is the field the Shrink property returns.
        /// </summary>
        internal CellFormat(CellFormat f, bool wrap, bool shrink, bool distributed) : this(f)
        {
            wrapText = wrap;
            textJustLast = shrink;
            justDistribution = distributed;
        }

        internal CellFormat(CellFormat f, byte rotation, byte indent) : this(f)
        {
            this.rotation = rotation;
            this.indent = indent;
        }

        internal CellFormat(CellFormat f, ReadingOrder value) : this(f)
        {
            readingOrder = value;
        }

        /// <summary>
        /// All four sides are set at once, so a caller changing one side passes the current values
        /// for the others. The same holds for the colour overload below.
        /// </summary>
        internal CellFormat(CellFormat f, LineStyle left, LineStyle right, LineStyle top, LineStyle bottom) : this(f)
        {
            leftLineStyle = left;
            rightLineStyle = right;
            topLineStyle = top;
            bottomLineStyle = bottom;
        }

        internal CellFormat(CellFormat f, Color left, Color right, Color top, Color bottom) : this(f)
        {
            leftLineColor = left;
            rightLineColor = right;
            topLineColor = top;
            bottomLineColor = bottom;
        }

        /// <summary>
        /// Replaces the diagonal bits, style and colour together.
        /// </summary>
        internal CellFormat(CellFormat f, byte diagonal, LineStyle style, Color color) : this(f)
        {
            this.diagonal = diagonal;
            diagonalLineStyle = style;
            diagLineColor = color;
        }

        internal CellFormat(CellFormat f, PatternStyle value) : this(f)
        {
            fillPattern = value;
        }

        /// <summary>
        /// Two colours set the fill, while four colours set the borders.
        /// </summary>
        internal CellFormat(CellFormat f, Color back, Color fore) : this(f)
        {
            fillBackColor = back;
            fillForeColor = fore;
        }

        /// <summary>The format an XF record describes.</summary>
        internal CellFormat(XfRecord xf)
        {
            isLocked = xf.LockedCell;
            hiddenFormula = xf.HiddenFormula;
            horAlignment = xf.HorAlignment;
            verAlignment = xf.VertAlignment;
            wrapText = xf.TextWrap;
            rotation = xf.Rotation;
            indent = xf.Indent;
            textJustLast = xf.Shrink;
            merge = xf.Merge;
            readingOrder = xf.ReadingOrder;
            leftLineStyle = xf.LeftBorderStyle;
            rightLineStyle = xf.RightBorderStyle;
            topLineStyle = xf.TopBorderStyle;
            bottomLineStyle = xf.BottomBorderStyle;
            leftLineColor = xf.LeftBorderColor;
            rightLineColor = xf.RightBorderColor;
            topLineColor = xf.TopBorderColor;
            bottomLineColor = xf.BottomBorderColor;
            // Packs the XF record's two diagonal flags into the bits of diagonal. For example,
            // down and up both set give 3.
            diagonal = (byte)((xf.IsDiagonalDownLine ? 1 : 0) | (xf.IsDiagonalUpLine ? 2 : 0));
            diagonalLineStyle = xf.DiagonalBorderStyle;
            diagLineColor = xf.DiagonalBorderColor;
            fillPattern = xf.FillPattern;
            fillBackColor = xf.PatternBackgroundColor;
            fillForeColor = xf.PatternForeColor;
        }

        internal bool LockedCell { get { return isLocked; } }
        internal bool HiddenFormula { get { return hiddenFormula; } }
        internal AlignmentHorizontal HorAlignment { get { return horAlignment; } }
        internal AlignmentVertical VertAlignment { get { return verAlignment; } }
        internal bool Wrap { get { return wrapText; } }
        internal byte Rotation { get { return rotation; } }
        internal byte Indent { get { return indent; } }
        /// <summary>
        /// Shrink and ReadingOrd read textJustLast and readingOrder, so these property names differ
        /// from the field names.
        /// </summary>
        internal bool Shrink { get { return textJustLast; } }
        internal bool Merge { get { return merge; } }
        internal ReadingOrder ReadingOrd { get { return readingOrder; } }
        internal LineStyle LeftBorderStyle { get { return leftLineStyle; } }
        internal LineStyle RightBorderStyle { get { return rightLineStyle; } }
        internal LineStyle TopBorderStyle { get { return topLineStyle; } }
        internal LineStyle BottomBorderStyle { get { return bottomLineStyle; } }
        internal LineStyle DiagonalBorderStyle { get { return diagonalLineStyle; } }
        internal Color LeftBorderColor { get { return leftLineColor; } }
        internal Color RightBorderColor { get { return rightLineColor; } }
        internal Color TopBorderColor { get { return topLineColor; } }
        internal Color BottomBorderColor { get { return bottomLineColor; } }
        internal Color DiagonalBorderColor { get { return diagLineColor; } }
        /// <summary>
        /// A diagonal of 2 reports only the up line and 1 only the down line.
        /// </summary>
        internal bool IsDiagonalDownLine { get { return (diagonal & 1) == 1; } }
        internal bool IsDiagonalUpLine { get { return (diagonal & 2) == 2; } }
        internal PatternStyle FillPattern { get { return fillPattern; } }
        internal Color FillPatternBackColor { get { return fillBackColor; } }
        internal Color FillPatternForeColor { get { return fillForeColor; } }

        /// <summary>
        /// Identity of the format as the XF record written for it sees it, so equal formats
        /// share one XF record.
        /// </summary>
        internal string Key
        {
            // The key is never recomputed, so a field set directly after the first read leaves the
            // key out of date.
            get
            {
                // A format never changes once built, so its key is worked out once.
                if (key == null)
                    key = new XfRecord(this).GetKey;
                return key;
            }
        }

        /// <summary>
        /// Null until Key is first read.
        /// </summary>
        private string key;
    }

    /// <summary>
    /// The workbook's distinct cell formats. Entry 0 is the default; adding a format equal to
    /// one already held returns the held one.
    /// </summary>
    internal class CellFormatList
    {
        /// <summary>
        /// Insertion order gives each distinct format its index. byKey maps a key to the instance
        /// that is held.
        /// </summary>
        private List<CellFormat> formats = new List<CellFormat>();
        private Dictionary<string, CellFormat> byKey = new Dictionary<string, CellFormat>();

        internal CellFormatList()
        {
            // Adding the default format first keeps it at index 0.
            AddToList(new CellFormat());
        }

        internal CellFormat this[int index]
        {
            get { return formats[index]; }
        }

        internal CellFormat AddToList(CellFormat format)
        {
            string key = format.Key;
            CellFormat held;
            // An equal format returns the held instance and the argument is dropped, so callers
            // must keep the returned object. For example, adding another new CellFormat() returns
            // entry 0.
            if (byKey.TryGetValue(key, out held))
                return held;
            formats.Add(format);
            // The list and the dictionary are updated together, so both always hold the same
            // formats.
            byKey.Add(key, format);
            return format;
        }
    }
}
