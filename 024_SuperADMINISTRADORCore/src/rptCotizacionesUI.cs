/*
 * Carries the options for a quotation report as a data contract: report name, start and end dates,
 * content and ordering codes, filter text for company, branch, quotation, folio, prospect and the
 * elaborating user, a state code, a StrWhere string and a RangoFechas string. No constructor is
 * declared, so the implicit one leaves both dates at DateTime.MinValue, the ints at 0 and the
 * strings null. No property validates its value or derives it from another.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region rptCotizacionesUI
    /// <summary>
    /// Every property is a DataMember, so all fourteen values are serialized.
    /// </summary>
    [DataContract]
    public class rptCotizacionesUI
    {
        #region Atributos
        string _nombreReporte;
        /// <summary>
        /// Nothing checks that _fechaInicio is on or before _fechaFin, so a reversed range is
        /// stored as given.
        /// </summary>
        DateTime _fechaInicio;
        DateTime _fechaFin;
        /// <summary>
        /// _contenido, _orden and _estado are int codes that this class does not interpret.
        /// </summary>
        int _contenido;
        int _orden;
        /// <summary>
        /// Company and branch are plain strings here, not the EmpresaDTO and SucursalDTO objects
        /// used by CorteCajaGeneralSupervisor and LotesdeInventarioProduccionEnProceso.
        /// </summary>
        string _empresa;
        string _sucursal;
        string _cotizacion;
        string _folio;
        string _prospecto;
        int _estado;
        string _usuarioElabora;
        /// <summary>
        /// This class stores the text as given and neither builds nor inspects it.
        /// </summary>
        string _strWhere;
        /// <summary>
        /// A separate string that is not computed from _fechaInicio and _fechaFin. It can disagree
        /// with the two dates unless the caller sets all three together.
        /// </summary>
        string _rangoFechas;
        #endregion
        #region Propiedades

        [DataMember]
        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }
            set
            {
                _nombreReporte = value;
            }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get
            {
                return this._fechaInicio;
            }

            set
            {
                this._fechaInicio = value;
            }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get
            {
                return this._fechaFin;
            }

            set
            {
                this._fechaFin = value;
            }
        }

        [DataMember]
        public int Contenido
        {
            get
            {
                return this._contenido;
            }

            set
            {
                this._contenido = value;
            }
        }

        [DataMember]
        public int Orden
        {
            get
            {
                return this._orden;
            }

            set
            {
                this._orden = value;
            }
        }

        [DataMember]
        public string Empresa
        {
            get
            {
                return this._empresa;
            }

            set
            {
                this._empresa = value;
            }
        }

        [DataMember]
        public string Sucursal
        {
            get
            {
                return this._sucursal;
            }

            set
            {
                this._sucursal = value;
            }
        }

        [DataMember]
        public string Cotizacion
        {
            get
            {
                return this._cotizacion;
            }

            set
            {
                this._cotizacion = value;
            }
        }

        [DataMember]
        public string Folio
        {
            get
            {
                return this._folio;
            }

            set
            {
                this._folio = value;
            }
        }

        [DataMember]
        public string Prospecto
        {
            get
            {
                return this._prospecto;
            }

            set
            {
                this._prospecto = value;
            }
        }

        [DataMember]
        public int Estado
        {
            get
            {
                return this._estado;
            }

            set
            {
                this._estado = value;
            }
        }

        [DataMember]
        public string UsuarioElabora
        {
            get
            {
                return this._usuarioElabora;
            }

            set
            {
                this._usuarioElabora = value;
            }
        }

        [DataMember]
        public string StrWhere
        {
            get
            {
                return this._strWhere;
            }

            set
            {
                this._strWhere = value;
            }
        }

        [DataMember]
        public string RangoFechas
        {
            get
            {
                return this._rangoFechas;
            }

            set
            {
                this._rangoFechas = value;
            }
        }
        #endregion
    }
    #endregion
}
