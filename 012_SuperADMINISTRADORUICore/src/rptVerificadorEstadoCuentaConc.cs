/*
 * A bindable set of report options: a name, a start and end DateTime, four int codes, three bool
 * switches and a group of text filters. Each setter stores the value and then raises a change
 * notification with the property's name. Nothing checks a range or any relation between fields.
 * Unlike other parameter classes in this namespace, this file declares no collection type for it.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Every string starts as null, every int at 0, every bool at false and both dates at
    /// default(DateTime).
    /// </summary>
    public class rptVerificadorEstadoCuentaConc : PropertyChange
    {
        #region Variables
        private string _nombreReporte;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, OrdenadoPor, Orden and Estado are plain ints. Which values are valid is not
        /// defined here, and any int is accepted.
        /// </summary>
        private int _contenido;
        private int _ordenadoPor;
        private int _orden;
        /// <summary>
        /// The three Salto switches are independent bools; setting one does not change the others.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        private string _tipoPago;
        private string _chequera;
        private string _folio;
        private int _estado;
        private string _proveedor;
        private string _moneda;
        private string _articulo;
        /// <summary>
        /// Subtotal is held as text, not as a number, so nothing here parses or formats it.
        /// </summary>
        private string _subtotal;
        private bool _saltoComprobante;
        private string _usuarioElabora;
        #endregion

        #region Propiedades
        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }

            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// FechaInicio and FechaFin are set separately, with no check that the start comes before
        /// the end.
        /// </summary>
        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }

            set
            {
                _fechaInicio = value;
                // This notifies only for FechaInicio; no other property depends on it here.
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }

            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public int Contenido
        {
            get
            {
                return _contenido;
            }

            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public int OrdenadoPor
        {
            get
            {
                return _ordenadoPor;
            }

            set
            {
                _ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
        }

        public int Orden
        {
            get
            {
                return _orden;
            }

            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public bool SaltoEmpresa
        {
            get
            {
                return _saltoEmpresa;
            }

            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public bool SaltoSucursal
        {
            get
            {
                return _saltoSucursal;
            }

            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        /// <summary>
        /// This switch is declared after the other fields but sits with the other Salto properties;
        /// declaration order does not affect behaviour.
        /// </summary>
        public bool SaltoComprobante
        {
            get
            {
                return _saltoComprobante;
            }

            set
            {
                _saltoComprobante = value;
                RaisePropertyChange("SaltoComprobante");
            }
        }
        public string Empresa
        {
            get
            {
                return _empresa;
            }

            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get
            {
                return _sucursal;
            }

            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string TipoPago
        {
            get
            {
                return _tipoPago;
            }

            set
            {
                _tipoPago = value;
                RaisePropertyChange("TipoPago");
            }
        }

        public string Chequera
        {
            get
            {
                return _chequera;
            }

            set
            {
                _chequera = value;
                RaisePropertyChange("Chequera");
            }
        }

        public string Folio
        {
            get
            {
                return _folio;
            }

            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// Estado is an int code like Contenido, with no range check.
        /// </summary>
        public int Estado
        {
            get
            {
                return _estado;
            }

            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }

        public string Proveedor
        {
            get
            {
                return _proveedor;
            }

            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string Moneda
        {
            get
            {
                return _moneda;
            }

            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public string Articulo
        {
            get
            {
                return _articulo;
            }

            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public string Subtotal
        {
            get
            {
                return _subtotal;
            }

            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }

        /// <summary>
        /// UsuarioElabora is free text. Nothing in this class fills it in.
        /// </summary>
        public string UsuarioElabora
        {
            get
            {
                return _usuarioElabora;
            }

            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// The parameterless constructor sets nothing, so every option keeps its type default until
        /// it is assigned.
        /// </summary>
        public rptVerificadorEstadoCuentaConc() { }
        #endregion
    }
}
