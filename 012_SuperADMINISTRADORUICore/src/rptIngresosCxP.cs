/*
 * Carries the options for the rptIngresosCxP report as bindable properties. These are a
 * FechaInicial to FechaFinal range, TipoAcumulado, content and sort choices, two Salto flags, and
 * string filters such as Empresa, Sucursal, Proveedor, Moneda, Cliente, Linea and Sublinea. Each
 * setter assigns its field and then calls RaisePropertyChange with the property name, even when
 * the value does not change. The class only stores these values and checks none of them.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptIngresosCxP : PropertyChange
    {
        #region Declaración Privados
        /// <summary>
        /// Unlike the nullable dates in rptVerificadordeProducciones, these are plain DateTime
        /// values, so an unset date is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaInicial;
        /// <summary>
        /// Nothing here checks that FechaFinal is not before FechaInicial.
        /// </summary>
        private DateTime _fechaFinal;
        /// <summary>
        /// TipoAcumulado, Contenido, Orden and both OrdenadoPor fields are ints that start at 0 and
        /// accept any value.
        /// </summary>
        private int _tipoAcumulado;
        private string _nombreReporte;
        private int _contenido;
        private int _orden;
        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 are stored independently, so both may hold the same key.
        /// </summary>
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// TipoComprobante, Serie and Folio are separate strings; none is derived from another.
        /// </summary>
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        /// <summary>
        /// Estado is an int with no range defined here.
        /// </summary>
        private int _estado;
        private string _proveedor;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _articulo;
        /// <summary>
        /// Subtotal is held as a string, so the number format is decided by the caller and the
        /// class never parses it.
        /// </summary>
        private string _subtotal;
        private string _cuentaInventario;
        /// <summary>
        /// Cliente and VendedorCliente sit beside Vendedor and Trabajador as independent filters;
        /// setting one does not clear the others.
        /// </summary>
        private string _cliente;
        private string _vendedorCliente;
        /// <summary>
        /// Linea and Sublinea are independent strings; nothing here checks that a Sublinea belongs
        /// to the chosen Linea.
        /// </summary>
        private string _linea;
        private string _sublinea;
        #endregion

        #region Definición de Propiedades Públicas
        /// <summary>
        /// Each public property pairs with a private field above; the literal passed to
        /// RaisePropertyChange must match the property name, which the compiler does not check.
        /// </summary>
        public DateTime FechaInicial
        {
            get { return _fechaInicial; }
            set
            {
                _fechaInicial = value;
                RaisePropertyChange("FechaInicial");
            }
        }

        public DateTime FechaFinal
        {
            get { return _fechaFinal; }
            set
            {
                _fechaFinal = value;
                RaisePropertyChange("FechaFinal");
            }
        }

        public int TipoAcumulado
        {
            get { return _tipoAcumulado; }
            set
            {
                _tipoAcumulado = value;
                RaisePropertyChange("TipoAcumulado");
            }
        }

        /// <summary>
        /// NombreReporte is stored and notified like the rest; nothing here fills it in.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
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

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set
            {
                _ordenadoPor1 = value;
                RaisePropertyChange("OrdenadoPor1");
            }
        }

        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set
            {
                _ordenadoPor2 = value;
                RaisePropertyChange("OrdenadoPor2");
            }
        }

        /// <summary>
        /// Boolean is the same type as bool; both Salto flags start false.
        /// </summary>
        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }

        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        public int Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }

        /// <summary>
        /// Proveedor is a string here, like the other filters, and starts null.
        /// </summary>
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        /// <summary>
        /// Moneda is text rather than a numeric id, and is not checked against any list.
        /// </summary>
        public string Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public string Vendedor
        {
            get { return _vendedor; }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }

        public string Trabajador
        {
            get { return _trabajador; }
            set
            {
                _trabajador = value;
                RaisePropertyChange("Trabajador");
            }
        }

        public string Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        public string Subtotal
        {
            get { return _subtotal; }
            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        public string VendedorCliente
        {
            get { return _vendedorCliente; }
            set
            {
                _vendedorCliente = value;
                RaisePropertyChange("VendedorCliente");
            }
        }
        public string Linea
        {
            get { return _linea; }
            set
            {
                _linea = value;
                RaisePropertyChange("Linea");
            }
        }
        /// <summary>
        /// Sublinea is spelled with a lower-case l, unlike SubLinea in
        /// rptVerificadordeProducciones, and C# names are case-sensitive, so a name written for one
        /// class does not match the other.
        /// </summary>
        public string Sublinea
        {
            get { return _sublinea; }
            set
            {
                _sublinea = value;
                RaisePropertyChange("Sublinea");
            }
        }
        #endregion
    }
}
