/*
 * Describes stock planning data per article. ArticulosMaxMinReOPeriodo holds the maximum, minimum
 * and reorder levels for an article in a company, branch and inventory account for a period, with
 * render properties that turn numbers into display text. ArticuloMaxMinPRCompraSugerida carries
 * the figures of a suggested purchase. The first class notifies each property change through the
 * inherited RaisePropertyChange and keeps its references null until assigned, which is why its
 * render getters test for null or zero. The second is a plain holder: every value is set from
 * outside, and nothing in it derives one field from another.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Every settable property follows one pattern: store the value in its field, then raise a
    /// notification named after the property, so views bound to that name refresh.
    /// </summary>
    public class ArticulosMaxMinReOPeriodo: PropertyChange   
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        /// <summary>
        /// Read-only display text of the branch key. With no branch it returns the string "0", and
        /// with a Sucursal whose Clave is 7 it returns "7". It has no setter of its own; setting
        /// Sucursal raises only "Sucursal".
        /// </summary>
        public String SucursalRender {
            get {
                if (this._sucursal != null)
                {
                    return _sucursal.Clave.ToString();
                }
                return "0";
            }
        }

        private decimal _maximo;
        public decimal Maximo
        {
            get { return _maximo; }
            set
            {
                _maximo = value;
                RaisePropertyChange("Maximo");
            }
        }
        /// <summary>
        /// Formats the maximum with group separators and two decimals. Under a culture using comma
        /// and dot, 1234567.891 gives "1,234,567.89" and 0.5 gives "0.50"; the current culture
        /// supplies the actual separators. A zero maximum yields an empty string so the cell stays
        /// blank, and a negative value keeps its minus sign.
        /// </summary>
        public String MaximoRender
        {
            get
            {
                if ((_maximo != 0))
                {
                    return _maximo.ToString("#,###,##0.00");
                }
                return "";             
            }
        }

        private decimal _minimo;
        public decimal Minimo
        {
            get { return _minimo; }
            set
            {
                _minimo = value;
                RaisePropertyChange("Minimo");
            }
        }
        /// <summary>
        /// Same rule as MaximoRender: blank for zero, otherwise grouped with two decimals, so 150
        /// gives "150.00".
        /// </summary>
        public String MinimoRender
        {
            get
            {
                if ((_minimo != 0))
                {
                    return _minimo.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        private decimal _reorden;
        public decimal Reorden
        {
            get { return _reorden; }
            set
            {
                _reorden = value;
                RaisePropertyChange("Reorden");
            }
        }
        /// <summary>
        /// Same rule for the reorder level: a stored zero, whether assigned or left at its default,
        /// shows as blank.
        /// </summary>
        public String ReordenRender
        {
            get
            {
                if ((_reorden != 0))
                {
                    return _reorden.ToString("#,###,##0.00");
                }
                return "";
            }
        }

        /// <summary>
        /// The sales total, sales average, period count and invoicing flag are nullable, so null
        /// can mark a value that was not supplied. The non-nullable levels above cannot do this,
        /// and for them absence reads as zero.
        /// </summary>
        private decimal? _ventaTotalPeriodos;
        public decimal? VentaTotalPeriodos
        {
            get { return _ventaTotalPeriodos; }
            set
            {
                _ventaTotalPeriodos = value;
                RaisePropertyChange("VentaTotalPeriodos");
            }
        }

        private decimal? _ventaPromedioPeriodos;
        public decimal? VentaPromedioPeriodos
        {
            get { return _ventaPromedioPeriodos; }
            set
            {
                _ventaPromedioPeriodos = value;
                RaisePropertyChange("VentaPromedioPeriodos");
            }
        }

        private int? _periodosConsiderados;
        public int? PeriodosConsiderados
        {
            get { return _periodosConsiderados; }
            set
            {
                _periodosConsiderados = value;
                RaisePropertyChange("PeriodosConsiderados");
            }
        }

        private bool? _porFacturacion;
        public bool? PorFacturacion
        {
            get { return _porFacturacion; }
            set
            {
                _porFacturacion = value;
                RaisePropertyChange("PorFacturacion");
            }
        }

        /// <summary>
        /// The field is named _idCuentaInventario but holds the whole CuentaInventarioDTO object
        /// exposed as CuentaInventario.
        /// </summary>
        private CuentaInventarioDTO _idCuentaInventario;
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _idCuentaInventario; }
            set
            {
                _idCuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        private ArticuloDTO _articulo;
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }


        private int _periodo;
        public int Periodo
        {
            get { return _periodo; }
            set
            {
                _periodo = value;
                RaisePropertyChange("Periodo");
            }
        }
        /// <summary>
        /// Two-digit text of the period number: 3 gives "03", 12 gives "12", 123 stays "123", and 0
        /// gives an empty string.
        /// </summary>
        public String PeriodoRender
        {
            get
            {
                if ((_periodo != 0))
                {
                    return _periodo.ToString("00");
                }
                return "";
            }
        }

        /// <summary>
        /// Clave is a long key kept apart from Id; neither is checked against the other.
        /// </summary>
        private long _clave;
        public long Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private DateTime _fecha;
        /// <summary>
        /// Carries the DataMember attribute, as FechaCambio does; no other member of the class is
        /// marked.
        /// </summary>
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        private DateTime _fechaCambio;
        [DataMember]
        public DateTime FechaCambio
        {
            get { return _fechaCambio; }
            set
            {
                _fechaCambio = value;
                RaisePropertyChange("FechaCambio");
            }
        }

        /// <summary>
        /// Leaves every reference property null and every number zero, so callers must assign
        /// Empresa, Sucursal, CuentaInventario and Articulo before reaching into them.
        /// </summary>
        public ArticulosMaxMinReOPeriodo()
        {

        }
    }

    public class ListaArticulosMaxMinReOPeriodo : ObservableCollection<ArticulosMaxMinReOPeriodo>
    {
        public ListaArticulosMaxMinReOPeriodo()
        {

        }
    }

    /// <summary>
    /// Plain holder, without change notifications, for one article's suggested purchase. It carries
    /// identity and classification, the period's sales, delivery-time and stock figures, and the
    /// resulting levels and quantity. It computes nothing, and every field keeps what the caller
    /// assigns.
    /// </summary>
    public class ArticuloMaxMinPRCompraSugerida
    {
        
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// Category, supplier and print line are stored as separate key and name pairs next to the
        /// company, branch and inventory account DTOs, so they can be read directly without going
        /// through another object.
        /// </summary>
        private CuentaInventarioDTO _cuentaInventario;
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        private int _categoriaClave;
        public int CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }

        private String _categoriaNombre;
        public String CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }

        private int _ProveedorClave;
        public int ProveedorClave
        {
            get { return _ProveedorClave; }
            set { _ProveedorClave = value; }
        }

        private String _ProveedorNombre;
        public String ProveedorNombre
        {
            get { return _ProveedorNombre; }
            set { _ProveedorNombre = value; }
        }

        private String _lineaImpresion;
        public String LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        private String _lineaImpresionNombre;
        public String LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }

        private ArticuloDTO _articulo;
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// The article appears both as the Articulo DTO and as flat IdArticulo, ArticuloClave,
        /// ArticuloNombre and UnidadMedida1 values; these are set independently and not kept in
        /// step.
        /// </summary>
        private int _idArticulo;
        public int IdArticulo
        {
            get { return _idArticulo; }
            set { _idArticulo = value; }
        }

        private String _articuloClave;
        public String ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        private String _articuloNombre;
        public String ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        private String _unidadMedida1;
        public String UnidadMedida1
        {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; }
        }

        /// <summary>
        /// TipoCalculo is a bare int; this class gives its values no meaning and does not validate
        /// them.
        /// </summary>
        private int _tipoCalculo;
        public int TipoCalculo
        {
            get { return _tipoCalculo; }
            set { _tipoCalculo = value; }
        }

        private int _periodo;
        public int Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }

        /// <summary>
        /// Periodo and DiasPeriodo are separate ints; DiasPeriodo is not computed here from Periodo
        /// or FechadeCalculo.
        /// </summary>
        private int _diasPeriodo;
        public int DiasPeriodo
        {
            get { return _diasPeriodo; }
            set { _diasPeriodo = value; }
        }

        private DateTime _fechadeCalculo;
        public DateTime FechadeCalculo
        {
            get { return _fechadeCalculo; }
            set { _fechadeCalculo = value; }
        }

        /// <summary>
        /// Sales figures for the period, as given by the caller: total quantity, total cost,
        /// average, maximum, minimum and standard deviation. No relation between them, such as the
        /// minimum not exceeding the maximum, is enforced.
        /// </summary>
        private decimal _ventaTotalCantidadPeriodo;
        public decimal VentaTotalCantidadPeriodo
        {
            get { return _ventaTotalCantidadPeriodo; }
            set { _ventaTotalCantidadPeriodo = value; }
        }

        private decimal _ventaTotalCostoPeriodo;
        public decimal VentaTotalCostoPeriodo
        {
            get { return _ventaTotalCostoPeriodo; }
            set { _ventaTotalCostoPeriodo = value; }
        }

        private decimal _ventaPromedioPeriodo;
        public decimal VentaPromedioPeriodo
        {
            get { return _ventaPromedioPeriodo; }
            set { _ventaPromedioPeriodo = value; }
        }

        private decimal _ventaMaximaPeriodo;
        public decimal VentaMaximaPeriodo
        {
            get { return _ventaMaximaPeriodo; }
            set { _ventaMaximaPeriodo = value; }
        }

        private decimal _ventaMinimaPeriodo;
        public decimal VentaMinimaPeriodo
        {
            get { return _ventaMinimaPeriodo; }
            set { _ventaMinimaPeriodo = value; }
        }

        private decimal _ventaDesviacionEstandarPeriodo;
        public decimal VentaDesvEstandarPeriodo
        {
            get { return _ventaDesviacionEstandarPeriodo; }
            set { _ventaDesviacionEstandarPeriodo = value; }
        }

        /// <summary>
        /// Delivery-time figures follow the same shape as the sales ones and are held as decimals,
        /// plus an int for CompraDiasdeEntregaDentrodelRango. Their backing fields mix names with
        /// and without a leading underscore.
        /// </summary>
        private decimal _compraDiasdeEntregaPromedioPeriodo;
        public decimal CompraDiasdeEntregaPromedioPeriodo
        {
            get { return _compraDiasdeEntregaPromedioPeriodo; }
            set { _compraDiasdeEntregaPromedioPeriodo = value; }
        }

        private decimal compraDiasdeEntregaMaximaPeriodo;
        public decimal CompraDiasdeEntregaMaximaPeriodo
        {
            get { return compraDiasdeEntregaMaximaPeriodo; }
            set { compraDiasdeEntregaMaximaPeriodo = value; }
        }

        private decimal _compraDiasdeEntregaMinimaPeriodo;
        public decimal CompraDiasdeEntregaMinimaPeriodo
        {
            get { return _compraDiasdeEntregaMinimaPeriodo; }
            set { _compraDiasdeEntregaMinimaPeriodo = value; }
        }

        private decimal _compraDiasdeEntregaDesvEstandarPeriodo;
        public decimal CompraDiasdeEntregaDesvEstandarPeriodo
        {
            get { return _compraDiasdeEntregaDesvEstandarPeriodo; }
            set { _compraDiasdeEntregaDesvEstandarPeriodo = value; }
        }

        private int compraDiasdeEntregaDentrodelRango;
        public int CompraDiasdeEntregaDentrodelRango
        {
            get { return compraDiasdeEntregaDentrodelRango; }
            set { compraDiasdeEntregaDentrodelRango = value; }
        }

        /// <summary>
        /// Stored as given; the class does not fix whether the percentage is a fraction or a value
        /// out of one hundred.
        /// </summary>
        private decimal _compraPorcentajedeConfiabilidad;
        public decimal CompraPorcentajedeConfiabilidad
        {
            get { return _compraPorcentajedeConfiabilidad; }
            set { _compraPorcentajedeConfiabilidad = value; }
        }

        /// <summary>
        /// CompraFactorNsc is kept as a decimal, with no computation in this class.
        /// </summary>
        private decimal compraFactorNsc;
        public decimal CompraFactorNsc
        {
            get { return compraFactorNsc; }
            set { compraFactorNsc = value; }
        }

        /// <summary>
        /// Stock figures for the period are all plain assigned values. They cover average quantity
        /// and cost, initial and final cost, the initial-final average cost, maximum, minimum and
        /// standard deviation.
        /// </summary>
        private decimal _existenciaPromedioCantidadPeriodo;
        public decimal ExistenciaPromedioCantidadPeriodo
        {
            get { return _existenciaPromedioCantidadPeriodo; }
            set { _existenciaPromedioCantidadPeriodo = value; }
        }

        private decimal _existenciaPromedioCostoPeriodo;
        public decimal ExistenciaPromedioCostoPeriodo
        {
            get { return _existenciaPromedioCostoPeriodo; }
            set { _existenciaPromedioCostoPeriodo = value; }
        }

        private decimal _existenciaInicialCostoPeriodo;
        public decimal ExistenciaInicialCostoPeriodo
        {
            get { return _existenciaInicialCostoPeriodo; }
            set { _existenciaInicialCostoPeriodo = value; }
        }

        private decimal _existenciaFinalCostoPeriodo;
        public decimal ExistenciaFinalCostoPeriodo
        {
            get { return _existenciaFinalCostoPeriodo; }
            set { _existenciaFinalCostoPeriodo = value; }
        }

        private decimal _existenciaPromedioIniFinCostoPeriodo;
        public decimal ExistenciaPromedioIniFinCostoPeriodo
        {
            get { return _existenciaPromedioIniFinCostoPeriodo; }
            set { _existenciaPromedioIniFinCostoPeriodo = value; }
        }

        private decimal _existenciaMaximaPeriodo;
        public decimal ExistenciaMaximaPeriodo
        {
            get { return _existenciaMaximaPeriodo; }
            set { _existenciaMaximaPeriodo = value; }
        }

        private decimal _existenciaMinimaPeriodo;
        public decimal ExistenciaMinimaPeriodo
        {
            get { return _existenciaMinimaPeriodo; }
            set { _existenciaMinimaPeriodo = value; }
        }

        private decimal _existenciaDesvEstandarPeriodo;
        public decimal ExistenciaDesvEstandarPeriodo
        {
            get { return _existenciaDesvEstandarPeriodo; }
            set { _existenciaDesvEstandarPeriodo = value; }
        }

        /// <summary>
        /// Result levels: safety minimum, inventory minimum and maximum, and reorder point. Nothing
        /// here derives them from the statistics above or checks their order.
        /// </summary>
        private decimal _minimodeSeguridad;
        public decimal MinimodeSeguridad
        {
            get { return _minimodeSeguridad; }
            set { _minimodeSeguridad = value; }
        }

        private decimal _minimodeInventarios;
        public decimal MinimodeInventarios
        {
            get { return _minimodeInventarios; }
            set { _minimodeInventarios = value; }
        }

        private decimal _maximodeInventarios;
        public decimal MaximodeInventarios
        {
            get { return _maximodeInventarios; }
            set { _maximodeInventarios = value; }
        }

        private decimal _puntodeReOrden;
        public decimal PuntodeReOrden
        {
            get { return _puntodeReOrden; }
            set { _puntodeReOrden = value; }
        }

        private decimal _existencia;
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        /// <summary>
        /// CantidadAComprar is stored beside Existencia but not calculated from it or from the
        /// levels; it holds whatever the caller computed.
        /// </summary>
        private decimal cantidadAComprar;
        public decimal CantidadAComprar
        {
            get { return cantidadAComprar; }
            set { cantidadAComprar = value; }
        }
    }
}
