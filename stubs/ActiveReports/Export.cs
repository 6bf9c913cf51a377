// Stands in for ActiveReports' exports (DataDynamics.ActiveReports.Export.Pdf / .Xls / .Rtf, commercial, not
// served): PdfExport writes the document's pages as a plain PDF of its texts and lines (Helvetica, WinAnsi, no
// images); XlsExport writes the same texts as an Excel sheet (SpreadsheetML, one row per line of print);
// RtfExport as RTF text, one paragraph per line of print.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export.Pdf
{
    [Flags]
    public enum PdfPermissions { None = 0, AllowPrint = 4, AllowModifyContents = 8, AllowCopy = 16, AllowModifyAnnotations = 32 }

    public enum DisplayMode { None, Outlines, Thumbnails, FullScreen }

    public class PdfExportOptions
    {
        /// <summary>Encrypt with an empty user password, so that readers open it with only Permissions granted.</summary>
        public bool Encrypt { get; set; }
        public PdfPermissions Permissions { get; set; } = PdfPermissions.AllowPrint | PdfPermissions.AllowCopy | PdfPermissions.AllowModifyContents | PdfPermissions.AllowModifyAnnotations;
        public bool HideToolbar { get; set; }
        public DisplayMode DisplayMode { get; set; }
    }

    public class PdfExport : IDisposable
    {
        internal PdfExportOptions Security { get; set; } = new PdfExportOptions();

        public void Export(Document.Document document, string path)
        {
            using (var f = File.Create(path)) Export(document, f);
        }

        public void Export(Document.Document document, Stream stream)
        {
            new PdfWriter(Security).Write(document, stream);
        }

        public void Dispose() { }
    }

    /// <summary>Writes the PDF objects by hand: catalog, pages, two fonts, and per page its content stream.</summary>
    internal class PdfWriter
    {
        private readonly PdfExportOptions _options;
        private readonly List<long> _offsets = new List<long>();
        private Stream _out;
        private long _pos;
        private byte[] _key;

        public PdfWriter(PdfExportOptions options) { _options = options ?? new PdfExportOptions(); }

        public void Write(Document.Document document, Stream stream)
        {
            _out = stream;
            _pos = 0;
            var pages = new List<Page>();
            foreach (Page p in document.Pages) pages.Add(p);
            if (pages.Count == 0) pages.Add(new Page());
            byte[] id = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(Guid.NewGuid().ToString()));
            string encryptRef = "";
            int encryptObj = 0;
            int count = 4 + pages.Count * 2;
            if (_options.Encrypt) { encryptObj = count + 1; count++; encryptRef = " /Encrypt " + encryptObj + " 0 R"; }

            Raw("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            if (_options.Encrypt) PrepareEncryption(id);
            string kids = "";
            for (int i = 0; i < pages.Count; i++) kids += (5 + i * 2) + " 0 R ";
            string prefs = _options.HideToolbar ? " /ViewerPreferences << /HideToolbar true >>" : "";
            string mode = _options.DisplayMode == DisplayMode.Outlines ? " /PageMode /UseOutlines" : "";
            Obj(1, "<< /Type /Catalog /Pages 2 0 R" + prefs + mode + " >>");
            Obj(2, "<< /Type /Pages /Kids [" + kids.Trim() + "] /Count " + pages.Count + " >>");
            Obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            Obj(4, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                var p = pages[i];
                int n = 5 + i * 2;
                Obj(n, string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {2} 0 R >>",
                    p.Size.Width * 72f, p.Size.Height * 72f, n + 1));
                var content = Latin1(Content(p));
                if (_key != null) content = Rc4(ObjectKey(n + 1), content);
                _offsets.Add(_pos);
                Raw((n + 1) + " 0 obj\n<< /Length " + content.Length + " >>\nstream\n");
                Bytes(content);
                Raw("\nendstream\nendobj\n");
            }
            if (_options.Encrypt) Obj(encryptObj, _encryptDict);
            long xref = _pos;
            var sb = new StringBuilder();
            sb.Append("xref\n0 ").Append(count + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in _offsets) sb.Append(o.ToString("0000000000")).Append(" 00000 n \n");
            string hex = BitConverter.ToString(id).Replace("-", "");
            sb.Append("trailer\n<< /Size ").Append(count + 1).Append(" /Root 1 0 R").Append(encryptRef)
              .Append(" /ID [<").Append(hex).Append("> <").Append(hex).Append(">] >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            Raw(sb.ToString());
            _out.Flush();
        }

        private string Content(Page p)
        {
            var sb = new StringBuilder();
            float h = p.Size.Height * 72f;
            foreach (var it in p.Items)
            {
                if (it.IsLine)
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0:0.##} {1:0.##} m {2:0.##} {3:0.##} l S\n", it.X * 72f, h - it.Y * 72f, it.X2 * 72f, h - it.Y2 * 72f);
                    continue;
                }
                if (string.IsNullOrEmpty(it.Text) || (it.Color.A == 0 && !it.Color.IsEmpty)) continue; // transparent text is not drawn
                float size = it.FontSize > 0 ? it.FontSize : 10f;
                // Right-aligned and centered texts are placed from this estimate of half the font
                // size per character. They land only near where ActiveReports, which measures the
                // real glyphs, would put them.
                float width = it.Text.Length * size * 0.5f;
                float x = it.X * 72f;
                if (it.Alignment == TextAlignment.Right) x = (it.X + it.Width) * 72f - width;
                else if (it.Alignment == TextAlignment.Center) x = (it.X + it.Width / 2f) * 72f - width / 2f;
                float y = h - it.Y * 72f - size * 0.9f;
                string color = it.Color.ToArgb() == System.Drawing.Color.Black.ToArgb() || it.Color.IsEmpty ? "0 g" :
                    string.Format(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###} rg", it.Color.R / 255f, it.Color.G / 255f, it.Color.B / 255f);
                sb.AppendFormat(CultureInfo.InvariantCulture, "BT {0} /{1} {2:0.##} Tf {3:0.##} {4:0.##} Td ({5}) Tj ET\n",
                    color, it.Bold ? "F2" : "F1", size, x, y, Escape(it.Text));
            }
            return sb.ToString();
        }

        /// <summary>A PDF string literal in WinAnsi: ( ) \ escaped, Latin-1 letters as octal escapes.</summary>
        internal static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c >= 32 && c < 127) sb.Append(c);
                else if (c >= 160 && c <= 255) sb.Append('\\').Append(Convert.ToString(c, 8).PadLeft(3, '0'));
                else if (c == '\t') sb.Append(' ');
                else sb.Append('?');
            }
            return sb.ToString();
        }

        private static byte[] Latin1(string s)
        {
            var b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) b[i] = (byte)(s[i] < 256 ? s[i] : '?');
            return b;
        }

        private void Obj(int n, string body)
        {
            _offsets.Add(_pos);
            Raw(n + " 0 obj\n" + body + "\nendobj\n");
        }

        private void Raw(string s) { Bytes(Latin1(s)); }

        private void Bytes(byte[] b) { _out.Write(b, 0, b.Length); _pos += b.Length; }

        #region Standard security handler, revision 2 (RC4, 40 bits), empty user password

        private static readonly byte[] Pad =
        {
            0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
            0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A
        };

        private string _encryptDict;

        private void PrepareEncryption(byte[] id)
        {
            byte[] user = PadPassword("");
            byte[] owner = PadPassword(Guid.NewGuid().ToString("N"));
            // Permissions: the high bits set, bits 1-2 clear, as the handler asks.
            int p = unchecked((int)0xFFFFFFC0) | (int)_options.Permissions;
            byte[] ownerKey = new byte[5];
            Array.Copy(MD5.Create().ComputeHash(owner), ownerKey, 5);
            byte[] o = Rc4(ownerKey, user);
            var md5 = MD5.Create();
            var buf = new List<byte>();
            buf.AddRange(user);
            buf.AddRange(o);
            buf.AddRange(BitConverter.GetBytes(p));
            buf.AddRange(id);
            _key = new byte[5];
            Array.Copy(md5.ComputeHash(buf.ToArray()), _key, 5);
            byte[] u = Rc4(_key, Pad);
            _encryptDict = "<< /Filter /Standard /V 1 /R 2 /O <" + Hex(o) + "> /U <" + Hex(u) + "> /P " + p + " >>";
        }

        private static byte[] PadPassword(string password)
        {
            var b = new byte[32];
            var pw = Latin1(password);
            int n = Math.Min(32, pw.Length);
            Array.Copy(pw, b, n);
            Array.Copy(Pad, 0, b, n, 32 - n);
            return b;
        }

        private byte[] ObjectKey(int obj)
        {
            var b = new byte[_key.Length + 5];
            Array.Copy(_key, b, _key.Length);
            b[_key.Length] = (byte)obj; b[_key.Length + 1] = (byte)(obj >> 8); b[_key.Length + 2] = (byte)(obj >> 16);
            b[_key.Length + 3] = 0; b[_key.Length + 4] = 0;
            var h = MD5.Create().ComputeHash(b);
            var k = new byte[Math.Min(_key.Length + 5, 16)];
            Array.Copy(h, k, k.Length);
            return k;
        }

        internal static byte[] Rc4(byte[] key, byte[] data)
        {
            var s = new byte[256];
            for (int i = 0; i < 256; i++) s[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 255;
                var t = s[i]; s[i] = s[j]; s[j] = t;
            }
            var r = new byte[data.Length];
            for (int n = 0, i = 0, j = 0; n < data.Length; n++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                var t = s[i]; s[i] = s[j]; s[j] = t;
                r[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
            }
            return r;
        }

        private static string Hex(byte[] b) { return BitConverter.ToString(b).Replace("-", ""); }

        #endregion
    }
}

namespace DataDynamics.ActiveReports.Export.Xls
{
    public class XlsExport : IDisposable
    {
        /// <summary>
        /// Of these options only MultiSheet is read by Export below; the others are kept and
        /// ignored, whereas ActiveReports' XlsExport uses them to size rows and columns, merge
        /// cells, drop empty space and show grid lines.
        /// </summary>
        public float MinRowHeight { get; set; }
        public bool MultiSheet { get; set; }
        public bool RemoveVerticalSpace { get; set; }
        public bool UseCellMerging { get; set; }
        public float MinColumnWidth { get; set; }
        public bool AutoRowHeight { get; set; }
        public bool DisplayGridLines { get; set; }

        public void Export(Document.Document document, string path)
        {
            using (var f = File.Create(path)) Export(document, f);
        }

        /// <summary>One worksheet (one per page with MultiSheet), one row per line of print, numbers as numbers.</summary>
        public void Export(Document.Document document, Stream stream)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n");
            int sheet = 0;
            bool open = false;
            foreach (Page p in document.Pages)
            {
                if (!open || MultiSheet)
                {
                    if (open) sb.Append("</Table></Worksheet>\n");
                    sb.Append("<Worksheet ss:Name=\"Hoja").Append(++sheet).Append("\"><Table>\n");
                    open = true;
                }
                foreach (var row in p.Rows())
                {
                    sb.Append("<Row>");
                    foreach (var cell in row)
                    {
                        decimal d;
                        bool number = decimal.TryParse(cell.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out d);
                        sb.Append("<Cell><Data ss:Type=\"").Append(number ? "Number" : "String").Append("\">")
                          .Append(number ? d.ToString(CultureInfo.InvariantCulture) : System.Security.SecurityElement.Escape(cell.Text))
                          .Append("</Data></Cell>");
                    }
                    sb.Append("</Row>\n");
                }
            }
            if (!open) sb.Append("<Worksheet ss:Name=\"Hoja1\"><Table>\n");
            sb.Append("</Table></Worksheet>\n</Workbook>\n");
            var bytes = new UTF8Encoding(false).GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public void Dispose() { }
    }
}

namespace DataDynamics.ActiveReports.Export.Rtf
{
    public class RtfExport : IDisposable
    {
        public void Export(Document.Document document, string path)
        {
            using (var f = File.Create(path)) Export(document, f);
        }

        /// <summary>One paragraph per line of print, the texts of a line separated by tabs, a page break between pages.</summary>
        public void Export(Document.Document document, Stream stream)
        {
            // Every text goes out in one fixed font and size, and colors, bold and positions on
            // the page are lost. ActiveReports' RTF export carries the report's formatting and
            // layout into the document.
            var sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0 Courier New;}}\\f0\\fs16\n");
            bool first = true;
            foreach (Page p in document.Pages)
            {
                if (!first) sb.Append("\\page\n");
                first = false;
                foreach (var row in p.Rows())
                {
                    for (int i = 0; i < row.Count; i++)
                    {
                        if (i > 0) sb.Append("\\tab ");
                        sb.Append(ActiveReports.Rtf.Escape(row[i].Text));
                    }
                    sb.Append("\\par\n");
                }
            }
            sb.Append("}");
            var bytes = Encoding.ASCII.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public void Dispose() { }
    }
}

namespace DataDynamics.ActiveReports
{
    /// <summary>RTF text in and out: escaping for the export, plain text of RTF for RichTextBox.</summary>
    internal static class Rtf
    {
        public static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c < 128) sb.Append(c);
                else sb.Append("\\u").Append((short)c).Append('?');
            }
            return sb.ToString();
        }

        public static string PlainText(string text)
        {
            if (string.IsNullOrEmpty(text) || !text.TrimStart().StartsWith("{\\rtf")) return text ?? "";
            var sb = new StringBuilder();
            int depth = 0, skipDepth = -1;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '{') { depth++; continue; }
                if (c == '}') { if (depth == skipDepth) skipDepth = -1; depth--; continue; }
                if (c == '\\')
                {
                    int j = i + 1;
                    if (j < text.Length && (text[j] == '\\' || text[j] == '{' || text[j] == '}')) { if (skipDepth < 0) sb.Append(text[j]); i = j; continue; }
                    if (j < text.Length && text[j] == '\'')
                    {
                        if (skipDepth < 0 && j + 2 < text.Length) sb.Append((char)Convert.ToInt32(text.Substring(j + 1, 2), 16));
                        i = j + 2; continue;
                    }
                    while (j < text.Length && char.IsLetter(text[j])) j++;
                    string word = text.Substring(i + 1, j - i - 1);
                    while (j < text.Length && (char.IsDigit(text[j]) || text[j] == '-')) j++;
                    if (j < text.Length && text[j] == ' ') j++;
                    if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info") skipDepth = depth;
                    if (skipDepth < 0 && (word == "par" || word == "line")) sb.Append('\n');
                    if (skipDepth < 0 && word == "tab") sb.Append('\t');
                    i = j - 1;
                    continue;
                }
                if (c == '\r' || c == '\n') continue;
                if (skipDepth < 0) sb.Append(c);
            }
            return sb.ToString().TrimEnd('\n');
        }
    }
}
