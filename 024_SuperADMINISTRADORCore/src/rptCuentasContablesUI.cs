/*
 * Carries the options of a chart-of-accounts report from the user interface to the report layer
 * through data-contract serialization. It holds the report name, content and order selectors,
 * company and branch text, and three optional date ranges for creation, change and deactivation.
 * It also holds the user who prepares the report and a free-text filter. The class only stores
 * these values; no date range or filter is checked or built here.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptCuentasContablesUI
    {
        public rptCuentasContablesUI()
        { }
        #region "Propiedades"
        private string _nombreReporte;
        /// <summary>
        /// Contenido and Orden are bare ints; the valid choices are not enforced in this class, and
        /// 0 is what an unset value reads as.
        /// </summary>
        private int _contenido;
        private int _orden;
        /// <summary>
        /// Company and branch are held as strings here, not as numeric ids, so callers pass
        /// whatever text the report expects.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// The date bounds are nullable, so an unset bound stays null instead of defaulting to
        /// DateTime.MinValue as a plain DateTime would.
        /// </summary>
        private DateTime? _fechaAltaInicio;
        private DateTime? _fechaAltaFin;
        private DateTime? _fechaCambioInicio;
        private DateTime? _fechaCambioFin;
        /// <summary>
        /// The deactivation pair is declared end first, but field order has no effect because the
        /// serialized order follows the property names alphabetically.
        /// </summary>
        private DateTime? _fechaBajaFin;
        private DateTime? _fechaBajaInicio;
        private string _usuarioElabora;
        #endregion

        #region "Propiedades Serializables"
        [DataMember]
        public string NombreReporte { get { return this._nombreReporte; } set { this._nombreReporte = value; } }
        [DataMember]
        public int Contenido { get { return this._contenido; } set { this._contenido = value; } }
        [DataMember]
        public int Orden { get { return this._orden; } set { this._orden = value; } }
        [DataMember]
        public string Empresa { get { return this._empresa; } set { this._empresa = value; } }
        [DataMember]
        public string Sucursal { get { return this._sucursal; } set { this._sucursal = value; } }
        [DataMember]
        public DateTime? FechaAltaInicio { get { return this._fechaAltaInicio; } set { this._fechaAltaInicio = value; } }
        [DataMember]
        public DateTime? FechaAltaFin { get { return this._fechaAltaFin; } set { this._fechaAltaFin = value; } }
        [DataMember]
        public DateTime? FechaCambioInicio { get { return this._fechaCambioInicio; } set { this._fechaCambioInicio = value; } }
        [DataMember]
        public DateTime? FechaCambioFin { get { return this._fechaCambioFin; } set { this._fechaCambioFin = value; } }
        [DataMember]
        public DateTime? FechaBajaFin { get { return this._fechaBajaFin; } set { this._fechaBajaFin = value; } }
        [DataMember]
        public DateTime? FechaBajaInicio { get { return this._fechaBajaInicio; } set { this._fechaBajaInicio = value; } }
        [DataMember]
        public string UsuarioElabora { get { return this._usuarioElabora; } set { this._usuarioElabora = value; } }
        #endregion
        /// <summary>
        /// StrWhere is a prebuilt filter string that is stored as given; it is not composed from
        /// the date or company properties above, so the two can disagree if a caller updates only
        /// one.
        /// </summary>
        private string _strWhere;
        [DataMember]
        public string StrWhere { get { return this._strWhere; } set { this._strWhere = value; } }
    }
}
