/*
 * Defines three data holders with plain get/set properties and no logic. The first is a
 * serializable quotation line that points to its article, its parent quotation and a list of
 * sub-details. The other two are identical parameter sets of company, branch, year, month, an
 * annual flag and request identifiers. Callers fill the properties and pass the objects to
 * services or serializers. Nothing here validates, computes or links values, so totals,
 * back-references and lists hold only what was assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Under DataContract, DataContractSerializer sends only members marked DataMember, so a
    /// property added without the mark stays local to the process.
    /// </summary>
    [DataContract]
    public class CotizacionDetalle
    {
        private int _id;
        private int _orden;
        private Cotizacion _cotizacion;
        private ArticuloServicio _articulo;
        private string _nombre;
        private int _cantidad;
        private decimal _importe;
        private decimal _total;
        private IList<CotizacionArticuloDetalle> _detalle;


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }


        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// Back-reference to the owning quotation. It carries no DataMember, so it is not
        /// serialized and arrives null after deserialization until the receiver sets it again.
        /// </summary>
        public Cotizacion Cotizacion
        {
            get { return _cotizacion; }
            set { _cotizacion = value; }
        }

        [DataMember]
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public int Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Total is stored as given and no member derives it: with Cantidad 3 and Importe 10, Total
        /// stays 0 until a caller assigns it.
        /// </summary>
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Starts null because the constructor creates no list, so code that adds sub-details must
        /// assign a list first.
        /// </summary>
        [DataMember]
        public IList<CotizacionArticuloDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        public CotizacionDetalle()
        {
        }
    }


    /// <summary>
    /// Has the same nine properties as GenerarXMLAuxiliarCuenta below but no DataContract attribute
    /// on the class. DataContractSerializer therefore treats it as a plain type and chooses its
    /// public read/write properties itself rather than by the DataMember marks.
    /// </summary>
    public class GenerarXMLReporteAuxiliarFolios
    {
        private int _empresa;
        private string _empresaRFC;
        private int _sucursal;
        private int _anio;
        private int _mes;
        private bool _anual;
        private string _tipoSolicitud;
        private string _numeroOrden;
        private string _numeroTramite;

        [DataMember]
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// EmpresaRFC is the only property here without DataMember. Nothing in the class fills it
        /// from Empresa, so both must be set separately.
        /// </summary>
        public string EmpresaRFC
        {
            get { return _empresaRFC; }
            set { _empresaRFC = value; }
        }

        [DataMember]
        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        /// <summary>
        /// Anual is independent of Mes: setting it true leaves Mes at whatever was assigned, and no
        /// rule here ties the two.
        /// </summary>
        [DataMember]
        public bool Anual
        {
            get { return _anual; }
            set { _anual = value; }
        }

        [DataMember]
        public string TipoSolicitud
        {
            get { return _tipoSolicitud; }
            set { _tipoSolicitud = value; }
        }

        [DataMember]
        public string NumeroOrden
        {
            get { return _numeroOrden; }
            set { _numeroOrden = value; }
        }

        [DataMember]
        public string NumeroTramite
        {
            get { return _numeroTramite; }
            set { _numeroTramite = value; }
        }

        public GenerarXMLReporteAuxiliarFolios()
        {
        }
    }

    /// <summary>
    /// A field-for-field copy of GenerarXMLReporteAuxiliarFolios with no declared constructor. The
    /// two types share no base class, so a change to one must be repeated by hand in the other.
    /// </summary>
    public class GenerarXMLAuxiliarCuenta
    {
        private int _empresa;
        private string _empresaRFC;
        private int _sucursal;
        private int _anio;
        private int _mes;
        private bool _anual;
        private string _tipoSolicitud;
        private string _numeroOrden;
        private string _numeroTramite;

        [DataMember]
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public string EmpresaRFC
        {
            get { return _empresaRFC; }
            set { _empresaRFC = value; }
        }

        [DataMember]
        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public bool Anual
        {
            get { return _anual; }
            set { _anual = value; }
        }

        [DataMember]
        public string TipoSolicitud
        {
            get { return _tipoSolicitud; }
            set { _tipoSolicitud = value; }
        }

        [DataMember]
        public string NumeroOrden
        {
            get { return _numeroOrden; }
            set { _numeroOrden = value; }
        }

        [DataMember]
        public string NumeroTramite
        {
            get { return _numeroTramite; }
            set { _numeroTramite = value; }
        }
    }
}
