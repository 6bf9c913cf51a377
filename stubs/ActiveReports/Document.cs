// Stands in for ActiveReports (DataDynamics.ActiveReports.Document, commercial, not served): the rendered
// document, a list of pages of positioned text and lines (inches from the page's top left corner).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace DataDynamics.ActiveReports.Document
{
    public enum PageOrientation { Default, Portrait, Landscape }

    public class Margins
    {
        public Margins() : this(1f, 1f, 1f, 1f) { }
        public Margins(float left, float top, float right, float bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    /// <summary>One thing drawn on a page: a text in its box, or a line.</summary>
    internal class PageItem
    {
        public bool IsLine;
        public float X, Y, Width, Height;
        public float X2, Y2;
        public string Text;
        public float FontSize = 10f;
        public bool Bold;
        public TextAlignment Alignment;
        public Color Color = Color.Black;
        /// <summary>Set where the text is the total page count, known only once all pages are laid out.</summary>
        internal bool PageCountPlaceholder;
        /// <summary>Set (&gt;= 0) where the text numbers pages within a group: the group's level and its first record;
        /// "{PageNumber}" and "{PageCount}" are filled in once all pages are laid out.</summary>
        internal int GroupLevel = -1, GroupKey;
    }

    public class Page
    {
        public Page() { Size = new SizeF(8.5f, 11f); Items = new List<PageItem>(); Font = new Font("Arial", 10f); ForeColor = Color.Black; }
        internal Page(SizeF size) : this() { Size = size; }

        public SizeF Size { get; set; }
        internal int PageNumber { get; set; }
        internal List<PageItem> Items { get; private set; }

        // Drawing state used by DrawText / DrawLine.
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public VerticalTextAlignment VerticalTextAlignment { get; set; }
        public int TextAngle { get; set; }

        /// <summary>What is drawn on the page.</summary>
        public ICollection CanvasItems { get { return Items; } }

        /// <summary>The size in inches of the text in the page's Font (Helvetica's average width).</summary>
        public SizeF MeasureText(string text)
        {
            float pt = Font != null ? Font.SizeInPoints : 10f;
            return new SizeF((text ?? "").Length * pt * 0.5f / 72f, pt * 1.15f / 72f);
        }

        public void DrawText(string text, RectangleF rect)
        {
            Items.Add(new PageItem { X = rect.X, Y = rect.Y, Width = rect.Width, Height = rect.Height, Text = text, FontSize = Font != null ? Font.SizeInPoints : 10f, Bold = Font != null && Font.Bold, Alignment = TextAlignment, Color = ForeColor });
        }

        /// <summary>The page's texts, top to bottom, left to right, one string per line of print.</summary>
        internal List<List<PageItem>> Rows()
        {
            var texts = new List<PageItem>();
            foreach (var i in Items) if (!i.IsLine && !string.IsNullOrEmpty(i.Text)) texts.Add(i);
            texts.Sort((a, b) => a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X));
            var rows = new List<List<PageItem>>();
            foreach (var t in texts)
            {
                if (rows.Count > 0 && Math.Abs(rows[rows.Count - 1][0].Y - t.Y) < 0.03f) rows[rows.Count - 1].Add(t);
                else rows.Add(new List<PageItem> { t });
            }
            foreach (var r in rows) r.Sort((a, b) => a.X.CompareTo(b.X));
            return rows;
        }
    }

    public class PagesCollection : CollectionBase, ICloneable
    {
        public Page this[int index] { get { return (Page)List[index]; } }
        public int Add(Page page) { return List.Add(page); }
        public void AddRange(PagesCollection pages) { foreach (Page p in pages) Add(p); }
        public void InsertRange(int index, PagesCollection pages) { foreach (Page p in pages) List.Insert(index++, p); }
        /// <summary>A new collection holding the same pages.</summary>
        public object Clone()
        {
            var c = new PagesCollection();
            c.AddRange(this);
            return c;
        }
    }

    public class Document : IDisposable
    {
        public Document() { Pages = new PagesCollection(); }

        public PagesCollection Pages { get; private set; }

        /// <summary>Writes the pages as plain text, one line per line of print and a form feed between pages.</summary>
        public void Save(Stream stream)
        {
            var w = new StreamWriter(stream, Encoding.UTF8);
            foreach (Page p in Pages)
            {
                foreach (var row in p.Rows())
                {
                    var sb = new StringBuilder();
                    foreach (var t in row) { if (sb.Length > 0) sb.Append('\t'); sb.Append(t.Text); }
                    w.WriteLine(sb.ToString());
                }
                w.Write('\f');
            }
            w.Flush();
        }

        public void Save(string path)
        {
            using (var f = File.Create(path)) Save(f);
        }

        /// <summary>Reads pages written by Save: each line of print back as a row of texts, a tab apart.</summary>
        public void Load(Stream stream)
        {
            Pages.Clear();
            string texto = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            string[] paginas = texto.Split('\f');
            for (int i = 0; i < paginas.Length - 1 || (i == 0 && paginas[0].Length > 0); i++)
            {
                var page = new Page { PageNumber = i + 1 };
                string[] lineas = paginas[i].Replace("\r", "").Split('\n');
                for (int y = 0; y < lineas.Length; y++)
                {
                    string[] celdas = lineas[y].Split('\t');
                    for (int x = 0; x < celdas.Length; x++)
                        if (celdas[x].Length > 0)
                            page.Items.Add(new PageItem { X = 0.5f + x * 1.5f, Y = 0.5f + y * 0.2f, Width = 1.5f, Height = 0.2f, Text = celdas[x] });
                }
                Pages.Add(page);
            }
        }

        public void Dispose() { }
    }
}
