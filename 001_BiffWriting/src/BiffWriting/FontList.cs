/*
 * Converts fonts between FONT record bytes, FontDescriptor and FontSpecification. Also keeps the
 * workbook's FONT records together with the font index each XF uses for them. sb(FontDescriptor)
 * looks the font up by its key and adds a record only for an unseen font, while
 * sb(FontSpecification) always appends one. Both overloads turn a list position into an XF index
 * that never uses 4.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Bytescout.XLS.Constants;
using FontModel;

namespace BiffWriting
{
    /// <summary>One FONT record: the font as BIFF8 stores it.</summary>
    internal class FontSpecification
    {
        internal string FontName = "Arial";
        /// <summary>Size in points.</summary>
        internal float Height = 10;
        internal FontStyle Style = FontStyle.Regular;
        internal Color FontColor = Color.Black;
        internal FontEscapementType Escapement = FontEscapementType.None;
        internal FontUnderlineStyle Underline = FontUnderlineStyle.None;
        internal byte CharSet;
        /// <summary>
        /// GetRecord writes the default 0x7FFF unchanged. The reading constructor shows 0x7FFF and
        /// higher values as black and looks lower ones up in the palette.
        /// </summary>
        private ushort colorIndex = 0x7FFF;

        /// <summary>The default font, Arial 10 in the automatic colour.</summary>
        internal FontSpecification()
        {
        }

        /// <summary>Reads a FONT record (header included).</summary>
        internal FontSpecification(byte[] record)
        {
            // Offsets include the 4-byte record header. The height is in twips, so 200 gives 10
            // points.
            Height = BitConverter.ToUInt16(record, 4) / 20f;
            ushort options = BitConverter.ToUInt16(record, 6);
            colorIndex = BitConverter.ToUInt16(record, 8);
            ushort weight = BitConverter.ToUInt16(record, 10);
            Escapement = (FontEscapementType)BitConverter.ToUInt16(record, 12);
            Underline = (FontUnderlineStyle)record[14];
            CharSet = record[16];
            Style = FontStyle.Regular;
            // A weight of 700 or more counts as bold, options bit 1 is italic and bit 3 is
            // strikeout. Only single underline sets the Underline style; other kinds are kept in
            // Underline alone.
            if (weight >= 700) Style |= FontStyle.Bold;
            if ((options & 0x02) != 0) Style |= FontStyle.Italic;
            if ((options & 0x08) != 0) Style |= FontStyle.Strikeout;
            if (Underline == FontUnderlineStyle.Single) Style |= FontStyle.Underline;
            FontColor = colorIndex >= 0x7FFF ? Color.Black : XLSPallette.Colour(colorIndex);
            // Byte 18 counts characters. Bit 0 of byte 19 selects UTF-16 at 2 bytes per character
            // instead of 8-bit text in the default encoding.
            int length = record[18];
            bool unicode = (record[19] & 1) == 1;
            FontName = unicode ? Encoding.Unicode.GetString(record, 20, length * 2) : Encoding.Default.GetString(record, 20, length);
        }

        internal FontSpecification(FontDescriptor font)
        {
            // Uses the Font's original name when it has one.
            FontName = font.Font.OriginalFontName ?? font.Font.Name;
            Height = font.Font.SizeInPoints;
            Style = font.Font.Style;
            FontColor = font.Color;
            colorIndex = font.ColorIndex;
            Escapement = font.EscapementType;
            Underline = font.UnderlineType;
            CharSet = font.Font.GdiCharSet;
        }

        internal FontDescriptor zs()
        {
            return new FontDescriptor(this);
        }

        /// <summary>The FONT record bytes (header included).</summary>
        internal byte[] GetRecord
        {
            get
            {
                byte[] name = Encoding.Unicode.GetBytes(FontName);
                // Sixteen fixed bytes follow the header, then the UTF-16 name. For example,
                // "Arial" gives 4 + 16 + 10 = 30 bytes with a stored record length of 26.
                byte[] data = new byte[4 + 16 + name.Length];
                BitConverter.GetBytes((ushort)BIFFRECORDTYPE.FONT).CopyTo(data, 0);
                BitConverter.GetBytes((ushort)(data.Length - 4)).CopyTo(data, 2);
                // Points become twips and are rounded, so 10.5 becomes 210.
                BitConverter.GetBytes((ushort)Math.Round(Height * 20)).CopyTo(data, 4);
                ushort options = 0;
                if ((Style & FontStyle.Italic) != 0) options |= 0x02;
                if ((Style & FontStyle.Strikeout) != 0) options |= 0x08;
                BitConverter.GetBytes(options).CopyTo(data, 6);
                BitConverter.GetBytes(colorIndex).CopyTo(data, 8);
                // Bold is carried by the weight field (700 or 400), not by an options bit.
                BitConverter.GetBytes((ushort)((Style & FontStyle.Bold) != 0 ? 700 : 400)).CopyTo(data, 10);
                BitConverter.GetBytes((ushort)Escapement).CopyTo(data, 12);
                FontUnderlineStyle underline = Underline;
                // An underline in Style with no explicit kind is written as single underline.
                if (underline == FontUnderlineStyle.None && (Style & FontStyle.Underline) != 0)
                    underline = FontUnderlineStyle.Single;
                data[14] = (byte)underline;
                data[15] = 0; // family
                data[16] = CharSet;
                // The length counts characters. Flag 1 marks the uncompressed UTF-16 name that
                // follows.
                data[18] = (byte)FontName.Length;
                data[19] = 1; // UTF-16 name
                name.CopyTo(data, 20);
                return data;
            }
        }
    }

    /// <summary>
    /// The FONT records of the workbook stream, in order. The record index an XF uses skips 4,
    /// so entries from the fifth on are referred to by their position plus one.
    /// </summary>
    internal class FontList
    {
        private List<FontSpecification> fonts = new List<FontSpecification>();
        /// <summary>
        /// Maps a FontDescriptor key to the first list position that holds that font.
        /// </summary>
        private Dictionary<string, int> byKey = new Dictionary<string, int>();

        internal FontSpecification this[int index]
        {
            get { return fonts[index]; }
        }

        internal int Count
        {
            get { return fonts.Count; }
        }

        /// <summary>Appends a record and returns its XF font index.</summary>
        internal int sb(FontSpecification font)
        {
            fonts.Add(font);
            string key = font.zs().Key;
            // A duplicate still gets its own record, but lookups keep finding the earlier
            // position.
            if (!byKey.ContainsKey(key))
                byKey.Add(key, fonts.Count - 1);
            return XfIndex(fonts.Count - 1);
        }

        /// <summary>XF font index of the font, adding a record when no equal one is held.</summary>
        internal int sb(FontDescriptor font)
        {
            int position;
            if (byKey.TryGetValue(font.Key, out position))
                return XfIndex(position);
            return sb(new FontSpecification(font));
        }

        private static int XfIndex(int position)
        {
            // Positions 0 to 3 map to themselves, position 4 becomes 5 and position 5 becomes 6,
            // so index 4 is never handed out.
            return position < 4 ? position : position + 1;
        }
    }
}
