/*
 * Produces the record bytes of one worksheet in BIFF form: each record is a 16-bit id, a 16-bit
 * payload length and the payload, all built with BitConverter. The constructor does all the
 * writing. When an old stream and entries in worksheet.mu are given, it copies byte ranges of the
 * old stream, using the ro values in mu, and slots freshly built dimensions, row blocks, standard
 * width, merged cells and index records between them. Otherwise it builds every record from the
 * worksheet. While WriteRowBlocks runs, WriteDbCell saves positions in RecordOffsets, so
 * WriteIndex has to run after it to turn them into offsets based on StreamOffset.
 */
using Bytescout.XLS;
using ac = BiffRecords;
using Bytescout.XLS.BaseClasses;
using Bytescout.XLS.Constants;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BiffWriting
{
    internal class WorksheetBiffWriter : WriteBIFFStream
    {
        /// <summary>
        /// Base added to every offset in WriteIndex, so the index entries point into the enclosing
        /// stream rather than into this worksheet's bytes alone.
        /// </summary>
        internal uint StreamOffset;
        protected Worksheet SourceSheet;
        /// <summary>
        /// Keyed by SharedString hash codes; a key's position in the sorted list becomes the string
        /// index written by WriteLabelCell.
        /// </summary>
        protected SortedList<int, ac.SharedString> SharedStringTable;
        protected RichTextHtmlConverter TextEncoder;
        /// <summary>
        /// Holds mp.Count as taken just before each WriteDbCell record is passed to ms; WriteIndex
        /// reads these values.
        /// </summary>
        protected List<int> RecordOffsets = new List<int>();
        /// <summary>
        /// ver is stored in mq, and every `mq &gt;= 1536` check below chooses between the
        /// wide-string and byte-string record forms.
        /// </summary>
        public WorksheetBiffWriter(Worksheet worksheet, uint offset, byte[] oldstream, int ver, SortedList<int, ac.SharedString> sst, RichTextHtmlConverter rtext)
        {
            SourceSheet = worksheet;
            StreamOffset = offset;
            mq = ver;
            SharedStringTable = sst;
            TextEncoder = rtext;
            // The splice path. Each entry in mu pairs a record number (rn) with a byte position in
            // oldstream (ro); the old bytes between chosen positions are copied verbatim.
            if (oldstream != null && worksheet.mu.Count > 0)
            {
                int num = 0;
                int num2 = 0;
                // Finds the first entry with rn 512, the number WriteDimensions writes. The loop
                // has no upper bound, so mu must contain such an entry. An entry with rn 523 (the
                // number WriteIndex writes) moves the copy start to the next entry, which leaves
                // the old index out.
                while (worksheet.mu[num].rn != 512)
                {
                    if (worksheet.mu[num].rn == 523)
                    {
                        num2 = worksheet.mu[num + 1].ro;
                    }
                    num++;
                }
                // No 523 entry came before the 512 one, so the copy starts at the first entry, or
                // at the second when the first is record 94; record 94 is written again near the
                // end.
                if (num2 == 0)
                {
                    if (worksheet.mu[0].rn == 94)
                    {
                        num2 = worksheet.mu[1].ro;
                    }
                    else
                    {
                        num2 = worksheet.mu[0].ro;
                    }
                }
                // Copies the old bytes from num2 up to the start of the old 512 record, then
                // writes new dimensions and row blocks in place of the old ones.
                int num3 = worksheet.mu[num].ro;
                byte[] array = new byte[num3 - num2];
                Array.Copy(oldstream, num2, array, 0, array.Length);
                mp.AddRange(array);
                WriteDimensions();
                WriteRowBlocks();
                // Moves num to just past the last entry with rn 215 (the DbCell number), so the
                // copy resumes after the old row blocks. If there is no such entry, num stays on
                // the old 512 entry.
                for (int i = num; i < worksheet.mu.Count; i++)
                {
                    if (worksheet.mu[i].rn == 215)
                    {
                        num = i + 1;
                    }
                }
                num2 = worksheet.mu[num].ro;
                // Skips to the entry with rn 574, the number WriteWindow2 writes, and then past
                // it.
                while (worksheet.mu[num].rn != 574)
                {
                    num++;
                }
                num++;
                // From there, num ends up just after the last entry with rn 160, 65 or 29. The
                // second copy runs from the end of the old row blocks up to that point.
                for (int j = num; j < worksheet.mu.Count; j++)
                {
                    if (worksheet.mu[j].rn == 160 || worksheet.mu[j].rn == 65 || worksheet.mu[j].rn == 29)
                    {
                        num = j + 1;
                    }
                }
                num3 = worksheet.mu[num].ro;
                array = new byte[num3 - num2];
                Array.Copy(oldstream, num2, array, 0, array.Length);
                mp.AddRange(array);
                // The standard width record is only added in the mq >= 1536 form; the fresh path
                // adds it unconditionally.
                if (mq >= 1536)
                {
                    WriteStandardWidth();
                }
                WriteMergedCells();
                // A single old 153 and a single old 229 entry at this position are skipped, since
                // WriteStandardWidth and WriteMergedCells have just produced those records again.
                if (worksheet.mu[num].rn == 153)
                {
                    num++;
                }
                if (worksheet.mu[num].rn == 229)
                {
                    num++;
                }
                num2 = worksheet.mu[num].ro;
                // The third copy runs up to the entry with rn 10. Adding 4 makes it end after that
                // record's 4-byte header.
                while (worksheet.mu[num].rn != 10)
                {
                    num++;
                }
                num3 = worksheet.mu[num].ro + 4;
                array = new byte[num3 - num2];
                Array.Copy(oldstream, num2, array, 0, array.Length);
                mp.AddRange(array);
                WriteIndex();
                // When the old stream started with record 94, the record is written again as an id
                // with a zero length, just before the end record.
                if (worksheet.mu[0].rn == 94)
                {
                    mr(new byte[4]
                    {
                        94,
                        0,
                        0,
                        0
                    });
                }
                mr(BIFFTYPE.EOF);
                return;
            }
            // The fresh path. WriteIndex follows WriteRowBlocks because it needs the offsets in
            // RecordOffsets.
            WriteColumnInfos();
            WriteDimensions();
            WriteRowBlocks();
            WriteWindow2(worksheet);
            WriteStandardWidth();
            WriteMergedCells();
            WriteIndex();
            mr(BIFFTYPE.EOF);
            mt();
        }

        /// <summary>
        /// Merges neighbouring columns that share a style index and width into one 12-byte record
        /// (id 125). A run only starts at a column that differs from the default (style 15 or width
        /// nh), so every column in it differs too. Example: columns 3–5 with width 3000 and column
        /// 6 different give one record covering 3 to 5.
        /// </summary>
        internal void WriteColumnInfos()
        {
            for (int i = 0; i < SourceSheet.Columns.Count; i++)
            {
                if (SourceSheet.Columns[i].defaultXfIndex != 15 || SourceSheet.Columns[i].widthUnits != SourceSheet.nh)
                {
                    int num = i;
                    int num2 = i + 1;
                    while (num2 < SourceSheet.Columns.Count && SourceSheet.Columns[num].defaultXfIndex == SourceSheet.Columns[num2].defaultXfIndex && SourceSheet.Columns[num].widthUnits == SourceSheet.Columns[num2].widthUnits)
                    {
                        num2++;
                    }
                    // num2 is one past the run when the while loop stops, so it is decremented to
                    // the run's last column. The for loop then carries on after it.
                    num2--;
                    i = num2;
                    byte[] array = new byte[16];
                    BitConverter.GetBytes((ushort)125).CopyTo(array, 0);
                    BitConverter.GetBytes((ushort)12).CopyTo(array, 2);
                    BitConverter.GetBytes((ushort)num).CopyTo(array, 4);
                    BitConverter.GetBytes((ushort)num2).CopyTo(array, 6);
                    BitConverter.GetBytes((ushort)SourceSheet.Columns[num].widthUnits).CopyTo(array, 8);
                    BitConverter.GetBytes(SourceSheet.Columns[num].defaultXfIndex).CopyTo(array, 10);
                    // Columns[i] is the run's last column and has the same width as the first, so
                    // this is the run's width check. It sets option value 2; bytes 14–15 stay
                    // zero.
                    if (SourceSheet.Columns[i].widthUnits != SourceSheet.nh)
                    {
                        BitConverter.GetBytes((ushort)2).CopyTo(array, 12);
                    }
                    ms(array);
                }
            }
        }

        internal void WriteDimensions()
        {
            byte[] array;
            // This branch tests the writer's BIFF_Version; WriteWindow2 tests the worksheet's. The
            // BIFF8 form writes rows as 32-bit values and columns as 16-bit values. A FirstRow of
            // -1 gives a row range of 0 to 0, but the column fields are still filled in.
            if (BIFF_Version == BIFF_VERSION.BIFF8)
            {
                array = new byte[18];
                BitConverter.GetBytes((ushort)512).CopyTo(array, 0);
                BitConverter.GetBytes((ushort)14).CopyTo(array, 2);
                if (SourceSheet.FirstRow == -1)
                {
                    BitConverter.GetBytes(0u).CopyTo(array, 4);
                    BitConverter.GetBytes(0u).CopyTo(array, 8);
                }
                else
                {
                    BitConverter.GetBytes((uint)SourceSheet.FirstRow).CopyTo(array, 4);
                    BitConverter.GetBytes((uint)(SourceSheet.LastRow + 1)).CopyTo(array, 8);
                }
                BitConverter.GetBytes((ushort)SourceSheet.FirstColumn).CopyTo(array, 12);
                BitConverter.GetBytes((ushort)SourceSheet.LastColumn + 1).CopyTo(array, 14);
                BitConverter.GetBytes((ushort)0).CopyTo(array, 16);
            }
            else
            {
                array = new byte[14];
                BitConverter.GetBytes((ushort)512).CopyTo(array, 0);
                BitConverter.GetBytes((ushort)10).CopyTo(array, 2);
                if (SourceSheet.FirstRow == -1)
                {
                    BitConverter.GetBytes((ushort)0).CopyTo(array, 4);
                    BitConverter.GetBytes((ushort)0).CopyTo(array, 6);
                }
                else
                {
                    BitConverter.GetBytes((ushort)SourceSheet.FirstRow).CopyTo(array, 4);
                    // As in the BIFF8 branch, `(ushort)x + 1` is an int, so four bytes land at
                    // 6–9. The column write at 8 then overwrites the upper half, and the same
                    // happens at 10/12. The order of these lines matters.
                    BitConverter.GetBytes((ushort)SourceSheet.LastRow + 1).CopyTo(array, 6);
                }
                BitConverter.GetBytes((ushort)SourceSheet.FirstColumn).CopyTo(array, 8);
                BitConverter.GetBytes((ushort)SourceSheet.LastColumn + 1).CopyTo(array, 10);
                BitConverter.GetBytes((ushort)0).CopyTo(array, 12);
            }
            ms(array);
        }

        internal void WriteRowBlocks()
        {
            // Blocks start at FirstRow and cover 32 rows each. Example: rows 5–70 give blocks
            // starting at 5, 37 and 69.
            if (SourceSheet.my >= 0 && SourceSheet.FirstRow > -1)
            {
                for (int i = SourceSheet.FirstRow; i <= SourceSheet.LastRow; i += 32)
                {
                    WriteRowBlock(i);
                }
            }
        }

        /// <summary>
        /// Writes all row records of the block first, then each row's cells, then a DbCell. count
        /// holds mp.Count at the block start, so every later difference is a byte distance inside
        /// the block.
        /// </summary>
        internal void WriteRowBlock(int num)
        {
            int count = mp.Count;
            List<ushort> list = new List<ushort>();
            int num2 = num;
            while (num2 < num + 32 && num2 <= SourceSheet.LastRow)
            {
                if (SourceSheet.Rows[num2].IsNotEmptySells)
                {
                    WriteRowRecord(num2);
                }
                num2++;
            }
            ushort num3 = 0;
            for (int i = num; i < num + 32 && i <= SourceSheet.LastRow; i++)
            {
                if (!SourceSheet.Rows[i].IsNotEmptySells)
                {
                    continue;
                }
                // Trace with three non-empty rows (60 bytes of row records) whose cells take C1
                // and C2 bytes. The first entry is 60−20−0 = 40, the distance from the second row
                // record to the first cell. num3 becomes 40, and the next entry is 60+C1−20−40 =
                // C1. After that each entry is the size of the previous row's cells.
                list.Add((ushort)(mp.Count - count - 20 - num3));
                num3 += list[list.Count - 1];
                for (int j = SourceSheet.Rows[i].colMin; j <= SourceSheet.Rows[i].colMax; j++)
                {
                    if (SourceSheet.Rows[i][j] == null)
                    {
                        continue;
                    }
                    // Skips cells with no value, style 15, and no formula bytes to write. A
                    // FORMULA cell with FormulaBytes is kept even when its Value is null.
                    if (SourceSheet.Cell(i, j).Value == null && SourceSheet.Cell(i, j).DefaultStyleIndex == 15 && (SourceSheet.Cell(i, j).ValueKind != CellType.FORMULA || SourceSheet.Cell(i, j).FormulaBytes == null))
                    {
                        continue;
                    }
                    switch (SourceSheet.Rows[i][j].ValueKind)
                    {
                        case CellType.EMPTY:
                            continue;
                        case CellType.BLANK:
                            WriteBlankCell(i, j);
                            continue;
                        case CellType.LABEL:
                            WriteLabelCell(i, j);
                            continue;
                        case CellType.NUMBER:
                        case CellType.RK:
                            WriteNumberCell(i, j);
                            continue;
                        case CellType.BOOLERR:
                            WriteBoolErrCell(i, j);
                            continue;
                        // The only case that leaves the switch. The others continue the column
                        // loop, so only formulas get the code below.
                        case CellType.FORMULA:
                            break;
                        default:
                            continue;
                    }
                    WriteFormulaCell(i, j);
                    // A result type of 0 goes with a string result, which is written straight
                    // after its formula record.
                    if (SourceSheet.Cell(i, j).FormulaResultType == 0 && SourceSheet.Cell(i, j).Text != null)
                    {
                        WriteStringResult(i, j);
                    }
                }
            }
            // The first DbCell field is the block's byte length. The DbCell is written right after
            // the block, so this is the distance back to the block's first row record.
            WriteDbCell((uint)(mp.Count - count), list);
        }

        internal void WriteDbCell(uint current, List<ushort> cached)
        {
            // The payload is a 32-bit block length plus one 16-bit offset per non-empty row.
            // Example: 3 rows give a 10-byte payload in a 14-byte record.
            int num = 4 + cached.Count * 2;
            byte[] array = new byte[num + 4];
            BitConverter.GetBytes((ushort)215).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)num).CopyTo(array, 2);
            BitConverter.GetBytes(current).CopyTo(array, 4);
            for (int i = 0; i < cached.Count; i++)
            {
                BitConverter.GetBytes(cached[i]).CopyTo(array, 8 + i * 2);
            }
            RecordOffsets.Add(mp.Count);
            ms(array);
        }

        /// <summary>
        /// Row record 520 with a 16-byte payload: row number, first column, last column + 1,
        /// height, two zero words, option flags and the row's style index.
        /// </summary>
        internal void WriteRowRecord(int row)
        {
            byte[] array = new byte[20];
            BitConverter.GetBytes((ushort)520).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)16).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)row).CopyTo(array, 4);
            BitConverter.GetBytes((ushort)SourceSheet.Rows[row].colMin).CopyTo(array, 6);
            BitConverter.GetBytes((ushort)(SourceSheet.Rows[row].colMax + 1)).CopyTo(array, 8);
            ushort num = 0;
            if (SourceSheet.Rows[row].Font == SourceSheet.wb.DefaultFont && SourceSheet.Rows[row].heightUnits == SourceSheet.ng)
            {
                BitConverter.GetBytes((ushort)SourceSheet.Rows[row].heightUnits | 0x8000).CopyTo(array, 10);
            }
            else
            {
                // Measures the row font's line height. A height matching that measurement times
                // nf.mi counts as derived from the font; any other height adds flag 64. A new
                // Graphics (on a 1x1 bitmap, so no display is needed) is created for every such row.
                Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
                uint num2 = (uint)Math.Ceiling(graphics.MeasureString("!", SourceSheet.Rows[row].Font).Height);
                // Example: a font measured at 15 with wb.mi of 20 matches a height of 300, and num
                // stays 0. Any other height keeps num at 64, which is added to the flags below.
                if (num2 * SourceSheet.wb.mi == SourceSheet.Rows[row].heightUnits)
                {
                    BitConverter.GetBytes((ushort)SourceSheet.Rows[row].heightUnits).CopyTo(array, 10);
                }
                else
                {
                    BitConverter.GetBytes((ushort)SourceSheet.Rows[row].heightUnits).CopyTo(array, 10);
                    num = 64;
                }
            }
            BitConverter.GetBytes((ushort)0).CopyTo(array, 12);
            BitConverter.GetBytes((ushort)0).CopyTo(array, 14);
            // Rows with style 15 get flags 256 + num. Other rows get 384 + num, so a non-default
            // style index adds 128.
            if (SourceSheet.Rows[row].defaultXfIndex == 15)
            {
                BitConverter.GetBytes((ushort)(256 + num)).CopyTo(array, 16);
                BitConverter.GetBytes(SourceSheet.Rows[row].defaultXfIndex).CopyTo(array, 18);
            }
            else
            {
                BitConverter.GetBytes((ushort)(384 + num)).CopyTo(array, 16);
                BitConverter.GetBytes(SourceSheet.Rows[row].defaultXfIndex).CopyTo(array, 18);
            }
            ms(array);
        }

        /// <summary>
        /// Each DbCell offset is StreamOffset + saved position + this record's own length + a
        /// constant (20 or 12). Example: in the wide form with one DbCell at 300 and StreamOffset
        /// 1000, the payload is 20, the record is 24 bytes, and the entry is 1000 + 300 + 24 + 20 =
        /// 1344.
        /// </summary>
        internal void WriteIndex()
        {
            byte[] array;
            if (mq >= 1536)
            {
                // Wide form: four zero bytes, my and mz + 1 as 32-bit values, a zero word, and
                // then the offsets from byte 20.
                int num = 16 + RecordOffsets.Count * 4;
                array = new byte[num + 4];
                BitConverter.GetBytes((ushort)523).CopyTo(array, 0);
                BitConverter.GetBytes((ushort)num).CopyTo(array, 2);
                BitConverter.GetBytes(0u).CopyTo(array, 4);
                BitConverter.GetBytes((uint)SourceSheet.my).CopyTo(array, 8);
                BitConverter.GetBytes((uint)(SourceSheet.mz + 1)).CopyTo(array, 12);
                BitConverter.GetBytes(0u).CopyTo(array, 16);
                for (int i = 0; i < RecordOffsets.Count; i++)
                {
                    BitConverter.GetBytes((uint)((long)StreamOffset + RecordOffsets[i] + array.Length + 20L)).CopyTo(array, i * 4 + 20);
                }
            }
            else
            {
                // Byte form: my and mz + 1 take only 16 bits each, and the offsets start at byte
                // 16.
                int num2 = 12 + RecordOffsets.Count * 4;
                array = new byte[num2 + 4];
                BitConverter.GetBytes((ushort)523).CopyTo(array, 0);
                BitConverter.GetBytes((ushort)num2).CopyTo(array, 2);
                BitConverter.GetBytes(0u).CopyTo(array, 4);
                BitConverter.GetBytes((ushort)SourceSheet.my).CopyTo(array, 8);
                BitConverter.GetBytes((ushort)(SourceSheet.mz + 1)).CopyTo(array, 10);
                BitConverter.GetBytes(0u).CopyTo(array, 12);
                for (int j = 0; j < RecordOffsets.Count; j++)
                {
                    BitConverter.GetBytes((uint)((long)StreamOffset + RecordOffsets[j] + array.Length + 12L)).CopyTo(array, j * 4 + 16);
                }
            }
            mr(array);
        }

        internal void WriteBlankCell(int row, int col)
        {
            byte[] array = new byte[10];
            BitConverter.GetBytes((ushort)513).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)6).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)row).CopyTo(array, 4);
            BitConverter.GetBytes((ushort)col).CopyTo(array, 6);
            BitConverter.GetBytes(SourceSheet.Rows[row][col].DefaultStyleIndex).CopyTo(array, 8);
            ms(array);
        }

        /// <summary>
        /// In the wide form, a string found in SharedStringTable becomes a record 253 holding its
        /// index. Otherwise the text is written inline as record 516, and the byte form always
        /// writes it inline.
        /// </summary>
        internal void WriteLabelCell(int row, int col)
        {
            if (mq >= 1536)
            {
                int num = -1;
                if (SharedStringTable != null && SharedStringTable.Count > 0)
                {
                    ac.SharedString sharedString;
                    // The key must be built the same way the table's keys were built: plain Text
                    // when ValueFormatted is empty or null, otherwise Text together with the
                    // encoded HTML runs. A different hash makes IndexOfKey return -1.
                    if (SourceSheet.Cell(row, col).ValueFormatted == "" || SourceSheet.Cell(row, col).ValueFormatted == null)
                    {
                        sharedString = new ac.SharedString(SourceSheet.Cell(row, col).Text);
                    }
                    else
                    {
                        byte[] @base = TextEncoder.EncodeHtmlRuns(SourceSheet.Cell(row, col).ValueFormatted, SourceSheet.Cell(row, col).FontInfo);
                        sharedString = new ac.SharedString(SourceSheet.Cell(row, col).Text, @base);
                    }
                    new ac.SharedStringContext();
                    num = SharedStringTable.IndexOfKey(sharedString.GetHashCode());
                }
                // num is -1 when the table is null or empty, or when the hash is not a key, so
                // those cases write the text inline.
                if (num >= 0)
                {
                    byte[] array = new byte[14];
                    BitConverter.GetBytes((ushort)253).CopyTo(array, 0);
                    BitConverter.GetBytes((ushort)10).CopyTo(array, 2);
                    BitConverter.GetBytes((ushort)row).CopyTo(array, 4);
                    BitConverter.GetBytes((ushort)col).CopyTo(array, 6);
                    BitConverter.GetBytes(SourceSheet.Cell(row, col).DefaultStyleIndex).CopyTo(array, 8);
                    BitConverter.GetBytes((uint)num).CopyTo(array, 10);
                    ms(array);
                }
                else
                {
                    List<byte> list = new List<byte>();
                    byte[] collection = ac.StringEncoder.EncodeUnicodeStringWithLength(SourceSheet.Cell(row, col).Text);
                    // The payload is row, column and style (6 bytes) plus the encoded string,
                    // whose own length prefix comes from EncodeUnicodeStringWithLength.
                    int num2 = 6 + collection.Length;
                    list.AddRange(BitConverter.GetBytes((ushort)516));
                    list.AddRange(BitConverter.GetBytes((ushort)num2));
                    list.AddRange(BitConverter.GetBytes((ushort)row));
                    list.AddRange(BitConverter.GetBytes((ushort)col));
                    list.AddRange(BitConverter.GetBytes(SourceSheet.Cell(row, col).DefaultStyleIndex));
                    list.AddRange(collection);
                    ms(list.ToArray());
                }
            }
            else
            {
                string text = SourceSheet.Rows[row][col].Text;
                // The payload is row, column, style and a 16-bit length (8 bytes) plus one byte
                // per char. The (byte) cast keeps only the low 8 bits of each char.
                int num3 = 8 + text.Length;
                byte[] array2 = new byte[num3 + 4];
                BitConverter.GetBytes((ushort)516).CopyTo(array2, 0);
                BitConverter.GetBytes((ushort)num3).CopyTo(array2, 2);
                BitConverter.GetBytes((ushort)row).CopyTo(array2, 4);
                BitConverter.GetBytes((ushort)col).CopyTo(array2, 6);
                BitConverter.GetBytes(SourceSheet.Rows[row][col].DefaultStyleIndex).CopyTo(array2, 8);
                BitConverter.GetBytes((ushort)text.Length).CopyTo(array2, 10);
                for (int i = 0; i < text.Length; i++)
                {
                    array2[i + 12] = (byte)text[i];
                }
                ms(array2);
            }
        }

        internal void WriteNumberCell(int row, int col)
        {
            byte[] array = new byte[18];
            BitConverter.GetBytes((ushort)515).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)14).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)row).CopyTo(array, 4);
            BitConverter.GetBytes((ushort)col).CopyTo(array, 6);
            BitConverter.GetBytes(SourceSheet.Rows[row][col].DefaultStyleIndex).CopyTo(array, 8);
            double value = Convert.ToDouble(SourceSheet.Rows[row][col].Value);
            BitConverter.GetBytes(value).CopyTo(array, 10);
            ms(array);
        }

        internal void WriteBoolErrCell(int row, int col)
        {
            byte[] array = new byte[12];
            BitConverter.GetBytes((ushort)517).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)8).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)row).CopyTo(array, 4);
            BitConverter.GetBytes((ushort)col).CopyTo(array, 6);
            BitConverter.GetBytes(SourceSheet.Rows[row][col].DefaultStyleIndex).CopyTo(array, 8);
            // A bool Value writes 0 or 1 with a zero type byte. Any other value writes ErrorCode
            // with type byte 1.
            if (SourceSheet.Rows[row][col].Value is bool)
            {
                array[10] = (byte)(((bool)SourceSheet.Rows[row][col].Value) ? 1 : 0);
                array[11] = 0;
            }
            else
            {
                array[10] = SourceSheet.Rows[row][col].ErrorCode;
                array[11] = 1;
            }
            ms(array);
        }

        /// <summary>
        /// The payload is row, column, style, an 8-byte result, 16-bit ExtraFlags and four zero
        /// bytes (20 in all), followed by FormulaBytes from byte 24 to the end.
        /// </summary>
        internal void WriteFormulaCell(int row, int col)
        {
            int num = 20 + SourceSheet.Cell(row, col).FormulaBytes.Length;
            byte[] array = new byte[4 + num];
            BitConverter.GetBytes((ushort)6).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)num).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)row).CopyTo(array, 4);
            BitConverter.GetBytes((ushort)col).CopyTo(array, 6);
            BitConverter.GetBytes(SourceSheet.Rows[row][col].DefaultStyleIndex).CopyTo(array, 8);
            // Cases 0–3 write the 64-bit pattern 0xFFFF000000000000 with the case number in the
            // low byte. Case 1 adds 0x10000 when Value is true, and case 2 puts ErrorCode in bits
            // 16–23. Case 5 writes Value as a double. Other types leave the eight bytes zero.
            switch (SourceSheet.Rows[row][col].FormulaResultType)
            {
                case 0:
                    BitConverter.GetBytes(18446462598732840960uL).CopyTo(array, 10);
                    break;
                case 1:
                    {
                        ulong value = 18446462598732840961uL;
                        if ((bool)SourceSheet.Rows[row][col].Value)
                        {
                            value = 18446462598732906497uL;
                        }
                        BitConverter.GetBytes(value).CopyTo(array, 10);
                        break;
                    }
                case 2:
                    {
                        ulong value2 = 18446462598732840962uL | (uint)(SourceSheet.Rows[row][col].ErrorCode << 16);
                        BitConverter.GetBytes(value2).CopyTo(array, 10);
                        break;
                    }
                case 3:
                    BitConverter.GetBytes(18446462598732840963uL).CopyTo(array, 10);
                    break;
                case 5:
                    BitConverter.GetBytes(Convert.ToDouble(SourceSheet.Rows[row][col].Value)).CopyTo(array, 10);
                    break;
            }
            BitConverter.GetBytes((ushort)SourceSheet.Rows[row][col].ExtraFlags).CopyTo(array, 18);
            Array.Copy(SourceSheet.Rows[row][col].FormulaBytes, 0, array, 24, SourceSheet.Rows[row][col].FormulaBytes.Length);
            ms(array);
            ushort num2 = 2;
            // The byte at index 2 of FormulaBytes picks the follow-up. A value of 2 is read as a
            // TableRef token. A value of 1, when bit 8 of ExtraFlags is clear, is read as an
            // ExpressionRef.
            if (SourceSheet.Rows[row][col].FormulaBytes[num2] == 2)
            {
                App.Formulas.TableRef tableRef = (App.Formulas.TableRef)App.Formulas.FormulaToken.CreateToken(SourceSheet.Rows[row][col].FormulaBytes, num2);
                uint row2 = tableRef.Row;
                uint col2 = tableRef.Col;
                // The stored record, looked up by a "row,col" key, is written only by the cell the
                // reference names, so a record shared by many cells is written once, after its
                // anchor's formula.
                if (SourceSheet.nj.ContainsKey(row2.ToString() + "," + col2.ToString()) && row == row2 && col == col2)
                {
                    ms(SourceSheet.nj[row2.ToString() + "," + col2.ToString()].CopyRecordBytes());
                }
            }
            else if ((SourceSheet.Rows[row][col].ExtraFlags & 8u) != 8 && SourceSheet.Rows[row][col].FormulaBytes[num2] == 1)
            {
                App.Formulas.ExpressionRef expressionRef = (App.Formulas.ExpressionRef)App.Formulas.FormulaToken.CreateToken(SourceSheet.Rows[row][col].FormulaBytes, num2);
                uint row3 = expressionRef.Row;
                uint col3 = expressionRef.Col;
                if (SourceSheet.FormulaArray.ContainsKey(row3.ToString() + "," + col3.ToString()) && row == row3 && col == col3)
                {
                    ms(SourceSheet.FormulaArray[row3.ToString() + "," + col3.ToString()].CopyRecordBytes());
                }
            }
        }

        /// <summary>
        /// Written right after the formula record in both forms. The wide form's length is just the
        /// encoded string, including its own length prefix. The byte form is a 16-bit length plus
        /// the low byte of each char.
        /// </summary>
        internal void WriteStringResult(int row, int col)
        {
            if (mq >= 1536)
            {
                List<byte> list = new List<byte>();
                byte[] collection = ac.StringEncoder.EncodeUnicodeStringWithLength(SourceSheet.Cell(row, col).Text);
                list.AddRange(BitConverter.GetBytes((ushort)519));
                list.AddRange(BitConverter.GetBytes((ushort)collection.Length));
                list.AddRange(collection);
                ms(list.ToArray());
                return;
            }
            string text = SourceSheet.Rows[row][col].Text;
            int num = text.Length + 2;
            byte[] array = new byte[num + 4];
            BitConverter.GetBytes((ushort)519).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)num).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)text.Length).CopyTo(array, 4);
            for (int i = 0; i < text.Length; i++)
            {
                array[i + 6] = (byte)text[i];
            }
            ms(array);
        }

        /// <summary>
        /// The payload is 18 bytes in BIFF8 and 10 otherwise. Only the option word comes from
        /// tws.ViewOptions, and bytes 6–9 are zero.
        /// </summary>
        internal void WriteWindow2(Worksheet tws)
        {
            int num;
            if (SourceSheet.BIFF_Version == BIFF_VERSION.BIFF8)
            {
                num = 18;
            }
            else
            {
                num = 10;
            }
            byte[] array = new byte[num + 4];
            BitConverter.GetBytes((ushort)574).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)num).CopyTo(array, 2);
            ushort src = tws.ViewOptions.options;
            BitConverter.GetBytes(src).CopyTo(array, 4);
            BitConverter.GetBytes((ushort)0).CopyTo(array, 6);
            BitConverter.GetBytes((ushort)0).CopyTo(array, 8);
            if (SourceSheet.BIFF_Version == BIFF_VERSION.BIFF8)
            {
                // BIFF8 stores 64 as a 16-bit value at 10 and leaves the rest zero. The shorter
                // form writes a 32-bit zero over bytes 10–13.
                ushort src2 = 64;
                BitConverter.GetBytes(src2).CopyTo(array, 10);
            }
            else
            {
                uint src3 = 0u;
                BitConverter.GetBytes(src3).CopyTo(array, 10);
            }
            ms(array);
        }

        internal void WriteStandardWidth()
        {
            byte[] array = new byte[6];
            BitConverter.GetBytes((ushort)153).CopyTo(array, 0);
            BitConverter.GetBytes((ushort)2).CopyTo(array, 2);
            BitConverter.GetBytes((ushort)SourceSheet.nh).CopyTo(array, 4);
            ms(array);
        }

        internal void WriteMergedCells()
        {
            // Splits the merged ranges into records of at most 1027 ranges, 8 bytes each. Example:
            // 2100 ranges give Ceiling(2100/1027) = 3 records of 1027, 1027 and 46 ranges, the
            // full ones with a payload of 2 + 1027·8 = 8218 bytes. With no ranges, nothing is
            // written.
            for (int i = 0; (double)i < Math.Ceiling((double)SourceSheet.MergedCollection.Count / 1027.0); i++)
            {
                int j = SourceSheet.MergedCollection.Count - i * 1027;
                if (j > 1027)
                {
                    j = 1027;
                }
                byte[] array = new byte[6 + j * 8];
                BitConverter.GetBytes((ushort)229).CopyTo(array, 0);
                BitConverter.GetBytes((ushort)(2 + j * 8)).CopyTo(array, 2);
                BitConverter.GetBytes((ushort)j).CopyTo(array, 4);
                for (int k = 0; k < j; k++)
                {
                    // num is the range's index in MergedCollection: chunk i times 1027 plus its
                    // slot k within the chunk.
                    int num = i * 1027 + k;
                    BitConverter.GetBytes((ushort)SourceSheet.MergedCollection[num].FirstRow).CopyTo(array, 6 + k * 8);
                    BitConverter.GetBytes((ushort)SourceSheet.MergedCollection[num].LastRow).CopyTo(array, 8 + k * 8);
                    BitConverter.GetBytes((ushort)SourceSheet.MergedCollection[num].FirstColumn).CopyTo(array, 10 + k * 8);
                    BitConverter.GetBytes((ushort)SourceSheet.MergedCollection[num].LastColumn).CopyTo(array, 12 + k * 8);
                }
                ms(array);
            }
        }
    }
}
