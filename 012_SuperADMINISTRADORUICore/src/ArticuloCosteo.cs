/*
 * Holds one inventory costing entry for an article: quantities in (cargo) and out (abono), cost, a
 * running existence and final cost, and their other-currency versions. It also links to the entry
 * it affects and to the inventory movement detail it comes from. Many setters call
 * RaisePropertyChange with the property name, but the company, branch, account, origin, activity
 * and previous-value setters do not. The Grid and Render properties turn the stored numbers into
 * display strings on each read. Several of them read MovimientoInventarioDetalleAfecta, so that
 * link must be assigned before a grid binds to them.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloCosteo : PropertyChange
    {
        private long _id;
        private EmpresaDTO _idEmpresa = null;
        private SucursalDTO _idSucursal = null;
        private CuentaInventarioDTO _idCuentaInventario = null;

        private ArticuloServicio _articulo;
        private decimal _cantidadCargo = 0;
        private decimal _cantidadAbono = 0;
        private decimal _costo = 0;
        private DateTime _fecha;
        private decimal _existencia = 0;
        private decimal _costoFinal = 0;
        private decimal _costoPromedioPonderado;
        /// <summary>
        /// This refers to another ArticuloCosteo, which lets one entry point at the entry it
        /// affects. It starts as null.
        /// </summary>
        private ArticuloCosteo _costeoAfecta = null;
        /// <summary>
        /// Tick 0 is DateTime.MinValue, so an entry starts with that value as its cancellation date
        /// until one is assigned.
        /// </summary>
        private DateTime _fechaCancelado = new DateTime(0);
        private decimal _cantidadCargoActivo;
        private MovimientoInventarioDetalle _movimientoInventarioDetalleAfecta = null;
        private Moneda _moneda;
        private decimal _tipodeCambio;
        private decimal _costoOtraMoneda;
        private decimal _costoFinalOtraMoneda;
        private OrigenDestino _origenDestino = null;
        private OrigenDestino _origenDestinoAlterno = null;
        private ActividadesPorMovimiento _actividad;
        /// <summary>
        /// This is the format used by CantidadMovtoGrid, CantidadCargoActivoGrid and
        /// ExistenciaGrid. It starts at two fixed decimals, and NumeroDeDecimalesEnFormato can
        /// lengthen it.
        /// </summary>
        private string _formatoDecimales = "###,##0.00";
        private int _numeroDeDecimalesEnFormato;
        private decimal _existenciaAnterior;
        private decimal _costoFinalAnterior;

        public ArticuloCosteo()
        {

        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Like the next two references, this setter stores the value without calling
        /// RaisePropertyChange, so a bound view is not told when it changes.
        /// </summary>
        public EmpresaDTO IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
            }
        }

        public SucursalDTO IdSucursal
        {
            get { return _idSucursal; }
            set
            {
                _idSucursal = value;
            }
        }
        public CuentaInventarioDTO IdCuentaInventario
        {
            get { return _idCuentaInventario; }
            set
            {
                _idCuentaInventario = value;
            }
        }

        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        public decimal CantidadCargo
        {
            get { return _cantidadCargo; }
            set
            {
                _cantidadCargo = value;
                RaisePropertyChange("CantidadCargo");
            }
        }
        public decimal CantidadAbono
        {
            get { return _cantidadAbono; }
            set
            {
                _cantidadAbono = value;
                RaisePropertyChange("CantidadAbono");
            }
        }
        public decimal Costo
        {
            get { return _costo; }
            set
            {
                _costo = value;
                RaisePropertyChange("Costo");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        public decimal Existencia
        {
            get { return _existencia; }
            set
            {
                _existencia = value;
                RaisePropertyChange("Existencia");

            }
        }
        public decimal CostoFinal
        {
            get { return _costoFinal; }
            set
            {
                _costoFinal = value;
                RaisePropertyChange("CostoFinal");
            }
        }
        public decimal CostoPromedioPonderado
        {
            get { return _costoPromedioPonderado; }
            set
            {
                _costoPromedioPonderado = value;
                RaisePropertyChange("CostoPromedioPonderado");
            }
        }
        public ArticuloCosteo CosteoAfecta
        {
            get { return _costeoAfecta; }
            set
            {
                _costeoAfecta = value;
                RaisePropertyChange("CosteoAfecta");
            }
        }
        public DateTime FechaCancelado
        {
            get { return _fechaCancelado; }
            set
            {
                _fechaCancelado = value;
                RaisePropertyChange("FechaCancelado");
            }
        }
        /// <summary>
        /// This is the active charged quantity times the final cost. For example, 3 × 12.50 gives
        /// 37.50. ImporteCompraGrid formats the same product.
        /// </summary>
        public decimal ImporteCompra
        {
            get { return _cantidadCargoActivo * _costoFinal; }
        }
        [DataMember]
        public decimal CantidadCargoActivo
        {
            get { return _cantidadCargoActivo; }
            set
            {
                _cantidadCargoActivo = value;
            }
        }
        [DataMember]
        public MovimientoInventarioDetalle MovimientoInventarioDetalleAfecta
        {
            get { return _movimientoInventarioDetalleAfecta; }
            set
            {
                _movimientoInventarioDetalleAfecta = value;
            }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set
            {
                _tipodeCambio = value;
                RaisePropertyChange("TipodeCambio");
            }
        }
        public decimal CostoOtraMoneda
        {
            get { return _costoOtraMoneda; }
            set
            {
                _costoOtraMoneda = value;
                RaisePropertyChange("CostoOtraMoneda");
            }
        }

        public decimal CostoFinalOtraMoneda
        {
            get { return _costoFinalOtraMoneda; }
            set
            {
                _costoFinalOtraMoneda = value;
                RaisePropertyChange("CostoFinalOtraMoneda");
            }
        }

        public OrigenDestino OrigenDestino
        {
            get { return _origenDestino; }
            set { _origenDestino = value; }
        }

        public OrigenDestino OrigenDestinoAlterno
        {
            get { return _origenDestinoAlterno; }
            set { _origenDestinoAlterno = value; }
        }
        
        public ActividadesPorMovimiento Actividad
        {
            get { return _actividad; }
            set { _actividad = value; }
        }

        /// <summary>
        /// This reads MovimientoInventarioDetalleAfecta, so that reference must be set first. A
        /// base sale price of 0 is shown as an empty cell rather than "0.00".
        /// </summary>
        public string PrecioVentaGrid
        {
            get 
            {
                if (_movimientoInventarioDetalleAfecta.PrecioVentaBase != 0)
                    return _movimientoInventarioDetalleAfecta.PrecioVentaBase.ToString("#,###,##0.00");
                return "";
            }
        }
        /// <summary>
        /// The amount is (abono + cargo) × base sale price. For example, quantities 2 and 0 at a
        /// price of 10 give "20.00". If the price is 0 the result is empty, just as in
        /// PrecioVentaGrid.
        /// </summary>
        public string ImporteVentaGrid
        {
            get
            {
                if (_movimientoInventarioDetalleAfecta.PrecioVentaBase != 0)
                    return ((_cantidadAbono + _cantidadCargo) * _movimientoInventarioDetalleAfecta.PrecioVentaBase).ToString("#,###,##0.00");
                return "";
            }
        }

        /// <summary>
        /// Day and month use the "0#" format, so single digits get a leading zero: day 5 and month
        /// 3 produce "05/03/" followed by the year. The year is written with no padding.
        /// </summary>
        public string FechaGrid
        {
            get { return _fecha.Day.ToString("0#") + "/" + _fecha.Month.ToString("0#") + "/" + _fecha.Year; }
        }

        /// <summary>
        /// Any value of 0 or more appends that many '#' characters to the current format. A value
        /// of 2 turns "###,##0.00" into "###,##0.00##", which shows up to four decimals while
        /// keeping two fixed. The padding adds up across assignments, because each one starts from
        /// the format already padded. A negative value is stored, but the format stays as it is.
        /// </summary>
        public int NumeroDeDecimalesEnFormato
        {
            get { return _numeroDeDecimalesEnFormato; }
            set
            {
                _numeroDeDecimalesEnFormato = value;
                if (_numeroDeDecimalesEnFormato >= 0)
                    _formatoDecimales = _formatoDecimales.PadRight(_formatoDecimales.Length + _numeroDeDecimalesEnFormato,'#');
            }
        }

        /// <summary>
        /// This shows the sum of cargo and abono in the adjustable decimal format.
        /// CantidadMovtoGridECI shows the same sum with exactly two decimals.
        /// </summary>
        public string CantidadMovtoGrid
        {
            get { return (_cantidadCargo + _cantidadAbono).ToString(_formatoDecimales); }
        }
        /// <summary>
        /// The result is "C" when a positive quantity has gone out or a negative quantity has come
        /// in. For example, abono 5 gives "C", and cargo -2 with abono 0 also gives "C". Any other
        /// combination gives an empty string.
        /// </summary>
        public string Cancelado
        {
            get { return (CantidadAbono > 0 || CantidadCargo < 0) ? "C" : "" ; }
        }
        public string CantidadMovtoGridECI
        {
            get { return (_cantidadCargo + _cantidadAbono).ToString("#,##0.00"); }
        }
        public string CostoMovtoGrid
        {
            get { return _costo.ToString("#,##0.00"); }
        }
        /// <summary>
        /// This is the sum of the quantities times the per-entry cost, not the final cost. For
        /// example, quantities 4 and 0 at a cost of 2.5 give "10.00".
        /// </summary>
        public string ImportedMovtoGrid
        {
            get { return ((_cantidadCargo + _cantidadAbono) * _costo).ToString("#,##0.00"); }
        }
        public string CantidadCargoActivoGrid
        {
            get { return _cantidadCargoActivo.ToString(_formatoDecimales); }
        }
        public string ExistenciaGrid
        {
            get { return _existencia.ToString(_formatoDecimales); }
        }
        public string ExistenciaGridECI
        {
            get { return _existencia.ToString("#,##0.00"); }
        }
        public string CostoFinalGrid
        {
            get { return _costoFinal.ToString("#,##0.00"); }
        }
        public string ImporteCompraGrid
        {
            get { return (_cantidadCargoActivo * _costoFinal).ToString("#,##0.00"); }
        }
        /// <summary>
        /// This values the current existence at the final cost. For example, an existence of 10 at
        /// 3.25 gives "32.50".
        /// </summary>
        public string ImporteFinalGrid
        {
            get { return ( _existencia *_costoFinal).ToString("#,##0.00"); }
        }

        /// <summary>
        /// These previous values are stored without change notification. Nothing here fills them
        /// in.
        /// </summary>
        public decimal ExistenciaAnterior
        {
            get { return _existenciaAnterior; }
            set { _existenciaAnterior = value; }
        }

        public decimal CostoFinalAnterior
        {
            get { return _costoFinalAnterior; }
            set { _costoFinalAnterior = value; }
        }

        /// <summary>
        /// A non-zero folio is appended straight after the series, with no separator: series "A"
        /// and folio 123 give "A123". When the folio is 0, the movement's Referencia text is shown
        /// instead.
        /// </summary>
        public string SerieFolioComprobanteGrid
        {
            get { 
                if(_movimientoInventarioDetalleAfecta.ComprobanteFolio != 0)
                    return _movimientoInventarioDetalleAfecta.ComprobanteSerie + _movimientoInventarioDetalleAfecta.ComprobanteFolio.ToString();
                return _movimientoInventarioDetalleAfecta.Referencia;
            }
        }

        /// <summary>
        /// This joins the concept's key and name with a hyphen, for example 4 and a name become
        /// "4-name". Both the movement detail and its ConceptoEntradaSalida must be present.
        /// </summary>
        public string ClaveNombreConceptoGrid
        {
            get { return _movimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Clave.ToString() + "-" + _movimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Nombre; }
        }
        /// <summary>
        /// A movement key of 0 is shown as an empty string. Any other key is shown as its number.
        /// </summary>
        public string MovimientoInventarioClaveRender
        {
            get
            { string r = "";
            if (_movimientoInventarioDetalleAfecta.MovimientoInventarioClave != 0)
                r = _movimientoInventarioDetalleAfecta.MovimientoInventarioClave.ToString();
                return r;
            }
        }


    }

    /// <summary>
    /// Adding or removing entries in this list raises collection-change events for bound views.
    /// </summary>
    public class ListaArticuloCosteo : ObservableCollection<ArticuloCosteo>
    {
        public ListaArticuloCosteo()
        { }
    }
}
