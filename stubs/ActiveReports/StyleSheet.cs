// Stands in for ActiveReports' style sheet classes (DDCssLib, shipped with DataDynamics.ActiveReports,
// commercial, not served): the named style rules that the designer code adds to each report.
using System.Collections.Generic;

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public StyleSheetRule(string definition, string name) : this(definition, name, null) { }
        public StyleSheetRule(string definition, string name, string baseName)
        {
            Definition = definition; Name = name; BaseName = baseName;
        }
        public string Definition { get; private set; }
        public string Name { get; private set; }
        public string BaseName { get; private set; }
    }

    public class StyleSheet
    {
        private readonly List<StyleSheetRule> _rules = new List<StyleSheetRule>();
        public void Add(StyleSheetRule rule) { _rules.Add(rule); }
        public int Count { get { return _rules.Count; } }
    }
}
