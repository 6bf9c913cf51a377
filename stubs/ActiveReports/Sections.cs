// Stands in for ActiveReports (DataDynamics.ActiveReports, commercial, not served): the report sections
// (ReportHeader, PageHeader, GroupHeader, Detail, GroupFooter, PageFooter, ReportFooter) with their
// controls and Format/BeforePrint/AfterPrint events.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DataDynamics.ActiveReports
{
    public enum NewPage { None, Before, After, BeforeAfter }
    public enum RepeatStyle { None, OnPage, OnColumn, All, OnPageIncludeNoDetail, OnPageIncludingGroupHeader }
    public enum SectionType { ReportHeader, ReportFooter, PageHeader, PageFooter, GroupHeader, GroupFooter, Detail }

    public abstract class Section : Component
    {
        protected Section() { Controls = new ControlCollection(this); }

        public string Name { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public Color BackColor { get; set; }
        public NewPage NewPage { get; set; }
        public bool PrintAtBottom { get; set; }
        public object Tag { get; set; }
        public ControlCollection Controls { get; private set; }
        public ActiveReport Report { get; internal set; }
        internal abstract SectionType Type { get; }

        public event EventHandler Format;
        public event EventHandler BeforePrint;
        public event EventHandler AfterPrint;

        internal void OnFormat() { if (Format != null) Format(this, EventArgs.Empty); }
        internal void OnBeforePrint() { if (BeforePrint != null) BeforePrint(this, EventArgs.Empty); }
        internal void OnAfterPrint() { if (AfterPrint != null) AfterPrint(this, EventArgs.Empty); }
    }

    public class ReportHeader : Section { internal override SectionType Type { get { return SectionType.ReportHeader; } } }
    public class ReportFooter : Section { internal override SectionType Type { get { return SectionType.ReportFooter; } } }
    public class PageHeader : Section { internal override SectionType Type { get { return SectionType.PageHeader; } } }
    public class PageFooter : Section { internal override SectionType Type { get { return SectionType.PageFooter; } } }

    public class Detail : Section
    {
        internal override SectionType Type { get { return SectionType.Detail; } }
        public float ColumnSpacing { get; set; }
    }

    public class GroupHeader : Section
    {
        private string _dataField = "";
        internal override SectionType Type { get { return SectionType.GroupHeader; } }
        /// <summary>The field whose change starts a new group.</summary>
        public string DataField { get { return _dataField; } set { _dataField = value ?? ""; } }
        public RepeatStyle RepeatStyle { get; set; }
        public bool ColumnGroupKeepTogether { get; set; }
    }

    public class GroupFooter : Section { internal override SectionType Type { get { return SectionType.GroupFooter; } } }

    /// <summary>The report's sections in designer order.</summary>
    public class SectionCollection : CollectionBase
    {
        private readonly ActiveReport _report;
        internal SectionCollection(ActiveReport report) { _report = report; }

        public Section this[int index] { get { return (Section)List[index]; } }

        public Section this[string name]
        {
            get
            {
                foreach (Section s in List) if (s.Name == name) return s;
                return null;
            }
        }

        public int Add(Section section) { section.Report = _report; return List.Add(section); }

        /// <summary>Adds a new section of the given type and name.</summary>
        internal Section Add(SectionType type, string name)
        {
            Section s;
            switch (type)
            {
                case SectionType.ReportHeader: s = new ReportHeader(); break;
                case SectionType.ReportFooter: s = new ReportFooter(); break;
                case SectionType.PageHeader: s = new PageHeader(); break;
                case SectionType.PageFooter: s = new PageFooter(); break;
                case SectionType.GroupHeader: s = new GroupHeader(); break;
                case SectionType.GroupFooter: s = new GroupFooter(); break;
                default: s = new Detail(); break;
            }
            s.Name = name;
            Add(s);
            return s;
        }
    }
}
