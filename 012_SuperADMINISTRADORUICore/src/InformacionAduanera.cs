/*
 * Holds one row of customs tracking for an inventory article. It records the company, branch,
 * inventory account and article, then the entry side: costing record, inventory movement, purchase
 * detail, voucher series and folio, and entry date, along with pedimento number and date, customs
 * office and agency. It also records the matching exit side and five quantities. Setters store the
 * value and call RaisePropertyChange, and only IdArticuloCosteo also updates another property.
 * Get-only Render properties turn fields into display strings, and ListaInformacionAduanera
 * gathers rows in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionAduanera : PropertyChange
    {
        #region Variables Locales

        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        /// <summary>
        /// _idArticuloCosteo holds a whole ArticuloCosteo object, while _idArticuloCosteoId holds
        /// the numeric id copied from it.
        /// </summary>
        private ArticuloCosteo _idArticuloCosteo;
        private long _idArticuloCosteoId;
        private MovimientoInventarioDetalleDTO _movimientoInventarioDetalle;
        private long _idCompraDetalle;
        private string _comprobanteSerie;
        private long _comprobanteFolio;
        private DateTime? _fechaEntrada;
        private string _numeroPedimento;
        private DateTime? _fechaPedimento;
        private string _aduana;
        private string _agenciaAduanal;

        /// <summary>
        /// Exit-side counterparts of the entry fields; the exit costing object has no separate id
        /// field, so nothing is copied when it is set.
        /// </summary>
        private ArticuloCosteo _idArticuloCosteoSalida;
        private MovimientoInventarioDetalleDTO _movimientoInventarioDetalleSalida;
        private long _idVentaDetalle;
        private string _comprobanteSerieSalida;
        private long _comprobanteFolioSalida;
        private DateTime? _fechaSalida;

        /// <summary>
        /// The quantities are stored independently; nothing here derives Existencia from
        /// CantidadEntrada and CantidadSalida, so whoever fills the row must keep them consistent.
        /// </summary>
        private decimal _cantidadEntrada;
        private decimal _cantidadSalida;
        private decimal _existencia;
        private decimal _cantidadMovimientoActual;
        private decimal _cantidadUltimoMovimiento;

        private bool _error;
        #endregion Variables Locales

        #region Constructores

        public InformacionAduanera() { }
        #endregion Constructores
        #region Propiedades

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set
            {
                _articuloServicio = value;
                RaisePropertyChange("ArticuloServicio");
            }
        }

        public ArticuloCosteo IdArticuloCosteo
        {
            get { return _idArticuloCosteo; }
            set
            {
                _idArticuloCosteo = value;
                RaisePropertyChange("IdArticuloCosteo");
                // The copy runs after the first notification, so listeners see IdArticuloCosteo
                // change before IdArticuloCosteoId. Assigning null skips the copy and leaves the
                // previous id in place.
                if (_idArticuloCosteo != null) IdArticuloCosteoId = _idArticuloCosteo.Id;
            }
        }

        /// <summary>
        /// Can also be set directly without touching IdArticuloCosteo; the two agree only when the
        /// value arrives through IdArticuloCosteo.
        /// </summary>
        public long IdArticuloCosteoId
        {
            get { return _idArticuloCosteoId; }
            set
            {
                _idArticuloCosteoId = value;
                RaisePropertyChange("IdArticuloCosteoId");
            }
        }

        public MovimientoInventarioDetalleDTO MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set
            {
                _movimientoInventarioDetalle = value;
                RaisePropertyChange("MovimientoInventarioDetalle");
            }
        }

        public long IdCompraDetalle
        {
            get { return _idCompraDetalle; }
            set
            {
                _idCompraDetalle = value;
                RaisePropertyChange("IdCompraDetalle");
            }
        }

        public string ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set
            {
                _comprobanteSerie = value;
                RaisePropertyChange("ComprobanteSerie");
            }
        }

        public long ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set
            {
                _comprobanteFolio = value;
                RaisePropertyChange("ComprobanteFolio");
            }
        }

        public DateTime? FechaEntrada
        {
            get { return _fechaEntrada; }
            set
            {
                _fechaEntrada = value;
                RaisePropertyChange("FechaEntrada");
            }
        }

        public string NumeroPedimento
        {
            get { return _numeroPedimento; }
            set
            {
                _numeroPedimento = value;
                RaisePropertyChange("NumeroPedimento");
            }
        }

        public DateTime? FechaPedimento
        {
            get { return _fechaPedimento; }
            set
            {
                _fechaPedimento = value;
                RaisePropertyChange("FechaPedimento");
            }
        }

        public string Aduana
        {
            get { return _aduana; }
            set
            {
                _aduana = value;
                RaisePropertyChange("Aduana");
            }
        }

        public string AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set
            {
                _agenciaAduanal = value;
                RaisePropertyChange("AgenciaAduanal");
            }
        }

        public ArticuloCosteo IdArticuloCosteoSalida
        {
            get { return _idArticuloCosteoSalida; }
            set
            {
                _idArticuloCosteoSalida = value;
                RaisePropertyChange("IdArticuloCosteoSalida");
            }
        }

        public MovimientoInventarioDetalleDTO MovimientoInventarioDetalleSalida
        {
            get { return _movimientoInventarioDetalleSalida; }
            set
            {
                _movimientoInventarioDetalleSalida = value;
                RaisePropertyChange("MovimientoInventarioDetalleSalida");
            }
        }

        public long IdVentaDetalle
        {
            get { return _idVentaDetalle; }
            set
            {
                _idVentaDetalle = value;
                RaisePropertyChange("IdVentaDetalle");
            }
        }

        public string ComprobanteSerieSalida
        {
            get { return _comprobanteSerieSalida; }
            set
            {
                _comprobanteSerieSalida = value;
                RaisePropertyChange("ComprobanteSerieSalida");
            }
        }

        public long ComprobanteFolioSalida
        {
            get { return _comprobanteFolioSalida; }
            set
            {
                _comprobanteFolioSalida = value;
                RaisePropertyChange("ComprobanteFolioSalida");
            }
        }

        public DateTime? FechaSalida
        {
            get { return _fechaSalida; }
            set
            {
                _fechaSalida = value;
                RaisePropertyChange("FechaSalida");
            }
        }

        public decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set
            {
                _cantidadEntrada = value;
                RaisePropertyChange("CantidadEntrada");
            }
        }

        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set
            {
                _cantidadSalida = value;
                RaisePropertyChange("CantidadSalida");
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

        public decimal CantidadMovimientoActual
        {
            get { return _cantidadMovimientoActual; }
            set
            {
                _cantidadMovimientoActual = value;
                RaisePropertyChange("CantidadMovimientoActual");
            }
        }

        public decimal CantidadUltimoMovimiento {
            get
            {
                return _cantidadUltimoMovimiento;
            }
            set
            {
                _cantidadUltimoMovimiento = value;
                RaisePropertyChange("CantidadUltimoMovimiento");
            }
        }
        /// <summary>
        /// The Render properties are get-only and call no RaisePropertyChange for their own names,
        /// so a change to a source field does not announce the matching Render value.
        /// </summary>
        public string CuentaInventarioRender
        {
            // Returns an empty string when no inventory account is set; otherwise returns the
            // account's Clave converted with ToString.
            get { return CuentaInventario == null ? "" : this.CuentaInventario.Clave.ToString(); }
        }
        public string NumeroPedimentoRender
        {
            // Returns the raw field, so a null number stays null here, unlike
            // FechaPedimentoRender, which turns null into an empty string.
            get { return _numeroPedimento; }
        }
        public string AduanaRender
        {
            get { return _aduana; }
        }
        public string AgenciaAduanalRender
        {
            get { return _agenciaAduanal; }
        }
        public string FechaPedimentoRender
        {
            // A null date gives an empty string. Otherwise the result is two-digit day and month
            // and a four-digit year, and each "/" in the pattern is replaced by the current
            // culture's date separator.
            get { return FechaPedimento == null ? "" : FechaPedimento.Value.ToString("dd/MM/yyyy"); }
        }
        public string CantidadEntradaRender
        {
            // The pattern allows no decimals, so the value is rounded to a whole number and
            // grouped with the culture's group separator. For example, 1234567.6 becomes 1,234,568
            // under a comma separator, -1500 becomes -1,500, and 0 still shows as 0 through the
            // final 0 placeholder.
            get { return _cantidadEntrada.ToString("##,###,##0"); }
        }
        public string CantidadSalidaRender
        {
            get { return _cantidadSalida.ToString("##,###,##0"); }
        }
        public string ExistenciaRender
        {
            get { return _existencia.ToString("##,###,##0"); }
        }
        public string CantidadMovimientoActualRender
        {
            get { return _cantidadMovimientoActual.ToString("##,###,##0"); }
        }
        public string CantidadUltimoMovimientoRender
        {
            get { return _cantidadUltimoMovimiento.ToString("##,###,##0"); }
        }
        /// <summary>
        /// A plain flag that is stored and announced like the other properties, with no effect on
        /// any other value in this class.
        /// </summary>
        public bool Error
        {
            get { return _error; }
            set
            {
                _error = value;
                RaisePropertyChange("Error");
            }
        }
        #endregion Propiedades
    }


    public class ListaInformacionAduanera : ObservableCollection<InformacionAduanera> { }
}
