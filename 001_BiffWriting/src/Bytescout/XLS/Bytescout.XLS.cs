/*
 * Keeps a worksheet's grid as a list of Row objects, each holding its own list of Cell objects,
 * and grows both lists on demand when an indexer reads past the end. Column has no storage of its
 * own for access: it reaches a cell as worksheet.Rows[row][columnIndex], so column reads and style
 * changes go through Rows and Row as well. Row and Column style setters build a new font
 * descriptor or CellFormat from the current one, store whatever the workbook's list returns from
 * AddToList, and then push the same setting onto cells. Newly added or inserted rows and columns
 * take the column's or row's font and format when these are not the very objects at entry 0 of
 * workbook.FontList and workbook.CellFormatList. Inserting or deleting rows and columns also
 * rewrites the ranges in worksheet.MergedCollection.
 */
namespace Bytescout.XLS {
    /// <summary>
    /// Row collection of one worksheet; the position of a Row in the list is its row number, and
    /// Column and Columns reach cells through this collection.
    /// </summary>
    public class Rows {
        private XLSWorkBook workbook;
        private Worksheet worksheet;
        private System.Collections.Generic.List<Row> rows = new System.Collections.Generic.List<Row>();
        internal Rows(XLSWorkBook workbook,Worksheet worksheet) {
            this.workbook = workbook;
            this.worksheet = worksheet;
        }
        /// <summary>
        /// Reading past the end creates rows rather than failing: with Count 3 and Index 5,
        /// AddRows(3) is called and Count becomes 6. A negative Index takes the first branch and
        /// List throws ArgumentOutOfRangeException.
        /// </summary>
        public Row this[int Index] {
            get {
                if (Index < rows.Count) {
                    return rows[Index];
                }
                AddRows(Index - rows.Count + 1);
                return rows[Index];
            }
        }
        /// <summary>
        /// Appends count fresh rows, then gives their cells the font and format of every styled
        /// column. Asking a new row for a column's cell grows that row's cell list up to the
        /// column, so new rows only get cells in columns that carry a style. A count of zero adds
        /// nothing.
        /// </summary>
        internal void AddRows(int count) {
            int firstNew = rows.Count;
            for (int i = 0;i < count;i++) {
                rows.Add(new Row(workbook,worksheet));
            }
            for (int column = 0;column < worksheet.Columns.Count;column++) {
                // The casts to object force a reference comparison, so a column counts as styled
                // only when its descriptor is not the exact object at entry 0, even if its
                // contents are equal.
                if ((object)worksheet.Columns[ column ].fontInfo != (object)workbook.FontList[ 0 ]) {
                    for (int row = firstNew;row < firstNew + count;row++) {
                        rows[ row ][ column ].FontInfo = worksheet.Columns[ column ].fontInfo;
                    }
                }
                if ((object)worksheet.Columns[ column ].cellFormat != (object)workbook.CellFormatList[ 0 ]) {
                    for (int row = firstNew;row < firstNew + count;row++) {
                        rows[ row ][ column ].FormatInfo = worksheet.Columns[ column ].cellFormat;
                    }
                }
            }
        }
        /// <summary>
        /// Inserts RowCount fresh rows before Index, gives them column styles and shifts merged
        /// ranges. Index may equal Count to append; a larger Index makes List.Insert throw.
        /// </summary>
        public void Insert(int Index,int RowCount) {
            // All new rows are identical, so inserting each one at the same Index still leaves
            // RowCount new rows at Index through Index + RowCount - 1.
            for (int i = 0;i < RowCount;i++) {
                rows.Insert(Index,new Row(workbook,worksheet));
            }
            // Same column-style inheritance as AddRows, applied to the inserted block only.
            for (int column = 0;column < worksheet.Columns.Count;column++) {
                if ((object)worksheet.Columns[ column ].fontInfo != (object)workbook.FontList[ 0 ]) {
                    for (int row = Index;row < Index + RowCount;row++) {
                        rows[ row ][ column ].FontInfo = worksheet.Columns[ column ].fontInfo;
                    }
                }
                if ((object)worksheet.Columns[ column ].cellFormat != (object)workbook.CellFormatList[ 0 ]) {
                    for (int row = Index;row < Index + RowCount;row++) {
                        rows[ row ][ column ].FormatInfo = worksheet.Columns[ column ].cellFormat;
                    }
                }
            }
            // Adjusts each range in worksheet.MergedCollection for the shift. Ranges ending before Index are
            // left as they are.
            for (int i = 0;i < worksheet.MergedCollection.Count;i++) {
                // Only ranges whose last row is at or after Index are touched.
                if (Index <= worksheet.MergedCollection[ i ].LastRow) {
                    // When Index falls strictly inside the range, only the end grows: rows 2–5
                    // with 2 rows inserted at 4 become 2–7.
                    if (Index > worksheet.MergedCollection[ i ].FirstRow) {
                        // The range is copied out, changed and written back. That suggests a value
                        // type, where editing worksheet.MergedCollection[i] in place would not stick.
                        Bytescout.XLS.BaseClasses.CellRangeAddress range=worksheet.MergedCollection[ i ];
                        range.LastRow = range.LastRow + RowCount;
                        worksheet.MergedCollection[ i ] = range;
                    } else {
                        // Index at or before FirstRow moves the whole range down: rows 4–5 with 2
                        // rows inserted at 3 (or at 4) become 6–7.
                        Bytescout.XLS.BaseClasses.CellRangeAddress range = worksheet.MergedCollection[ i ];
                        range.FirstRow = range.FirstRow + RowCount;
                        range.LastRow = range.LastRow + RowCount;
                        worksheet.MergedCollection[ i ] = range;
                    }
                }
            }
        }
        /// <summary>
        /// Inserts a single row before Index.
        /// </summary>
        public void Insert(int Index) {
            Insert(Index,1);
        }
        /// <summary>
        /// Removes rows First through Last, working from the bottom so earlier indices stay valid
        /// while later ones are removed. Rows at or beyond Count are skipped, so a Last past the
        /// end is tolerated.
        /// </summary>
        public void Delete(int First,int Last) {
            for (int row = Last;row >= First;row--) {
                if (row < rows.Count) {
                    rows.RemoveAt(row);
                }
            }
            // Walks backward because RemoveAt below would shift the entries not yet visited.
            for (int i = worksheet.MergedCollection.Count - 1;i >= 0;i--) {
                // Overlap test: the range meets the deleted block First..Last.
                if (First <= worksheet.MergedCollection[ i ].LastRow && Last >= worksheet.MergedCollection[ i ].FirstRow) {
                    // A range starting above First keeps its start and has its end pulled in.
                    if (worksheet.MergedCollection[ i ].FirstRow < First) {
                        Bytescout.XLS.BaseClasses.CellRangeAddress range=worksheet.MergedCollection[ i ];
                        if (worksheet.MergedCollection[ i ].LastRow < Last) {
                            // The range ends inside the deleted block, so its end becomes First -
                            // 1: rows 2–5 with 4–8 deleted gives 5 - (5 - 4 + 1) = 3.
                            range.LastRow = range.LastRow - ( range.LastRow - First + 1 );
                        } else {
                            // The range spans the whole block, so it shrinks by the block size:
                            // rows 2–9 with 4–6 deleted gives 9 - 3 = 6.
                            range.LastRow = range.LastRow - ( Last - First + 1 );
                        }
                        worksheet.MergedCollection[ i ] = range;
                    } else {
                        // A range that starts at or after First and overlaps the block is dropped
                        // entirely.
                        worksheet.MergedCollection.RemoveAt(i);
                    }
                }
            }
        }
        /// <summary>
        /// Deletes one row.
        /// </summary>
        public void Delete(int Index) {
            Delete(Index,Index);
        }
        /// <summary>
        /// Includes rows created only as a side effect of reading the indexer or of Column access.
        /// </summary>
        public int Count {
            get {
                return rows.Count;
            }
        }
    }
    /// <summary>
    /// One worksheet row: its cell list, its row-level font and format used as defaults for new
    /// cells in Columns.Insert, and its height.
    /// </summary>
    public class Row {
        private XLSWorkBook workbook;
        private Worksheet worksheet;
        /// <summary>
        /// Largest index at which the indexer has grown the cell list; InsertCell and DeleteCell do
        /// not update it.
        /// </summary>
        protected int lastCellIndex;
        /// <summary>
        /// Set only by NumberFormat.
        /// </summary>
        internal ushort numberFormatIndex;
        /// <summary>
        /// Starts as the exact object at workbook.FontList[0]; Columns.Insert compares against that
        /// object to decide whether to copy the row font to new cells.
        /// </summary>
        internal FontModel.FontDescriptor fontInfo;
        internal CellFormat cellFormat;
        /// <summary>
        /// Stored in the internal units Height converts from and to.
        /// </summary>
        internal uint heightUnits;
        /// <summary>
        /// Stays -1 until the indexer first grows the cell list, then becomes 0.
        /// </summary>
        protected int firstCellIndex = -1;
        internal ushort defaultXfIndex = 15;
        /// <summary>
        /// The cell at position i is the cell in column i of this row.
        /// </summary>
        internal System.Collections.Generic.List<Cell> cells = new System.Collections.Generic.List<Cell>();
        /// <summary>
        /// The workbook's font and format lists must already hold an entry 0 here, since the row
        /// starts pointing at those entries.
        /// </summary>
        internal Row(XLSWorkBook workbook,Worksheet worksheet) {
            this.workbook = workbook;
            this.worksheet = worksheet;
            fontInfo = workbook.FontList[ 0 ];
            cellFormat = workbook.CellFormatList[ 0 ];
            heightUnits = worksheet.ng;
        }
        /// <summary>
        /// Height is derived, not stored: Ceiling(heightUnits / 20 / 74 * workbook.mh). With
        /// heightUnits 300 that is Ceiling(0.2027… * workbook.mh).
        /// </summary>
        public uint Height {
            get {
                return (uint)System.Math.Ceiling(heightUnits / 20d / 74d * workbook.mh);
            }
            set {
                // The setter multiplies by workbook.mi instead of inverting the getter's formula,
                // so reading back after a write returns the getter's conversion of value *
                // workbook.mi.
                heightUnits = value * workbook.mi;
            }
        }
        /// <summary>
        /// Grows the cell list so Index is valid: with 2 cells, Index 4 adds 3 cells. A negative
        /// Index skips both checks and List throws on cells[Index].
        /// </summary>
        public Cell this[int Index] {
            get {
                if (Index >= 0 && Index < cells.Count) {
                    return cells[ Index ];
                }
                for (; Index > cells.Count - 1; ) {
                    cells.Add(new Cell(workbook, worksheet));
                }
                // Only the growth path sets firstCellIndex and lastCellIndex.
                if (firstCellIndex == -1) {
                    firstCellIndex = 0;
                }
                if (Index > lastCellIndex) {
                    lastCellIndex = Index;
                }
                return cells[ Index ];
            }
        }
        /// <summary>
        /// -1 for a row whose cells were never grown through the indexer, even if InsertCell added
        /// some.
        /// </summary>
        public int colMin {
            get {
                return firstCellIndex;
            }
        }
        /// <summary>
        /// Based on the actual list length, so -1 for a row with no cells.
        /// </summary>
        public int colMax {
            get {
                return cells.Count - 1;
            }
        }
        /// <summary>
        /// True when at least one cell has a value or a non-default style index; an empty cell list
        /// gives false.
        /// </summary>
        internal bool IsNotEmptySells {
            get {
                for (int i = 0;i < cells.Count;i++) {
                    // Because of the object cast, Value is compared to the literal "" by
                    // reference, not by string contents.
                    if (cells[ i ].Value != (object)"" || cells[ i ].DefaultStyleIndex != (ushort)15) {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Adds CellCount fresh cells before Index, shifting later cells right; Index may equal
        /// Count, a larger one makes List.Insert throw.
        /// </summary>
        public void InsertCell(int Index,int CellCount) {
            for (int i = 0;i < CellCount;i++) {
                cells.Insert(Index,new Cell(workbook,worksheet));
            }
        }
        /// <summary>
        /// Removes from Last down to First with no bounds check, so Last must be below Count;
        /// Columns.Delete clamps Last to colMax before calling.
        /// </summary>
        public void DeleteCell(int First,int Last) {
            for (int i = Last;i >= First;i--) {
                cells.RemoveAt(i);
            }
        }
        public System.Drawing.Font Font {
            get {
                return fontInfo.Font;
            }
            set {
                // Each setter interns a new descriptor through workbook.FontList.qa, then copies the
                // value onto each existing cell. Cells added later do not receive it.
                fontInfo = workbook.FontList.AddToList(new FontModel.FontDescriptor(value,fontInfo));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].Font = value;
                }
            }
        }
        /// <summary>
        /// Each font setter picks a FontDescriptor constructor by the type of its second argument:
        /// Color here, an underline style for FontUnderline, while Font passes the new Font first.
        /// </summary>
        public System.Drawing.Color FontColor {
            get {
                return fontInfo.Color;
            }
            set {
                fontInfo = workbook.FontList.AddToList(new FontModel.FontDescriptor(fontInfo,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].FontColor = value;
                }
            }
        }
        public Bytescout.XLS.Constants.FontUnderlineStyle FontUnderline {
            get {
                return fontInfo.UnderlineType;
            }
            set {
                fontInfo = workbook.FontList.AddToList(new FontModel.FontDescriptor(fontInfo,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].FontUnderline = value;
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, Format only stores the value returned by AddToList and does
        /// not touch existing cells.
        /// </summary>
        public CellFormat Format {
            get {
                return cellFormat;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(value);
            }
        }
        public bool Locked {
            get {
                return cellFormat.isLocked;
            }
            set {
                // Each format setter builds a new CellFormat from the current one plus the changed
                // field. It is passed through workbook.CellFormatList.ri, which supplies the value actually
                // stored.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.hiddenFormula));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].Locked = value;
                }
            }
        }
        public bool HiddenFormula {
            get {
                return cellFormat.hiddenFormula;
            }
            set {
                // The two-bool CellFormat constructor takes locked first and hidden-formula
                // second, so each setter passes the current value of the other flag along.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.isLocked,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].HiddenFormula = value;
                }
            }
        }
        public Bytescout.XLS.Constants.AlignmentHorizontal AlignmentHorizontal {
            get {
                return cellFormat.horAlignment;
            }
            set {
                // Single-value constructors are chosen by enum type, so horizontal, vertical,
                // reading order and fill pattern each reach a different overload.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].AlignmentHorizontal = value;
                }
            }
        }
        public Bytescout.XLS.Constants.AlignmentVertical AlignmentVertical {
            get {
                return cellFormat.verAlignment;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].AlignmentVertical = value;
                }
            }
        }
        public bool Wrap {
            get {
                return cellFormat.wrapText;
            }
            set {
                // The three-bool constructor takes wrap, textJustLast and justDistribution in that
                // order; Wrap and ShrinkToFit each re-pass the two they do not change.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.textJustLast,cellFormat.justDistribution));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].Wrap = value;
                }
            }
        }
        public bool ShrinkToFit {
            get {
                // ShrinkToFit reads and writes cellFormat.textJustLast, the second slot of that
                // constructor.
                return cellFormat.textJustLast;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.wrapText,value,cellFormat.justDistribution));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].ShrinkToFit = value;
                }
            }
        }
        public byte Rotation {
            get {
                return cellFormat.rotation;
            }
            set {
                // Rotation and Indent share one constructor, rotation first and indent second.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.indent));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].Rotation = value;
                }
            }
        }
        public byte Indent {
            get {
                return cellFormat.indent;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.rotation,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].Indent = value;
                }
            }
        }
        public Bytescout.XLS.Constants.ReadingOrder TextDirection {
            get {
                return cellFormat.readingOrder;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].TextDirection = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle LeftBorderStyle {
            get {
                return cellFormat.leftLineStyle;
            }
            set {
                // Border-style constructor order is left, right, top, bottom; each side's setter
                // passes the other three current styles.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.RightBorderStyle,cellFormat.TopBorderStyle,cellFormat.BottomBorderStyle));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].LeftBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle RightBorderStyle {
            get {
                return cellFormat.rightLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderStyle,value,cellFormat.TopBorderStyle,cellFormat.BottomBorderStyle));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].RightBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle TopBorderStyle {
            get {
                return cellFormat.topLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderStyle,cellFormat.RightBorderStyle,value,cellFormat.BottomBorderStyle));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].TopBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle BottomBorderStyle {
            get {
                return cellFormat.bottomLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderStyle,cellFormat.RightBorderStyle,cellFormat.TopBorderStyle,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].BottomBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle DiagonalBorderStyle {
            get {
                return cellFormat.diagonalLineStyle;
            }
            set {
                // The diagonal constructor takes the diagonal flag byte, the line style and the
                // line color, so style, color and both diagonal flags share it.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.diagonal,value,cellFormat.diagLineColor));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].DiagonalBorderStyle = value;
                }
            }
        }
        public System.Drawing.Color LeftBorderColor {
            get {
                return cellFormat.leftLineColor;
            }
            set {
                // Border colors use the same left, right, top, bottom order as the border styles.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.RightBorderColor,cellFormat.TopBorderColor,cellFormat.BottomBorderColor));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].LeftBorderColor = value;
                }
            }
        }
        public System.Drawing.Color RightBorderColor {
            get {
                return cellFormat.rightLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderColor,value,cellFormat.TopBorderColor,cellFormat.BottomBorderColor));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].RightBorderColor = value;
                }
            }
        }
        public System.Drawing.Color TopBorderColor {
            get {
                return cellFormat.topLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderColor,cellFormat.RightBorderColor,value,cellFormat.BottomBorderColor));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].TopBorderColor = value;
                }
            }
        }
        public System.Drawing.Color BottomBorderColor {
            get {
                return cellFormat.bottomLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderColor,cellFormat.RightBorderColor,cellFormat.TopBorderColor,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].BottomBorderColor = value;
                }
            }
        }
        public System.Drawing.Color DiagonalBorderColor {
            get {
                return cellFormat.diagLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.diagonal,cellFormat.diagonalLineStyle,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].DiagonalBorderColor = value;
                }
            }
        }
        public bool IsDiagonalDownLine {
            get {
                // Down-line is bit 0 of cellFormat.diagonal.
                return ( cellFormat.diagonal & (byte)1 ) == (byte)1;
            }
            set {
                // Setting ORs in 1 and clearing ANDs with 254, leaving bit 1 alone: diagonal 3
                // cleared gives 2.
                byte flags = cellFormat.diagonal;
                if (value) {
                    flags |= (byte)1;
                } else {
                    flags &= (byte)254;
                }
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,flags,cellFormat.diagonalLineStyle,cellFormat.diagLineColor));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].IsDiagonalDownLine = value;
                }
            }
        }
        public bool IsDiagonalUpLine {
            get {
                // Up-line is bit 1: diagonal 3 cleared with 253 gives 1, keeping the down-line
                // bit.
                return ( cellFormat.diagonal & (byte)2 ) == (byte)2;
            }
            set {
                byte flags = cellFormat.diagonal;
                if (value) {
                    flags |= (byte)2;
                } else {
                    flags &= (byte)253;
                }
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,flags,cellFormat.diagonalLineStyle,cellFormat.diagLineColor));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].IsDiagonalUpLine = value;
                }
            }
        }
        public Bytescout.XLS.Constants.PatternStyle FillPattern {
            get {
                return cellFormat.FillPattern;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].FillPattern = value;
                }
            }
        }
        public System.Drawing.Color FillPatternBackColor {
            get {
                return cellFormat.FillPatternBackColor;
            }
            set {
                // The fill-color constructor takes back color then fore color.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.FillPatternForeColor));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].FillPatternBackColor = value;
                }
            }
        }
        public System.Drawing.Color FillPatternForeColor {
            get {
                return cellFormat.FillPatternForeColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.FillPatternBackColor,value));
                for (int i = 0;i < cells.Count;i++) {
                    cells[ i ].FillPatternForeColor = value;
                }
            }
        }
        /// <summary>
        /// Write-only. It stores just the index returned by workbook.FormatList.sf, and existing cells are
        /// not changed.
        /// </summary>
        public string NumberFormat {
            set {
                numberFormatIndex = workbook.FormatList.GetFormatIndex(value);
            }
        }
    }
    /// <summary>
    /// Column collection of one worksheet; the cells themselves live in the rows, so Insert and
    /// Delete edit every row's cell list as well as this list.
    /// </summary>
    public class Columns {
        private XLSWorkBook workbook;
        private Worksheet worksheet;
        /// <summary>
        /// Column objects carry the column-level style; their position in this list is the column
        /// number they report.
        /// </summary>
        private System.Collections.Generic.List<Column> columns = new System.Collections.Generic.List<Column>();
        internal Columns(XLSWorkBook workbook,Worksheet worksheet) {
            this.workbook = workbook;
            this.worksheet = worksheet;
        }
        /// <summary>
        /// Grows like Rows: with 1 column, Index 3 adds 3 columns. A negative Index makes List
        /// throw.
        /// </summary>
        public Column this[int Index] {
            get {
                if (Index < columns.Count) {
                    // columnIndex is rewritten on every access so the returned Column addresses
                    // row cells at its current position after inserts or deletes have shifted the
                    // list.
                    columns[ Index ].columnIndex = (ushort)Index;
                    return columns[ Index ];
                }
                for (; Index > columns.Count - 1; ) {
                    columns.Add(new Column(workbook, worksheet));
                }
                columns[ Index ].columnIndex = (ushort)Index;
                return columns[ Index ];
            }
        }
        /// <summary>
        /// Inserts ColumnCount columns before Index in every row and in the column list, then
        /// shifts the ranges in worksheet.MergedCollection.
        /// </summary>
        public void Insert(int Index,int ColumnCount) {
            // Every existing row gets the new columns, whether by growing or by shifting its
            // cells.
            for (int row = 0;row < worksheet.Rows.Count;row++) {
                // A row that ends before Index needs no shift; its cells are grown up to Index +
                // ColumnCount - 1. With colMax 1, Index 4 and 2 columns, cells 2–5 are created.
                if (worksheet.Rows[ row ].colMax < Index) {
                    for (int column = worksheet.Rows[ row ].colMax + 1;column < Index + ColumnCount;column++) {
                        // The read is made only for the indexer's growth side effect.
                        Cell cell = worksheet.Rows[ row ][ column ];
                    }
                } else {
                    // Otherwise the row's cells at Index and beyond move right by ColumnCount.
                    worksheet.Rows[ row ].InsertCell(Index,ColumnCount);
                }
                // New cells take the row's font and format when these are not the default entry-0
                // objects, compared by reference.
                for (int column = Index;column < Index + ColumnCount;column++) {
                    if ((object)worksheet.Rows[ row ].fontInfo != (object)workbook.FontList[ 0 ]) {
                        worksheet.Rows[ row ][ column ].FontInfo = worksheet.Rows[ row ].fontInfo;
                    }
                    if ((object)worksheet.Rows[ row ].cellFormat != (object)workbook.CellFormatList[ 0 ]) {
                        worksheet.Rows[ row ][ column ].FormatInfo = worksheet.Rows[ row ].cellFormat;
                    }
                }
            }
            // A list too short to insert into is padded instead: with 2 columns, Index 3 and
            // ColumnCount 2, columns 2–5 are appended, giving 6.
            if (columns.Count <= Index) {
                for (int i = columns.Count;i <= Index + ColumnCount;i++) {
                    columns.Add(new Column(workbook,worksheet));
                }
            } else {
                // Fresh columns are inserted at Index, pushing later Column objects right.
                for (int i = 0;i < ColumnCount;i++) {
                    columns.Insert(Index,new Column(workbook,worksheet));
                }
            }
            for (int i = 0;i < worksheet.MergedCollection.Count;i++) {
                // Column counterpart of the row shift in Rows.Insert: columns 2–5 with 2 inserted
                // at 4 become 2–7, and with 2 inserted at 3 become 4–7.
                if (Index <= worksheet.MergedCollection[ i ].LastColumn) {
                    if (Index > worksheet.MergedCollection[ i ].FirstColumn) {
                        Bytescout.XLS.BaseClasses.CellRangeAddress range=worksheet.MergedCollection[ i ];
                        range.LastColumn = range.LastColumn + ColumnCount;
                        worksheet.MergedCollection[ i ] = range;
                    } else {
                        Bytescout.XLS.BaseClasses.CellRangeAddress range = worksheet.MergedCollection[ i ];
                        range.FirstColumn = range.FirstColumn + ColumnCount;
                        range.LastColumn = range.LastColumn + ColumnCount;
                        worksheet.MergedCollection[ i ] = range;
                    }
                }
            }
        }
        public void Insert(int Index) {
            Insert(Index,1);
        }
        /// <summary>
        /// Removes cells First..Last from each row and adjusts merged ranges; the Column entries in
        /// columns stay in place.
        /// </summary>
        public void Delete(int First,int Last) {
            for (int row = 0;row < worksheet.Rows.Count;row++) {
                // A row reaching Last loses the whole block; a row ending between First and Last
                // loses First..colMax, e.g. colMax 3 with 2–6 deleted calls DeleteCell(2,3);
                // shorter rows are left unchanged.
                if (Last <= worksheet.Rows[ row ].colMax) {
                    worksheet.Rows[ row ].DeleteCell(First,Last);
                } else if (First <= worksheet.Rows[ row ].colMax) {
                    worksheet.Rows[ row ].DeleteCell(First,worksheet.Rows[ row ].colMax);
                }
            }
            // Same backward walk and rules as Rows.Delete, applied to columns.
            for (int i = worksheet.MergedCollection.Count - 1;i >= 0;i--) {
                if (First <= worksheet.MergedCollection[ i ].LastColumn && Last >= worksheet.MergedCollection[ i ].FirstColumn) {
                    // Columns 2–5 with 4–8 deleted end at 3; columns 2–9 with 4–6 deleted end at
                    // 6.
                    if (worksheet.MergedCollection[ i ].FirstColumn < First) {
                        Bytescout.XLS.BaseClasses.CellRangeAddress range=worksheet.MergedCollection[ i ];
                        if (worksheet.MergedCollection[ i ].LastColumn < Last) {
                            range.LastColumn = range.LastColumn - ( range.LastColumn - First + 1 );
                        } else {
                            range.LastColumn = range.LastColumn - ( Last - First + 1 );
                        }
                        worksheet.MergedCollection[ i ] = range;
                    } else {
                        // A range starting at or after First that overlaps the block is removed.
                        worksheet.MergedCollection.RemoveAt(i);
                    }
                }
            }
        }
        public void Delete(int Index) {
            Delete(Index,Index);
        }
        /// <summary>
        /// Includes columns created only by reading the indexer.
        /// </summary>
        internal int Count {
            get {
                return columns.Count;
            }
        }
    }
    /// <summary>
    /// Style holder for one column; every cell it reaches is read through worksheet.Rows using
    /// columnIndex, which Columns sets on each access.
    /// </summary>
    public class Column {
        private XLSWorkBook workbook;
        private Worksheet worksheet;
        /// <summary>
        /// Valid only as last assigned by the Columns indexer.
        /// </summary>
        internal ushort columnIndex;
        protected int lastRowIndex;
        internal ushort numberFormatIndex;
        internal FontModel.FontDescriptor fontInfo;
        internal CellFormat cellFormat;
        /// <summary>
        /// Stored in the units Width converts from and to; starts from worksheet.nh.
        /// </summary>
        internal uint widthUnits;
        protected int firstRowIndex = -1;
        internal ushort defaultXfIndex = 15;
        internal System.Collections.Generic.List<Cell> cells = new System.Collections.Generic.List<Cell>();
        /// <summary>
        /// Like Row, needs entry 0 in the workbook's font and format lists, whose objects
        /// Rows.AddRows compares against.
        /// </summary>
        internal Column(XLSWorkBook workbook,Worksheet worksheet) {
            this.workbook = workbook;
            this.worksheet = worksheet;
            fontInfo = workbook.FontList[ 0 ];
            cellFormat = workbook.CellFormatList[ 0 ];
            widthUnits = this.worksheet.nh;
        }
        /// <summary>
        /// Getter: Round(widthUnits / 256 * workbook.mj). Setter: Round(value / workbook.mj * 256)
        /// minus 5.
        /// </summary>
        public uint Width {
            get {
                return (uint)System.Math.Round(widthUnits / 256d * workbook.mj);
            }
            set {
                widthUnits = (uint)System.Math.Round(value / workbook.mj * 256d) - 5u;
            }
        }
        /// <summary>
        /// Reading the cell in row Index grows the rows and then that row's cells up to
        /// columnIndex.
        /// </summary>
        public Cell this[int Index] {
            get {
                if (Index < worksheet.Rows.Count) {
                    return worksheet.Rows[ Index ][ columnIndex ];
                }
                // Rows are added one at a time; with Rows.Count 3 and Index 5, AddRows(1) runs
                // three times, and each new row takes styles from styled columns.
                for (; Index > worksheet.Rows.Count - 1; ) {
                    worksheet.Rows.AddRows(1);
                }
                // Only on the growth path, worksheet.my is lowered to Index when it is -1 or
                // larger, and worksheet.mz is raised to Index when smaller.
                if (Index < worksheet.my || worksheet.my == -1) {
                    worksheet.my = Index;
                }
                if (Index > worksheet.mz) {
                    worksheet.mz = Index;
                }
                return worksheet.Rows[ Index ][ columnIndex ];
            }
        }
        public System.Drawing.Font Font {
            get {
                return fontInfo.Font;
            }
            set {
                fontInfo = workbook.FontList.AddToList(new FontModel.FontDescriptor(value, fontInfo));
                // Each column setter visits every existing row through its indexer, so setting a
                // style creates a cell in this column in every row. Rows added later get the style
                // through Rows.AddRows.
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].Font = value;
                }
            }
        }
        public System.Drawing.Color FontColor {
            get {
                return fontInfo.Color;
            }
            set {
                fontInfo = workbook.FontList.AddToList(new FontModel.FontDescriptor(fontInfo,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].FontColor = value;
                }
            }
        }
        public Bytescout.XLS.Constants.FontUnderlineStyle FontUnderline {
            get {
                return fontInfo.UnderlineType;
            }
            set {
                fontInfo = workbook.FontList.AddToList(new FontModel.FontDescriptor(fontInfo,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].FontUnderline = value;
                }
            }
        }
        /// <summary>
        /// Only the stored format changes here; cells already present keep theirs, while rows added
        /// later copy it in Rows.AddRows when it is not the default entry-0 object.
        /// </summary>
        public CellFormat Format {
            get {
                return cellFormat;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(value);
            }
        }
        public bool Locked {
            get {
                return cellFormat.isLocked;
            }
            set {
                // The Column setters use the same CellFormat constructors and argument orders as
                // the matching Row setters.
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.hiddenFormula));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].Locked = value;
                }
            }
        }
        public bool HiddenFormula {
            get {
                return cellFormat.hiddenFormula;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.isLocked,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].HiddenFormula = value;
                }
            }
        }
        public Bytescout.XLS.Constants.AlignmentHorizontal AlignmentHorizontal {
            get {
                return cellFormat.horAlignment;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].AlignmentHorizontal = value;
                }
            }
        }
        public Bytescout.XLS.Constants.AlignmentVertical AlignmentVertical {
            get {
                return cellFormat.verAlignment;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].AlignmentVertical = value;
                }
            }
        }
        public bool Wrap {
            get {
                return cellFormat.wrapText;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.textJustLast,cellFormat.justDistribution));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].Wrap = value;
                }
            }
        }
        public bool ShrinkToFit {
            get {
                return cellFormat.textJustLast;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.wrapText,value,cellFormat.justDistribution));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].ShrinkToFit = value;
                }
            }
        }
        public byte Rotation {
            get {
                return cellFormat.rotation;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.indent));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].Rotation = value;
                }
            }
        }
        public byte Indent {
            get {
                return cellFormat.indent;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.rotation,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].Indent = value;
                }
            }
        }
        public Bytescout.XLS.Constants.ReadingOrder TextDirection {
            get {
                return cellFormat.readingOrder;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].TextDirection = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle LeftBorderStyle {
            get {
                return cellFormat.leftLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.RightBorderStyle,cellFormat.TopBorderStyle,cellFormat.BottomBorderStyle));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].LeftBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle RightBorderStyle {
            get {
                return cellFormat.rightLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderStyle,value,cellFormat.TopBorderStyle,cellFormat.BottomBorderStyle));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].RightBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle TopBorderStyle {
            get {
                return cellFormat.topLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderStyle,cellFormat.RightBorderStyle,value,cellFormat.BottomBorderStyle));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].TopBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle BottomBorderStyle {
            get {
                return cellFormat.bottomLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderStyle,cellFormat.RightBorderStyle,cellFormat.TopBorderStyle,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].BottomBorderStyle = value;
                }
            }
        }
        public Bytescout.XLS.Constants.LineStyle DiagonalBorderStyle {
            get {
                return cellFormat.diagonalLineStyle;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.diagonal,value,cellFormat.diagLineColor));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].DiagonalBorderStyle = value;
                }
            }
        }
        public System.Drawing.Color LeftBorderColor {
            get {
                return cellFormat.leftLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.RightBorderColor,cellFormat.TopBorderColor,cellFormat.BottomBorderColor));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].LeftBorderColor = value;
                }
            }
        }
        public System.Drawing.Color RightBorderColor {
            get {
                return cellFormat.rightLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderColor,value,cellFormat.TopBorderColor,cellFormat.BottomBorderColor));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].RightBorderColor = value;
                }
            }
        }
        public System.Drawing.Color TopBorderColor {
            get {
                return cellFormat.topLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderColor,cellFormat.RightBorderColor,value,cellFormat.BottomBorderColor));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].TopBorderColor = value;
                }
            }
        }
        public System.Drawing.Color BottomBorderColor {
            get {
                return cellFormat.bottomLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.LeftBorderColor,cellFormat.RightBorderColor,cellFormat.TopBorderColor,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].BottomBorderColor = value;
                }
            }
        }
        public System.Drawing.Color DiagonalBorderColor {
            get {
                return cellFormat.diagLineColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.diagonal,cellFormat.diagonalLineStyle,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].DiagonalBorderColor = value;
                }
            }
        }
        /// <summary>
        /// Same bit handling as Row: bit 0 for the down-line, bit 1 for the up-line.
        /// </summary>
        public bool IsDiagonalDownLine {
            get {
                return ( cellFormat.diagonal & (byte)1 ) == (byte)1;
            }
            set {
                byte flags = cellFormat.diagonal;
                if (value) {
                    flags |= (byte)1;
                } else {
                    flags &= (byte)254;
                }
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,flags,cellFormat.diagonalLineStyle,cellFormat.diagLineColor));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].IsDiagonalDownLine = value;
                }
            }
        }
        public bool IsDiagonalUpLine {
            get {
                return ( cellFormat.diagonal & (byte)2 ) == (byte)2;
            }
            set {
                byte flags = cellFormat.diagonal;
                if (value) {
                    flags |= (byte)2;
                } else {
                    flags &= (byte)253;
                }
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,flags,cellFormat.diagonalLineStyle,cellFormat.diagLineColor));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].IsDiagonalUpLine = value;
                }
            }
        }
        public Bytescout.XLS.Constants.PatternStyle FillPattern {
            get {
                return cellFormat.FillPattern;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].FillPattern = value;
                }
            }
        }
        public System.Drawing.Color FillPatternBackColor {
            get {
                return cellFormat.FillPatternBackColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,value,cellFormat.FillPatternForeColor));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].FillPatternBackColor = value;
                }
            }
        }
        public System.Drawing.Color FillPatternForeColor {
            get {
                return cellFormat.FillPatternForeColor;
            }
            set {
                cellFormat = workbook.CellFormatList.AddToList(new CellFormat(cellFormat,cellFormat.FillPatternBackColor,value));
                for (int i = 0;i < worksheet.Rows.Count;i++) {
                    worksheet.Rows[ i ][ columnIndex ].FillPatternForeColor = value;
                }
            }
        }
        /// <summary>
        /// Write-only; it records the index returned by workbook.FormatList.GetFormatIndex and
        /// leaves the cells unchanged.
        /// </summary>
        public string NumberFormat {
            set {
                numberFormatIndex = workbook.FormatList.GetFormatIndex(value);
            }
        }
    }
}
