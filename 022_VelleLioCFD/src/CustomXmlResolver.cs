using System;
using System.Xml;
using System.Reflection;

namespace VelleLio.CFD
{
    /// <summary>
    /// Resolves imported or included stylesheets from resources embedded in this assembly instead
    /// of the file system or network.
    /// </summary>
    class CustomXmlResolver: XmlUrlResolver
    {
        public override object GetEntity(Uri absoluteUri, string strRole, Type ofObjectToReturn)
        {
            // Only the last URI segment is used, so a file name maps to
            // VelleLio.CFD.XSLTransform.<name>; a missing resource returns null.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("VelleLio.CFD.XSLTransform." + absoluteUri.Segments[absoluteUri.Segments.Length - 1]);
        }
    }
}
