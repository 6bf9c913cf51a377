/*
 * Holds the parameters of one request as a plain mutable object: a company number and its RFC
 * text, a branch, a year, a month, an annual flag, and three text fields for request type, order
 * number and procedure number. Each property only reads and writes its own backing field. No value
 * is checked or defaulted beyond the C# defaults of zero, false and null.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class GenerarXMLPolizas
    {
        /// <summary>
        /// Leaves every field at its default; callers set the properties one by one afterwards.
        /// </summary>
        public GenerarXMLPolizas()
        { }

        #region "Propiedades"
        private int _empresa;
        private string _empresaRFC;
        private int _sucursal;
        /// <summary>
        /// Anio and Mes are stored exactly as given; no range such as 1 to 12 for the month is
        /// enforced here, and Anual is not compared against them.
        /// </summary>
        private int _anio;
        private int _mes;
        private bool _anual;
        private string _tipoSolicitud;
        private string _numeroOrden;
        private string _numeroTramite;

        [DataMember]
        public int Empresa { get { return this._empresa; } set { this._empresa = value; } }
        public string EmpresaRFC { get { return this._empresaRFC; } set { this._empresaRFC = value; } }
        [DataMember]
        public int Sucursal { get { return this._sucursal; } set { this._sucursal = value; } }
        [DataMember]
        public int Anio { get { return this._anio; } set { this._anio = value; } }
        [DataMember]
        public int Mes { get { return this._mes; } set { this._mes = value; } }
        [DataMember]
        public bool Anual { get { return this._anual; } set { this._anual = value; } }
        [DataMember]
        public string TipoSolicitud { get { return this._tipoSolicitud; } set { this._tipoSolicitud = value; } }
        [DataMember]
        public string NumeroOrden { get { return this._numeroOrden; } set { this._numeroOrden = value; } }
        [DataMember]
        public string NumeroTramite { get { return this._numeroTramite; } set { this._numeroTramite = value; } }
        #endregion
    }
}
