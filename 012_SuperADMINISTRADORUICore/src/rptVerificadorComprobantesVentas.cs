/*
 * Carries the parameters for the rptVerificadorComprobantesVentas report: NombreReporte, a
 * FechaInicio to FechaFin range, Contenido, OrdenadoPor and Orden choices, the SaltoEmpresa,
 * SaltoSucursal and MonedaNacional flags, and a long set of filters. It is a plain holder. Every
 * setter stores its value and passes the property name to RaisePropertyChange, and no member
 * validates, parses or combines values. Most filters are strings, so this class cannot tell a null
 * or empty filter from a real one. EstadoSAT, Contenido, OrdenadoPor and Orden are ints, and
 * FechaOrdenCompra is the only nullable date.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorComprobantesVentas : PropertyChange
    {
        #region Atributos
        private string _nombreReporte;

      
        /// <summary>
        /// FechaInicio and FechaFin are non-nullable, so an unset range reads as DateTime.MinValue
        /// at both ends rather than null. Nothing checks that FechaInicio is not after FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
       
        private DateTime _fechaFin;
       
        /// <summary>
        /// Contenido, OrdenadoPor and Orden are bare ints. This class enforces no allowed values,
        /// and any int is stored.
        /// </summary>
        private int _contenido;
        
        private int _ordenadoPor;       
        
        private int _orden;

        private bool _saltoEmpresa;

        private bool _saltoSucursal;

        /// <summary>
        /// MonedaNacional, SaltoEmpresa and SaltoSucursal all start false until set.
        /// </summary>
        private bool _monedaNacional;
        /// filtros y campos para listado
        private String _empresa;
        private String _sucursal;
        private String _tipoComprobante;
        private String _serie;
        private String _folio;
        /// <summary>
        /// EstadoSAT is the only int among the filter fields, and its default 0 cannot be told
        /// apart from an explicitly chosen 0.
        /// </summary>
        private int _estadoSAT; 
        private String _cliente;
        private String _moneda;
        private String _vendedor;
        private String _trabajador;
        private String _articulo;
        /// <summary>
        /// Subtotal is held as a string like the other filters, not as a decimal, and this class
        /// never parses or compares it as an amount.
        /// </summary>
        private String _subtotal;
        private String _cuentaInventario;
        private String _cuenta;
        private String _ordenCompra;
        private String _destinatario;
        private String _operador;
        private String _tractor;
        private String _remolque;
        private String _remolque2;
        private String _grupo;
        private String _grupoTipo;
        private String _usuarioElabora;
        private String _proveedor;
        /// <summary>
        /// FechaOrdenCompra is the only nullable date here, so it alone can hold null, while
        /// FechaInicio and FechaFin always carry a value.
        /// </summary>
        private DateTime? _fechaOrdenCompra;
        /// <summary>
        /// _lineasFiltro starts null and is never created in this class, so readers must handle
        /// null until LineasFiltro is assigned.
        /// </summary>
        List<String> _lineasFiltro;


        #endregion Atributos

        public bool MonedaNacional
        {
            get { return _monedaNacional; }
            set
            {
                _monedaNacional = value;
                RaisePropertyChange("MonedaNacional");
            }
        }


        #region propiedades    
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set
            {
                _ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
        }
        /// <summary>
        /// 0 asendente
        /// 1 descendente
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set
            {
                // The setter accepts any int and stores values other than 0 and 1 unchanged.
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }
        public String Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public String Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public String TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }
        public String Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }
        public String Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set
            {
                _estadoSAT = value;
                RaisePropertyChange("EstadoSAT");
            }
        }

        public String Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        public String Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        public String Vendedor
        {
            get { return _vendedor; }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }
        public String Trabajador
        {
            get { return _trabajador; }
            set
            {
                _trabajador = value;
                RaisePropertyChange("Trabajador");
            }
        }
        public String Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        public String Subtotal
        {
            get { return _subtotal; }
            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }
        public String CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }
        public String UsuarioElabora
        {
            get { return _usuarioElabora; }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }
        public String Cuenta
        {
            get { return _cuenta; }

            // Cuenta and CuentaInventario are separate filters, and setting one leaves the other
            // untouched.
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }
        public String Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }
        public String OrdenCompra
        {
            get { return _ordenCompra; }
            set
            {
                _ordenCompra = value;
                RaisePropertyChange("OrdenCompra");
            }
        }
        public String Destinatario
        {
            get { return _destinatario; }
            set
            {
                _destinatario = value;
                RaisePropertyChange("Destinatario");
            }
        }
        public String Operador
        {
            get { return _operador; }
            set
            {
                _operador = value;
                RaisePropertyChange("Operador");
            }
        }
        public String Tractor
        {
            get { return _tractor; }
            set
            {
                _tractor = value;
                RaisePropertyChange("Tractor");
            }
        }
        public String Remolque
        {
            get { return _remolque; }
            set
            {
                _remolque = value;
                RaisePropertyChange("Remolque");
            }
        }
        public String Remolque2
        {
            get { return _remolque2; }
            set
            {
                // Remolque2 is independent of Remolque, and neither falls back to the other when
                // empty.
                _remolque2 = value;
                RaisePropertyChange("Remolque2");
            }
        }
        public String Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }
        public String GrupoTipo
        {
            get { return _grupoTipo; }
            set
            {
                _grupoTipo = value;
                RaisePropertyChange("GrupoTipo");
            }
        }
        public DateTime? FechaOrdenCompra
        {
            get { return _fechaOrdenCompra; }
            set
            {
                _fechaOrdenCompra = value;
                RaisePropertyChange("FechaOrdenCompra");
            }
        }

        public List<String> LineasFiltro 
        {
            get { return _lineasFiltro; }
            set
            {
                // The list is stored by reference. RaisePropertyChange("LineasFiltro") runs only
                // when a different list is assigned, not when items are added to or removed from
                // the current one, because List<String> raises no notification of its own.
                _lineasFiltro = value;
                RaisePropertyChange("LineasFiltro");
            }
        }

        #endregion propiedades
    }
}
