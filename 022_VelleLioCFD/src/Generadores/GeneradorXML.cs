/*
 * Sets up the generator for building comprobante XML: the constructor opens two XSD schemas
 * embedded in the executing assembly as XmlTextReaders, one for the CFD 2.2 layout and one for
 * CFDI 3.2, and sets the emission type to CFD by default.
 */
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Text;
using System.Security.Cryptography;
using log4net;
using log4net.Config;

using VelleLio.CFD.Core;

using VelleLio.CFDI.Core;

namespace VelleLio.CFD.Generadores
{
    /// <summary>
    /// Clase que sirve para generar los archivos XML de los Comprobantes.
    /// </summary>
	public partial class GeneradorXML: GeneradorBase
	{
        protected XmlWriter xwXml;
        protected StringBuilder strErroresValidacion;
        protected XmlTextReader xtrEsquema;
        protected XmlTextReader xtrEsquema_CFDI;
        
        protected EnumTipoComprobanteEmitir TipoComprobanteEmitir { get; set; }
        private bool _tieneTasaCeroDetalle;
        private bool _tieneExentoDetalle;
        private string _prefix;
        private string _url;

        #region Constructor
        /// <summary>
        /// Constructor predeterminado.
        /// </summary>
        public GeneradorXML()
        {
            // The resource name must match the embedded file's full manifest name, namespace
            // prefix included.
            xtrEsquema = new System.Xml.XmlTextReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VelleLio.CFD.Schemes.cfdv22.xsd"));
            xtrEsquema_CFDI = new System.Xml.XmlTextReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("VelleLio.CFD.Schemes.cfdv32.xsd"));
            // Stays CFD unless a caller or subclass assigns TipoComprobanteEmitir.
            this.TipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFD;
        }
        #endregion
    }
}
