// Stands in for ActiveReports (DataDynamics.ActiveReports, commercial, not served): the report class that the
// project's reports derive from. Run() walks the data source (IList/IEnumerable, DataTable, DataView, DataSet,
// IDataReader, or the FetchData event) through the sections and their events, binds each control's DataField,
// computes the summaries the text boxes ask for, runs subreports and lays the result out as pages of
// positioned text and lines in Document. A plain renderer, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    public class ReportException : Exception
    {
        public ReportException(string message) : base(message) { }
    }

    public class PageSettings
    {
        public Margins Margins { get; set; } = new Margins();
        public PageOrientation Orientation { get; set; }
        public float PaperHeight { get; set; } = 11f;
        public float PaperWidth { get; set; } = 8.5f;
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public bool DefaultPaperSize { get; set; } = true;
        public string PaperName { get; set; }

        internal SizeF Size()
        {
            float w = PaperWidth, h = PaperHeight;
            if (Orientation == PageOrientation.Landscape && h > w) { var t = w; w = h; h = t; }
            return new SizeF(w, h);
        }
    }

    public enum FieldTypeEnum { None, String, Int32, Decimal, Double, DateTime, Boolean }

    public class Field
    {
        public Field() { }
        public Field(string name) { Name = name; }
        public string Name { get; set; }
        public object Value { get; set; }
        public object DefaultValue { get; set; }
        public FieldTypeEnum FieldType { get; set; }
        /// <summary>A calculated field's expression ("=A+B"), evaluated on each record.</summary>
        public string Formula { get; set; }
        public object Tag { get; set; }
    }

    public class FieldCollection : CollectionBase
    {
        /// <summary>The field of that name; asked for before it exists, it is added (unbound reports fill fields by name).</summary>
        public Field this[string name]
        {
            get
            {
                foreach (Field f in List) if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
                var n = new Field(name);
                List.Add(n);
                return n;
            }
        }

        public Field this[int index] { get { return (Field)List[index]; } }

        public void Add(string name) { if (!Contains(name)) List.Add(new Field(name)); }

        public void Add(Field field) { List.Add(field); }

        public bool Contains(string name)
        {
            foreach (Field f in List) if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        internal IEnumerable<Field> Items() { foreach (Field f in List) yield return f; }
    }

    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public bool PromptUser { get; set; }
    }

    public class ParameterCollection : CollectionBase
    {
        public Parameter this[int index] { get { return (Parameter)List[index]; } }

        public Parameter this[string key]
        {
            get
            {
                foreach (Parameter p in List) if (p.Key == key) return p;
                return null;
            }
        }

        public int Add(Parameter p) { return List.Add(p); }
    }

    public partial class ActiveReport : Component, ISupportInitialize
    {
        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        public class FetchEventArgs : EventArgs
        {
            public bool EOF { get; set; }
        }

        public ActiveReport()
        {
            Sections = new SectionCollection(this);
            Fields = new FieldCollection();
            CalculatedFields = new FieldCollection();
            Parameters = new ParameterCollection();
            PageSettings = new PageSettings();
            StyleSheet = new DDCssLib.StyleSheet();
            Document = new Document.Document();
            PrintWidth = 6.5f;
        }

        public SectionCollection Sections { get; private set; }
        public FieldCollection Fields { get; private set; }
        public FieldCollection CalculatedFields { get; private set; }
        public ParameterCollection Parameters { get; private set; }
        public PageSettings PageSettings { get; set; }
        public DDCssLib.StyleSheet StyleSheet { get; private set; }
        public Document.Document Document { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public float PrintWidth { get; set; }
        public bool MasterReport { get; set; }
        public bool ShowParameterUI { get; set; }
        public string Name { get; set; }
        /// <summary>The culture that the text boxes format their values with, where they name none.</summary>
        public System.Globalization.CultureInfo Culture { get; set; }
        /// <summary>The image printed under each page's content. Kept only: the PDF/XLS/RTF writers of this
        /// stand-in print texts and lines, no images.</summary>
        public Image Watermark { get; set; }
        /// <summary>The report whose SubReport runs this one.</summary>
        public ActiveReport ParentReport { get; internal set; }
        internal string Script { get; set; }
        /// <summary>The number of the page being laid out.</summary>
        public int PageNumber { get { return _page == null ? 0 : _page.PageNumber; } }

        public event EventHandler ReportStart;
        public event EventHandler ReportEnd;
        public event EventHandler DataInitialize;
        public event FetchEventHandler FetchData;
        public event EventHandler PageStart;
        public event EventHandler PageEnd;
        public event EventHandler PrintProgress;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Named objects for the layout's scripts (kept; scripts are not run).</summary>
        public void AddNamedItem(string name, object value) { _namedItems[name] = value; }
        public void AddScriptReference(string path) { _scriptReferences.Add(path); }
        private readonly Dictionary<string, object> _namedItems = new Dictionary<string, object>();
        private readonly List<string> _scriptReferences = new List<string>();

        public void Run() { Run(false); }

        /// <summary>Renders the report into Document (always in the calling thread).</summary>
        public void Run(bool syncDocument)
        {
            Document = new Document.Document();
            _page = null;
            _pageCount = 0;
            new Renderer(this, false).Render();
            foreach (Page p in Document.Pages)
                foreach (var i in p.Items)
                    if (i.PageCountPlaceholder) i.Text = string.IsNullOrEmpty(i.Text) ? Document.Pages.Count.ToString() : i.Text.Replace("{PageCount}", Document.Pages.Count.ToString());
        }

        private Page _page;
        private int _pageCount;

        // Called by the renderer.
        internal void RaiseReportStart() { if (ReportStart != null) ReportStart(this, EventArgs.Empty); }
        internal void RaiseReportEnd() { if (ReportEnd != null) ReportEnd(this, EventArgs.Empty); }
        internal void RaiseDataInitialize() { if (DataInitialize != null) DataInitialize(this, EventArgs.Empty); }
        internal bool HasFetchData { get { return FetchData != null; } }
        internal bool RaiseFetchData(bool eof)
        {
            var a = new FetchEventArgs { EOF = eof };
            if (FetchData != null) FetchData(this, a);
            if (PrintProgress != null) PrintProgress(this, EventArgs.Empty);
            return a.EOF;
        }

        internal Page NewPage()
        {
            if (_page != null && PageEnd != null) PageEnd(this, EventArgs.Empty);
            _page = new Page(PageSettings.Size()) { PageNumber = ++_pageCount };
            Document.Pages.Add(_page);
            if (PageStart != null) PageStart(this, EventArgs.Empty);
            return _page;
        }

        internal void EndLastPage()
        {
            if (_page != null && PageEnd != null) PageEnd(this, EventArgs.Empty);
        }
    }
}
