/*
 * Carries the criteria of a transfer search: text values for Empresa, Sucursal, Folio, Usuario and
 * Transferencia, the integers ArchivoLayout and TipoPago, a date range held both as nullable
 * DateTime and as separate strings, and a StrWhere text. Every setter stores the value and then
 * calls the inherited RaisePropertyChange with the property's name. No member here validates,
 * combines or interprets the values.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Runtime.Serialization;

    public class BusquedaTransferencia : PropertyChange
    {

        #region Constructor
        public BusquedaTransferencia()
            : base()
        {
        }
 	#endregion
        #region Propiedades
        #region Empresa
        private string _empresa;
        [DataMember()]
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        #endregion
        #region Sucursal
        private string _sucursal;
        [DataMember()]
        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        #endregion
        #region Folio
        private string _folio;
        [DataMember()]
        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
        #endregion
        #region Usuario
        private string _usuario;
        [DataMember()]
        public string Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }
        #endregion
        #region Transferencia
        private string _transferencia;
        [DataMember()]
        public string Transferencia
        {
            get { return _transferencia; }
            set
            {
                _transferencia = value;
                RaisePropertyChange("Transferencia");
            }
        }
        #endregion
        #region ArchivoLayout
        /// <summary>
        /// The integer is stored as given with no range check, and a new instance starts at 0.
        /// </summary>
        private int _archivoLayout;
        [DataMember()]
        public int ArchivoLayout
        {
            get { return _archivoLayout; }
            set
            {
                _archivoLayout = value;
                RaisePropertyChange("ArchivoLayout");
            }
        }
        #endregion
        #region FechaInicio
        /// <summary>
        /// Null means no start date was set; a new instance starts with both dates null.
        /// </summary>
        private Nullable<DateTime> _fechaInicio;

        [DataMember()]
        public Nullable<System.DateTime> FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        #endregion
        #region FechaInicioString
        /// <summary>
        /// Stored independently of FechaInicio, so setting either one never updates the other.
        /// Callers that use both must keep them consistent themselves.
        /// </summary>
        private string _fechaInicioString;

        [DataMember()]
        public string FechaInicioString
        {
            get { return _fechaInicioString; }
            set
            {
                _fechaInicioString = value;
                RaisePropertyChange("FechaInicioString");
            }
        }
        #endregion
        #region FechaFin
        /// <summary>
        /// As with FechaInicio, null is the starting value, and nothing here checks that FechaFin
        /// falls on or after FechaInicio.
        /// </summary>
        private Nullable<DateTime> _fechaFin;

        [DataMember()]
        public Nullable<System.DateTime> FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }


        #endregion
        #region FechaFinString
        /// <summary>
        /// Not derived from FechaFin; it holds whatever text was last assigned.
        /// </summary>
        private string _fechaFinString;

        [DataMember()]
        public string FechaFinString
        {
            get { return _fechaFinString; }
            set
            {
                _fechaFinString = value;
                RaisePropertyChange("FechaFinString");
            }
        }
        #endregion
        #region StrWhere
        /// <summary>
        /// Stored exactly as given; no member of this class reads it or builds it from the other
        /// fields.
        /// </summary>
        private string _strWhere;
        [DataMember()]
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }
        #endregion
        #region TipoPago
        /// <summary>
        /// Stored as given with no range check; it starts at 0.
        /// </summary>
        private int _tipoPago;
        [DataMember()]
        public int TipoPago
        {
            get { return _tipoPago; }
            set
            {
                _tipoPago = value;
                RaisePropertyChange("TipoPago");
            }
        }
        #endregion
        #endregion
    }
}
