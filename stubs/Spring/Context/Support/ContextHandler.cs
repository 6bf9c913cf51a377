// Stands in for Spring.NET (Spring.Core): the configuration section handlers of the <spring> section group.
//   <configSections>
//     <sectionGroup name="spring">
//       <section name="context" type="Spring.Context.Support.ContextHandler, Spring.Core" />
//       <section name="objects" type="Spring.Context.Support.DefaultSectionHandler, Spring.Core" />
//     </sectionGroup>
//   </configSections>
//   <spring>
//     <context>
//       <resource uri="~/Config/objects.xml" />         (also file://path and config://spring/objects)
//     </context>
//   </spring>
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace Spring.Context.Support
{
    /// <summary>Reads &lt;spring&gt;&lt;context&gt;: the list of resources that hold object definitions, in order.</summary>
    public class ContextHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var uris = new List<string>();
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.LocalName != "resource")
                    continue;
                XmlAttribute uri = node.Attributes["uri"];
                if (uri == null || uri.Value.Trim().Length == 0)
                    throw new ConfigurationErrorsException("<resource> without a uri in the <spring><context> section.", node);
                uris.Add(uri.Value.Trim());
            }
            if (uris.Count == 0)
                throw new ConfigurationErrorsException("The <spring><context> section names no <resource>.", section);
            return new XmlApplicationContext(uris);
        }
    }

    /// <summary>Reads &lt;spring&gt;&lt;objects&gt;: object definitions written in the configuration file itself,
    /// reached from the context as the resource config://spring/objects.</summary>
    public class DefaultSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
