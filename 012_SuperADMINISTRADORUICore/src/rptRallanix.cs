/*
 * Holds the parameters of the rptRallanix report: a date range, a file name, and text filters for
 * company, branch, document type and article. Every setter assigns the field and then calls
 * RaisePropertyChange with the property's name. The empty constructor leaves strings null and both
 * dates at DateTime.MinValue.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptRallanix : PropertyChange
    {
        #region Campos

        /// <summary>
        /// Both dates are non-nullable and unchecked against each other, so FechaFin may be earlier
        /// than FechaInicio.
        /// </summary>
        private DateTime _fechaFin;
        private DateTime _fechaInicio;
        /// <summary>
        /// The file name is stored exactly as given; no path or extension handling happens here.
        /// </summary>
        private string _nombreArchivo;
        /// <summary>
        /// The filters are plain text and are null until assigned.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _articulo;

        #endregion Fin de Campos

        #region Propiedades

        public DateTime FechaFin
        {
            get
            {
                return this._fechaFin;
            }
            // The field is written before RaisePropertyChange runs, so a listener reading FechaFin
            // during the notification sees the new value.
            set
            {
                this._fechaFin = value;
                this.RaisePropertyChange("FechaFin");
            }
        }

        public DateTime FechaInicio
        {
            get
            {
                return this._fechaInicio;
            }
            set
            {
                this._fechaInicio = value;
                this.RaisePropertyChange("FechaInicio");
            }
        }

        public string NombreArchivo
        {
            get
            {
                return this._nombreArchivo;
            }
            set
            {
                this._nombreArchivo = value;
                this.RaisePropertyChange("NombreArchivo");
            }
        }
        public string Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
                this.RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
                this.RaisePropertyChange("Sucursal");
            }
        }

        public string TipoComprobante
        {
            get
            {
                return this._tipoComprobante;
            }
            set
            {
                this._tipoComprobante = value;
                this.RaisePropertyChange("TipoComprobante");
            }
        }
        public string Articulo
        {
            get
            {
                return this._articulo;
            }
            set
            {
                this._articulo = value;
                this.RaisePropertyChange("Articulo");
            }
        }
        #endregion Fin de Propiedades

        #region Constructor

        public rptRallanix() { }

        #endregion Fin de Constructor
    }
}
