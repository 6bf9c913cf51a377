using System;
using System.Collections.Generic;
using System.Drawing;
using Bytescout.XLS.BaseClasses;
using BiffWriting;
using FontModel;

namespace Bytescout.XLS
{
    /// <summary>
    /// The workbook: its worksheets plus the shared font, cell-format and number-format tables
    /// that cells point into, and what was read of an opened file's global records.
    /// </summary>
    public class XLSWorkBook
    {
        private Worksheets worksheets;

        /// <summary>Shared fonts; entry 0 is the default font.</summary>
        internal FontDescriptorList FontList = new FontDescriptorList();

        /// <summary>Shared cell formats; entry 0 is the default format.</summary>
        internal CellFormatList CellFormatList = new CellFormatList();

        /// <summary>Number formats (built-in and custom).</summary>
        internal NumberFormatTable FormatList = new NumberFormatTable();

        /// <summary>Supporting books (SUPBOOK) read from a file.</summary>
        internal List<BiffRecords.SupBook> md = new List<BiffRecords.SupBook>();

        /// <summary>EXTERNSHEET record read from a file, or null.</summary>
        internal BiffRecords.ExternSheetRecord me;

        /// <summary>Defined names (NAME) read from a file.</summary>
        internal List<BiffRecords.NameRecord> mf = new List<BiffRecords.NameRecord>();

        /// <summary>True for BIFF8 (Excel 97 and later).</summary>
        internal bool mg = true;

        /// <summary>Row height scale: pixels per 74 points (see Row.Height).</summary>
        internal double mh;

        /// <summary>Twips per pixel.</summary>
        internal uint mi;

        /// <summary>Column width scale: pixels per character of the default font.</summary>
        internal double mj;

        /// <summary>Index of the active sheet (WINDOW1).</summary>
        internal ushort mk;

        /// <summary>Position and id of each global record of an opened file.</summary>
        internal List<RecordLocation> ly = new List<RecordLocation>();

        internal Font DefaultFont;

        public XLSWorkBook()
        {
            DefaultFont = FontList[0].Font;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                mi = (uint)Math.Round(1440.0 / graphics.DpiY);
                mh = 74.0 * 20.0 / mi;
                mj = Math.Round(graphics.MeasureString("0", DefaultFont, PointF.Empty, StringFormat.GenericTypographic).Width);
            }
            if (mj < 1)
                mj = 7;
            worksheets = new Worksheets(this);
        }

        internal bool BIFF8
        {
            get { return mg; }
        }

        public Worksheets Worksheets
        {
            get { return worksheets; }
        }
    }

    /// <summary>The workbook's worksheets, in tab order.</summary>
    public class Worksheets
    {
        private XLSWorkBook workbook;
        private List<Worksheet> list = new List<Worksheet>();

        internal Worksheets(XLSWorkBook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>Appends a new empty sheet with that name and returns it.</summary>
        public Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet(name, workbook);
            mo(sheet);
            return sheet;
        }

        /// <summary>Appends a sheet; the first sheet is the selected one.</summary>
        internal void mo(Worksheet sheet)
        {
            if (list.Count > 0)
                sheet.ViewOptions.options &= unchecked((ushort)~0x0600);
            list.Add(sheet);
        }

        public Worksheet this[int index]
        {
            get { return list[index]; }
        }

        public Worksheet this[string name]
        {
            get { return ByName(name); }
        }

        /// <summary>The sheet with that name, or null.</summary>
        public Worksheet ByName(string name)
        {
            int i = IndexOf(name);
            return i < 0 ? null : list[i];
        }

        /// <summary>Position of the sheet with that name (case-insensitive, as in Excel), or -1.</summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (string.Equals(list[i].Name, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public int Count
        {
            get { return list.Count; }
        }
    }

    /// <summary>WINDOW2 option flags of a sheet.</summary>
    internal class SheetViewOptions
    {
        /// <summary>Gridlines, headers, zeros, outline symbols, default grid colour, selected and active.</summary>
        internal ushort options = 0x06B6;
    }

    /// <summary>One worksheet: rows of cells, column settings and merged areas.</summary>
    public class Worksheet
    {
        internal XLSWorkBook wb;
        private string name;
        private Rows rows;
        private Columns columns;

        /// <summary>Default row height in twips.</summary>
        internal uint ng = 255;

        /// <summary>Default column width in 1/256 of a character.</summary>
        internal uint nh = 8 * 256;

        /// <summary>Merged areas.</summary>
        internal List<CellRangeAddress> MergedCollection = new List<CellRangeAddress>();

        /// <summary>Array formulas (ARRAY records) by "row,col" of their anchor.</summary>
        internal Dictionary<string, BiffRecords.ArrayFormulaRecord> FormulaArray = new Dictionary<string, BiffRecords.ArrayFormulaRecord>();

        /// <summary>Table operations (TABLEOP records) by "row,col" of their anchor.</summary>
        internal Dictionary<string, BiffRecords.TableRecord> nj = new Dictionary<string, BiffRecords.TableRecord>();

        /// <summary>Position and id of each record of this sheet in an opened file.</summary>
        internal List<RecordLocation> mu = new List<RecordLocation>();

        /// <summary>Position of this sheet's BOUNDSHEET stream-offset field while saving.</summary>
        internal int mv;

        /// <summary>Stream offset of this sheet's BOF in an opened file.</summary>
        internal uint mw;

        /// <summary>Stream offset where this sheet ends in an opened file.</summary>
        internal int mx;

        /// <summary>Lowest and highest row index reached through cells; -1 when none.</summary>
        internal int my = -1;
        internal int mz = -1;

        /// <summary>Column bound from the DIMENSIONS record of an opened file.</summary>
        internal int nb;

        internal SheetViewOptions ViewOptions = new SheetViewOptions();

        internal Worksheet(string name, XLSWorkBook workbook)
        {
            this.name = name;
            wb = workbook;
            rows = new Rows(workbook, this);
            columns = new Columns(workbook, this);
        }

        internal Worksheet(BiffRecords.BoundSheetRecord record, XLSWorkBook workbook)
            : this(record.Name, workbook)
        {
            mw = record.StreamPosition;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Rows Rows
        {
            get { return rows; }
        }

        public Columns Columns
        {
            get { return columns; }
        }

        /// <summary>Default width of columns created from now on, in 1/256 of a character.</summary>
        public uint DefaultColumnWidth
        {
            get { return nh; }
            set { nh = value; }
        }

        /// <summary>The cell at row and column (both from 0); rows and cells are created as needed.</summary>
        public Cell Cell(int row, int column)
        {
            if (row < my || my == -1)
                my = row;
            if (row > mz)
                mz = row;
            return rows[row][column];
        }

        /// <summary>First row index, or -1 for a sheet without rows.</summary>
        public int FirstRow
        {
            get { return rows.Count == 0 ? -1 : 0; }
        }

        public int LastRow
        {
            get { return rows.Count - 1; }
        }

        public int FirstColumn
        {
            get { return 0; }
        }

        /// <summary>Highest cell column over all rows (0 for an empty sheet).</summary>
        public int LastColumn
        {
            get
            {
                int last = 0;
                for (int i = 0; i < rows.Count; i++)
                {
                    if (rows[i].colMax > last)
                        last = rows[i].colMax;
                }
                return last;
            }
        }

        internal Constants.BIFF_VERSION BIFF_Version
        {
            get { return wb.mg ? Constants.BIFF_VERSION.BIFF8 : Constants.BIFF_VERSION.BIFF5; }
        }

        /// <summary>
        /// Sheet part of a 3D reference ("Sheet1" or "Sheet1:Sheet3") for an EXTERNSHEET entry.
        /// </summary>
        internal string nl(int refIndex)
        {
            if (wb.me == null)
                throw new FormulaReferenceException();
            int first = wb.me.GetFirstTab((ushort)refIndex);
            int last = wb.me.GetLastTab((ushort)refIndex);
            if (first < 0 || first >= wb.Worksheets.Count)
                throw new FormulaReferenceException();
            string text = wb.Worksheets[first].Name;
            if (last != first && last >= 0 && last < wb.Worksheets.Count)
                text += ":" + wb.Worksheets[last].Name;
            return text + "!";
        }
    }
}
