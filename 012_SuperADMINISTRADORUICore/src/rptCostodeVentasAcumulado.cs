/*
 * Holds the parameters for an accumulated cost-of-sales report. These cover date range and month,
 * content and two ordering keys, page-break and grouping flags, text filters, four percentage
 * thresholds with matching colour codes, costing-basis flags, three percentage and projection
 * pairs, and a list of line filters. Most properties store the value and raise a change
 * notification named after themselves, but Cuenta, Linea and SoloFacturasCostoCero only store it.
 * Nothing is defaulted, validated or computed, so every setting a reader sees is exactly what the
 * caller last assigned.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// No constructor is declared, so an instance starts with null strings and a null list, zero
    /// integers, false flags, and both dates at 1 January of year 1.
    /// </summary>
    public class rptCostodeVentasAcumulado : PropertyChange
    {
        # region Atributos

        private string _nombreReporte;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _orden;
        private int _mes;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private bool _incluirCancelados;
        private bool _acumuladoMensual;
        private bool _sinSubtotales;
        private string _PorcentajeSenalarCero;
        private string _PorcentajeSenalarUno;
        private string _PorcentajeSenalarDos;
        private string _PorcentajeSenalarTres;
        private int _colorPorcentajeCero;
        private int _colorPorcentajeUno;
        private int _colorPorcentajeDos;
        private int _colorPorcentajeTres;
        private bool _soloFacturasCostoCero;
        private string _cuenta;
        private string _linea;

        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        private int _estadoSAT;
        private string _cliente;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _articulo;
        private string _categoriaArticulo;
        private string _subtotal;
        private string _cuentaInventario;
        private string _gruposClientes;
        private string _conceptoEntradaSalidaC;
        private bool _segunTipoCosteo;
        private bool _segunUltimaCompra;
        private int _porcentaje1;
        private int _porcentaje2;
        private int _porcentaje3;
        private string _proyeccion1;
        private string _proyeccion2;
        private string _proyeccion3;
        private bool _ventaNeta;
        private bool _unirDatos;
        private List<string> _lineasFiltro;
        
        /// <summary>
        /// Cuenta, Linea and SoloFacturasCostoCero have no notification in their setters, so a view
        /// bound to them is not told when code reassigns them.
        /// </summary>
        public string Cuenta { get { return _cuenta; } set { _cuenta = value; } }
        public string Linea { get { return _linea; } set { _linea = value; } }

        public bool SoloFacturasCostoCero { get { return _soloFacturasCostoCero; } set { _soloFacturasCostoCero = value; } }

        #endregion

        #region Propiedades

        /// <summary>
        /// Each notifying setter passes its own property name as a string; the text must match the
        /// property exactly, or the change is announced under the wrong name.
        /// </summary>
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
        /// Mes is a bare integer with no 1 to 12 check, and it is not derived from FechaInicio or
        /// FechaFin. A caller that sets both must keep them consistent.
        /// </summary>
        public int Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        /// <summary>
        /// FechaInicio and FechaFin are not compared, so an inverted range is accepted as given.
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

        /// <summary>
        /// Contenido and Orden are bare integers; any int is accepted, and their meaning is decided
        /// by whatever reads them.
        /// </summary>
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

        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 are independent integer keys. Nothing stops both holding
        /// the same value or checks either against a set of allowed keys.
        /// </summary>
        public int OrdenadoPor1
        {
            get
            {
                return _ordenadoPor1;
            }
            set
            {
                _ordenadoPor1 = value;
                RaisePropertyChange("OrdenadoPor1");
            }
        }

        public int OrdenadoPor2
        {
            get
            {
                return _ordenadoPor2;
            }
            set
            {
                _ordenadoPor2 = value;
                RaisePropertyChange("OrdenadoPor2");
            }
        }

        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent, so SaltoSucursal can be true while
        /// SaltoEmpresa is false.
        /// </summary>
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
        /// IncluirCancelados, AcumuladoMensual and SinSubtotales are independent flags. None
        /// changes another when set, and all start false.
        /// </summary>
        public bool IncluirCancelados
        {
            get
            {
                return _incluirCancelados;
            }
            set
            {
                _incluirCancelados = value;
                RaisePropertyChange("IncluirCancelados");
            }
        }

        public bool AcumuladoMensual
        {
            get
            {
                return _acumuladoMensual;
            }
            set
            {
                _acumuladoMensual = value;
                RaisePropertyChange("AcumuladoMensual");
            }
        }

        public bool SinSubtotales
        {
            get
            {
                return _sinSubtotales;
            }
            set
            {
                _sinSubtotales = value;
                RaisePropertyChange("SinSubtotales");
            }
        }

        /// <summary>
        /// Empresa, Sucursal and the filters after them are strings holding one text value each;
        /// lists of lines are kept separately in LineasFiltro.
        /// </summary>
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

        public string ConceptoEntradaSalidaC
        {
            get
            {
                return _conceptoEntradaSalidaC;
            }
            set
            {
                _conceptoEntradaSalidaC = value;
                RaisePropertyChange("ConceptoEntradaSalidaC");
            }
        }

        public string TipoComprobante
        {
            get
            {
                return _tipoComprobante;
            }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }

        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        /// <summary>
        /// Folio is held as a string, so any text is accepted without parsing.
        /// </summary>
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
        /// EstadoSAT is an integer filter whose default of zero is indistinguishable from an
        /// explicit zero.
        /// </summary>
        public int EstadoSAT
        {
            get
            {
                return _estadoSAT;
            }
            set
            {
                _estadoSAT = value;
                RaisePropertyChange("EstadoSAT");
            }
        }

        /// <summary>
        /// Cliente holds one text value. Customer groups go in GruposClientes, which is stored and
        /// announced separately.
        /// </summary>
        public string Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }

        /// <summary>
        /// Moneda is a text filter here, unlike the Moneda object on an inventory movement.
        /// </summary>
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

        public string Vendedor
        {
            get
            {
                return _vendedor;
            }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }

        public string Trabajador
        {
            get
            {
                return _trabajador;
            }
            set
            {
                _trabajador = value;
                RaisePropertyChange("Trabajador");
            }
        }

        /// <summary>
        /// Articulo and CategoriaArticulo are separate text filters with no link between them.
        /// </summary>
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

        public string CategoriaArticulo
        {
            get
            {
                return _categoriaArticulo;
            }
            set
            {
                _categoriaArticulo = value;
                RaisePropertyChange("CategoriaArticulo");
            }
        }

        /// <summary>
        /// Subtotal is a string, not a decimal, so no arithmetic is done on it here.
        /// </summary>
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
        /// CuentaInventario is a string here, while the price-list report holds it as an int, so
        /// values cannot be copied between the two without conversion.
        /// </summary>
        public string CuentaInventario
        {
            get
            {
                return _cuentaInventario;
            }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        #region Senalar reporte Costo de Ventas.

        /// <summary>
        /// The four PorcentajeSenalar values are strings, so thresholds are kept as typed and are
        /// neither parsed nor ordered; a reader must convert them before comparing. Each has a
        /// ColorPorcentaje integer with the same suffix, but the class keeps the two as separate
        /// fields and never checks one against the other.
        /// </summary>
        public string PorcentajeSenalarCero
        {
            get
            {
                return _PorcentajeSenalarCero;
            }
            set
            {
                _PorcentajeSenalarCero = value;
                RaisePropertyChange("PorcentajeSenalarCero");
            }
        }

        public string PorcentajeSenalarUno
        {
            get
            {
                return _PorcentajeSenalarUno;
            }
            set
            {
                _PorcentajeSenalarUno = value;
                RaisePropertyChange("PorcentajeSenalarUno");
            }
        }

        public string PorcentajeSenalarDos
        {
            get
            {
                return _PorcentajeSenalarDos;
            }
            set
            {
                _PorcentajeSenalarDos = value;
                RaisePropertyChange("PorcentajeSenalarDos");
            }
        }

        public string PorcentajeSenalarTres
        {
            get
            {
                return _PorcentajeSenalarTres;
            }
            set
            {
                _PorcentajeSenalarTres = value;
                RaisePropertyChange("PorcentajeSenalarTres");
            }
        }

        /// <summary>
        /// Colour codes are plain integers with no range check, and zero is the default for all
        /// four.
        /// </summary>
        public int ColorPorcentajeCero
        {
            get
            {
                return _colorPorcentajeCero;
            }
            set
            {
                _colorPorcentajeCero = value;
                RaisePropertyChange("ColorPorcentajeCero");
            }
        }

        public int ColorPorcentajeUno
        {
            get
            {
                return _colorPorcentajeUno;
            }
            set
            {
                _colorPorcentajeUno = value;
                RaisePropertyChange("ColorPorcentajeUno");
            }
        }

        public int ColorPorcentajeDos
        {
            get
            {
                return _colorPorcentajeDos;
            }
            set
            {
                _colorPorcentajeDos = value;
                RaisePropertyChange("ColorPorcentajeDos");
            }
        }

        public int ColorPorcentajeTres
        {
            get
            {
                return _colorPorcentajeTres;
            }
            set
            {
                _colorPorcentajeTres = value;
                RaisePropertyChange("ColorPorcentajeTres");
            }
        }

        #endregion

        /// <summary>
        /// SegunTipoCosteo and SegunUltimaCompra are separate booleans with no exclusivity rule
        /// here. Both can be true, or both false, at the same time, and the reader must decide what
        /// that means.
        /// </summary>
        public bool SegunTipoCosteo
        {
            get { return _segunTipoCosteo; }
            set
            {
                _segunTipoCosteo = value;
                RaisePropertyChange("SegunTipoCosteo");
            }
        }

        public bool SegunUltimaCompra
        {
            get { return _segunUltimaCompra; }
            set
            {
                _segunUltimaCompra = value;
                RaisePropertyChange("SegunUltimaCompra");
            }
        }

        /// <summary>
        /// Porcentaje1 to Porcentaje3 are integers, so a fractional value such as 12.5 cannot be
        /// held and must be rounded before assigning. Proyeccion1 to Proyeccion3 are strings. Each
        /// numbered pair is stored separately and neither is computed from the other, so changing a
        /// percentage does not refresh its projection.
        /// </summary>
        public int Porcentaje1 { get { return _porcentaje1; } set { _porcentaje1 = value; RaisePropertyChange("Porcentaje1"); } }
        public int Porcentaje2 { get { return _porcentaje2; } set { _porcentaje2 = value; RaisePropertyChange("Porcentaje2"); } }
        public int Porcentaje3 { get { return _porcentaje3; } set { _porcentaje3 = value; RaisePropertyChange("Porcentaje3"); } }
        public string Proyeccion1 { get { return _proyeccion1; } set { _proyeccion1 = value; RaisePropertyChange("Proyeccion1"); } }
        public string Proyeccion2 { get { return _proyeccion2; } set { _proyeccion2 = value; RaisePropertyChange("Proyeccion2"); } }
        public string Proyeccion3 { get { return _proyeccion3; } set { _proyeccion3 = value; RaisePropertyChange("Proyeccion3"); } }

        /// <summary>
        /// VentaNeta and UnirDatos are independent flags that only store and announce their value.
        /// </summary>
        public bool VentaNeta
        {
            get { return _ventaNeta; }
            set
            {
                _ventaNeta = value;
                RaisePropertyChange("VentaNeta");
            }
        }

        public bool UnirDatos
        {
            get { return _unirDatos; }
            set
            {
                _unirDatos = value;
                RaisePropertyChange("UnirDatos");
            }
        }

        public string GruposClientes
        {
            get
            {
                return _gruposClientes;
            }
            set
            {
                _gruposClientes = value;
                RaisePropertyChange("GruposClientes");
            }
        }

        /// <summary>
        /// The list is null until a caller assigns one, so readers must allow for null. The setter
        /// announces only a new list; adding or removing items on the existing List&lt;string&gt;
        /// raises nothing, so a change to its contents goes unseen unless the list is reassigned.
        /// </summary>
        public List<string> LineasFiltro
        {
            get { return _lineasFiltro; }
            set
            {
                _lineasFiltro = value;
                RaisePropertyChange("LineasFiltro");
            }
        }

        #endregion
    }

}
