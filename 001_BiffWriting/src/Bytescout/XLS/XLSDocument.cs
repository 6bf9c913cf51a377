using System;
using System.IO;
using BiffWriting;

namespace Bytescout.XLS
{
    /// <summary>
    /// An Excel 97-2003 document: a workbook saved as BIFF8 records in the "Workbook" stream of an
    /// OLE2 compound file.
    /// </summary>
    public class XLSDocument : IDisposable
    {
        private XLSWorkBook workBook = new XLSWorkBook();

        public XLSWorkBook WorkBook
        {
            get { return workBook; }
        }

        /// <summary>Writes the workbook to path as an .xls file, replacing any file there.</summary>
        public void SaveAs(string path)
        {
            BiffWorkbookStream stream = new BiffWorkbookStream();
            stream.SaveWorkbook(workBook);
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
            {
                CompoundFileBuilder.Write(file, "Workbook", stream.writer.GetData());
            }
        }

        public void Dispose()
        {
            workBook = null;
        }
    }
}
