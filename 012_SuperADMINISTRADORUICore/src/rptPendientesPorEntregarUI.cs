/*
 * Holds the parameters of a report as notifying properties, plus a collection type for lists of
 * them. Each setter stores its value and then calls RaisePropertyChange from PropertyChange with
 * the property's name. Filters are strings, ordering and color choices are ints, and on/off
 * switches are bools. Nothing here parses, checks or relates them, so every combination, including
 * contradictory ones, is accepted and left to the code that reads the object.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    #region PendientesPorEntregar

    /// <summary>
    /// A new instance has all strings null, all ints zero, all bools false and both dates null. The
    /// empty constructor sets nothing, so every unset option reads as one of those defaults.
    /// </summary>
    public class rptPendientesPorEntregar : PropertyChange
   {
        #region Variables Miembro Privadas
        private string _nombreReporte;
        /// <summary>
        /// Mes is stored apart from the two nullable dates. Nothing fills the dates from the month,
        /// clears the month when a date is set, or the other way round.
        /// </summary>
        private int _mes;
        /// <summary>
        /// The dates are nullable, so either end of the range can be left unset. Null and
        /// default(DateTime) are different values to anything that reads them.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        private int _contenido;
        /// <summary>
        /// Orden, Ordenado1, OrdenadoPor1 and OrdenadoPor2 are plain ints with no range check. Any
        /// number, including a negative one, is stored as given, and nothing stops two of them from
        /// holding the same value.
        /// </summary>
        private int _orden;
        private int _ordenado1;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        /// <summary>
        /// The Salto and Solo switches and the other bools are independent flags. Setting one never
        /// changes another, so any mix of true and false can be stored.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private bool _saltoCategoria;
        /// <summary>
        /// SoloUnRango doesn't touch the date or month properties. A caller that relies on it has
        /// to fill those separately.
        /// </summary>
        private bool _soloUnRango;
        private bool _soloConSaldo;
        private bool _saltoCuenta;
        private bool _conDetalleEntregas;
        private bool _incluirCancelados;
        private bool _acumuladoMensual;
        private bool _sinSubtotales;
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        private string _linea;
        private string _subLinea;
        /// <summary>
        /// PorcentajeFiltrar is a string and is never parsed here. Text such as 10, 10.5 or an
        /// empty string is stored unchanged, and converting it is left to the reader.
        /// </summary>
        private string _porcentajeFiltrar;
        private string _cliente;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _articulo;
        /// <summary>
        /// Subtotal is a string, not a decimal, so it carries whatever text the caller gives. It is
        /// not computed from any other property.
        /// </summary>
        private string _subtotal;
        private string _cuentaInventario;
        /// <summary>
        /// The three PorcentajeSenalar strings line up with the three ColorPorcentaje ints by their
        /// Uno, Dos and Tres suffix. Nothing requires a color when its percentage is set, or the
        /// reverse, and the percentages are not parsed or ordered.
        /// </summary>
        private string _porcentajeSenalarUno;
        private string _porcentajeSenalarDos;
        private string _porcentajeSenalarTres;
        /// <summary>
        /// The color values are plain ints with no range check. Zero is both the default and a
        /// storable value, so an unset color can't be told apart from one set to zero.
        /// </summary>
        private int _colorPorcentajeUno;
        private int _colorPorcentajeDos;
        private int _colorPorcentajeTres;
        private string _categoriaArticulo;
        private string _concepto;
        /// <summary>
        /// CostoUnitarioFechaFactura and CostoUnitarioActual are separate flags. Nothing keeps them
        /// exclusive, so both true or both false can be stored.
        /// </summary>
        private bool _costoUnitarioFechaFactura;
        private bool _costoUnitarioActual;
        #endregion
 
        #region Constructor
        /// <summary>Constructor
        /// </summary>
        public rptPendientesPorEntregar()
        {
        }
        #endregion
       
        #region Propiedades Publicas
        /// <summary>
        /// NombreReporte
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                // The field is written before RaisePropertyChange, so anything that reads
                // NombreReporte during that call sees the new value. Every setter in this class
                // keeps this order.
                _nombreReporte = value;
                // The literal must match the property name exactly, including case. Each setter
                // below follows the same pattern, and none compares the old and new values, so
                // assigning the same value raises again.
                RaisePropertyChange("NombreReporte");
            }
        }
        /// <summary>
        /// Mes 
        /// </summary>
        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }
        /// <summary>
        /// FechaInicio 
        /// </summary>
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                // Assigning null is accepted and raises FechaInicio like any other value. Nothing
                // is checked against FechaFin or Mes.
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        /// <summary>
        /// FechaFin 
        /// </summary>
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                // Nothing checks that FechaFin comes after FechaInicio when both are set.
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
        /// <summary>
        /// Contenido
        /// </summary>
        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        /// <summary>
        /// Orden 
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        /// <summary>
        /// Ordenado1 
        /// </summary>
        public int Ordenado1
        {
            get { return _ordenado1; }
            set
            {
                // The setter stores any int and raises. It doesn't check against Orden,
                // OrdenadoPor1 or OrdenadoPor2.
                _ordenado1 = value;
                RaisePropertyChange("Ordenado1");
            }
        }
        /// <summary>
        /// OrdenadoPor1 
        /// </summary>
        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set
            {
                _ordenadoPor1 = value;
                RaisePropertyChange("OrdenadoPor1");
            }
        }
        /// <summary>
        /// OrdenadoPor2
        /// </summary>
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
        /// SaltoEmpresa 
        /// </summary>
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }
        /// <summary>
        /// SaltoSucursal 
        /// </summary>
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }
        /// <summary>
        /// SaltoCategoria 
        /// </summary>
        public bool SaltoCategoria
        {
            get { return _saltoCategoria; }
            set
            {
                _saltoCategoria = value;
                RaisePropertyChange("SaltoCategoria");
            }
        }
        /// <summary>
        /// SoloUnRango 
        /// </summary>
        public bool SoloUnRango
        {
            get { return _soloUnRango; }
            set
            {
                _soloUnRango = value;
                RaisePropertyChange("SoloUnRango");
            }
        }
        /// <summary>
        /// SoloConSaldo 
        /// </summary>
        public bool SoloConSaldo
        {
            get { return _soloConSaldo; }
            set
            {
                _soloConSaldo = value;
                RaisePropertyChange("SoloConSaldo");
            }
        }
        /// <summary>
        /// SaltoCuenta 
        /// </summary>
        public bool SaltoCuenta
        {
            get { return _saltoCuenta; }
            set
            {
                _saltoCuenta = value;
                RaisePropertyChange("SaltoCuenta");
            }
        }
        /// <summary>
        /// ConDetalleEntregas 
        /// </summary>
        public bool ConDetalleEntregas
        {
            get { return _conDetalleEntregas; }
            set
            {
                _conDetalleEntregas = value;
                RaisePropertyChange("ConDetalleEntregas");
            }
        }
        /// <summary>
        /// IncluirCancelados 
        /// </summary>
        public bool IncluirCancelados
        {
            get { return _incluirCancelados; }
            set
            {
                _incluirCancelados = value;
                RaisePropertyChange("IncluirCancelados");
            }
        }
        /// <summary>
        /// AcumuladoMensual 
        /// </summary>
        public bool AcumuladoMensual
        {
            get { return _acumuladoMensual; }
            set
            {
                _acumuladoMensual = value;
                RaisePropertyChange("AcumuladoMensual");
            }
        }
        /// <summary>
        /// SinSubtotales 
        /// </summary>
        public bool SinSubtotales
        {
            get { return _sinSubtotales; }
            set
            {
                _sinSubtotales = value;
                RaisePropertyChange("SinSubtotales");
            }
        }
        /// <summary>
        /// Empresa 
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        /// <summary>
        /// Sucursal 
        /// </summary>
        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        /// <summary>
        /// TipoComprobante 
        /// </summary>
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }
        /// <summary>
        /// Serie 
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }
        /// <summary>
        /// Folio 
        /// </summary>
        public string Folio
        {
            get { return _folio; }
            set
            {
                // Folio is a string here, so empty or non-numeric text is stored without
                // conversion.
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
        /// <summary>
        /// Linea 
        /// </summary>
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
        /// SubLinea 
        /// </summary>
        public string SubLinea
        {
            get { return _subLinea; }
            set
            {
                _subLinea = value;
                RaisePropertyChange("SubLinea");
            }
        }
        /// <summary>
        /// PorcentajeFiltrar 
        /// </summary>
        public string PorcentajeFiltrar
        {
            get { return _porcentajeFiltrar; }
            set
            {
                // The setter raises with the text as given. Parsing or validating the percentage
                // is left to the code that reads the object.
                _porcentajeFiltrar = value;
                RaisePropertyChange("PorcentajeFiltrar");
            }
        }
        /// <summary>
        /// Cliente 
        /// </summary>
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        /// <summary>
        /// Moneda 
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
        /// <summary>
        /// Vendedor 
        /// </summary>
        public string Vendedor
        {
            get { return _vendedor; }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }
        /// <summary>
        /// Trabajador 
        /// </summary>
        public string Trabajador
        {
            get { return _trabajador; }
            set
            {
                _trabajador = value;
                RaisePropertyChange("Trabajador");
            }
        }
        /// <summary>
        /// Articulo 
        /// </summary>
        public string Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        /// <summary>
        /// Subtotal 
        /// </summary>
        public string Subtotal
        {
            get { return _subtotal; }
            set
            {
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }
        /// <summary>
        /// CuentaInventario 
        /// </summary>
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }
        /// <summary>
        /// PorcentajeSenalarUno 
        /// </summary>
        public string PorcentajeSenalarUno
        {
            get { return _porcentajeSenalarUno; }
            set
            {
                // Setting a percentage doesn't set or clear ColorPorcentajeUno.
                _porcentajeSenalarUno = value;
                RaisePropertyChange("PorcentajeSenalarUno");
            }
        }
        /// <summary>
        /// PorcentajeSenalarDos 
        /// </summary>
        public string PorcentajeSenalarDos
        {
            get { return _porcentajeSenalarDos; }
            set
            {
                _porcentajeSenalarDos = value;
                RaisePropertyChange("PorcentajeSenalarDos");
            }
        }
        /// <summary>
        /// PorcentajeSenalarTres 
        /// </summary>
        public string PorcentajeSenalarTres
        {
            get { return _porcentajeSenalarTres; }
            set
            {
                _porcentajeSenalarTres = value;
                RaisePropertyChange("PorcentajeSenalarTres");
            }
        }
        /// <summary>
        /// ColorPorcentajeUno 
        /// </summary>
        public int ColorPorcentajeUno
        {
            get { return _colorPorcentajeUno; }
            set
            {
                _colorPorcentajeUno = value;
                RaisePropertyChange("ColorPorcentajeUno");
            }
        }
        /// <summary>
        /// ColorPorcentajeDos 
        /// </summary>
        public int ColorPorcentajeDos
        {
            get { return _colorPorcentajeDos; }
            set
            {
                _colorPorcentajeDos = value;
                RaisePropertyChange("ColorPorcentajeDos");
            }
        }
        /// <summary>
        /// ColorPorcentajeTres 
        /// </summary>
        public int ColorPorcentajeTres
        {
            get { return _colorPorcentajeTres; }
            set
            {
                _colorPorcentajeTres = value;
                RaisePropertyChange("ColorPorcentajeTres");
            }
        }
        /// <summary>
        /// CategoriaArticulo 
        /// </summary>
        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set
            {
                _categoriaArticulo = value;
                RaisePropertyChange("CategoriaArticulo");
            }
        }
        /// <summary>
        /// Concepto 
        /// </summary>
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        /// <summary>
        /// CostoUnitarioFechaFactura 
        /// </summary>
        public bool CostoUnitarioFechaFactura
        {
            get { return _costoUnitarioFechaFactura; }
            set
            {
                // Setting this flag doesn't change CostoUnitarioActual, so turning one on leaves
                // the other as it was.
                _costoUnitarioFechaFactura = value;
                RaisePropertyChange("CostoUnitarioFechaFactura");
            }
        }
        /// <summary>
        /// CostoUnitarioActual 
        /// </summary>
        public bool CostoUnitarioActual
        {
            get { return _costoUnitarioActual; }
            set
            {
                _costoUnitarioActual = value;
                RaisePropertyChange("CostoUnitarioActual");
            }
        }
        #endregion
    }

    /// <summary>
    /// ObservableCollection reports adds, removes and replacements of parameter objects. A property
    /// change inside an item is raised only by that item.
    /// </summary>
    public class ListarptPendientesPorEntregar : ObservableCollection<rptPendientesPorEntregar>
    {
        /// <summary>
        /// The empty constructor adds nothing to the base, so a new list starts with no items.
        /// </summary>
        public ListarptPendientesPorEntregar()
        { 
        }
    }
    #endregion
}
