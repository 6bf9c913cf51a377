// Stands in for ActiveReports (DataDynamics.ActiveReports.DataSources, commercial, not served): the XML and
// SQL data sources that layouts and reports carry. Each record is an XML node or a row of the query.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace DataDynamics.ActiveReports.DataSources
{
    public class XMLDataSource
    {
        public XMLDataSource() { Document = new XmlDocument(); }

        /// <summary>The XPath that selects one node per record.</summary>
        public string RecordsetPattern { get; set; }
        /// <summary>Where the XML is read from when no XML was loaded.</summary>
        public string FileURL { get; set; }
        public XmlDocument Document { get; private set; }

        public void LoadXML(string xml)
        {
            Document = new XmlDocument();
            Document.LoadXml(xml);
        }

        internal IEnumerable Records()
        {
            if (Document.DocumentElement == null && !string.IsNullOrEmpty(FileURL)) Document.Load(FileURL);
            if (Document.DocumentElement == null) return new object[0];
            var list = new List<object>();
            foreach (XmlNode n in Document.SelectNodes(string.IsNullOrEmpty(RecordsetPattern) ? "/*" : RecordsetPattern)) list.Add(n);
            return list;
        }
    }

    public class SqlDBDataSource
    {
        public string ConnectionString { get; set; }
        public string SQL { get; set; }

        internal IEnumerable Records()
        {
            var table = new DataTable();
            using (var cn = new SqlConnection(ConnectionString))
            using (var da = new SqlDataAdapter(SQL, cn))
            {
                da.Fill(table);
            }
            return table.Rows;
        }
    }
}
