using System;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Kardex row for one supplier and one article. Its properties raise no change notifications,
    /// so a bound screen only shows values that were set before binding or that are rebound.
    /// </summary>
    public class KardexProveedor : PropertyChange
    {
        /// <summary>
        /// Identificador general del registro
        /// </summary>
        private long _id;

        /// <summary>
        /// Empresa a la que pertenece este registro, se hace la relación con la empresa
        /// que se está trabajando en este momento
        /// </summary>
        private EmpresaDTO _empresa;

        /// <summary>
        /// Sucursal a la que pertenece este registro, se hace la relación con la sucursal
        /// que se está trabajando en este momento
        /// </summary>
        private SucursalDTO _sucursal;

        /// <summary>
        /// Cuenta de Inventario a la que está relacionado este kardex
        /// </summary>
        private CuentaInventario _cuentaInventario;

        private ProveedorDTO _proveedor;

        /// <summary>
        /// El artículo o servicio a la que pertenece este kardex, el artículo del kardex se calcula
        /// suponiendo que tenga el mismo inventario que éste artículo o servicio
        /// </summary>
        private ArticuloDTO _articuloServicio;

        /// <summary>
        /// El detalle del Movimiento de Inventario que está relacionado con este Kardex
        /// </summary>
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;

        private DateTime _fecha;

        private DateTime? _fechaCancelado;

        /// <summary>
        /// La cantidad de "entrada" que genera este registro en el Kardex
        /// </summary>
        private decimal _cantidadEntrada;
        /// <summary>
        /// La cantidad de "salida" que genera este registro en el Kardex
        /// </summary>
        private decimal _cantidadSalida;
        /// <summary>
        /// La existencia total que finalmente quedará en el inventario o kárdex y que se genera
        /// a partir de las entradas y salidas
        /// </summary>
        private decimal _existencia;
        /// <summary>
        /// Esta entrada se usa cuando una de éstas entradas queda "afectada" por una o más salidas
        /// </summary>
        private KardexProveedorAfecta _entradaAfecta;

        #region Properties
        /// <summary>
        /// Identificador general del registro
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Empresa a la que pertenece este registro, se hace la relación con la empresa
        /// que se está trabajando en este momento
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// Sucursal a la que pertenece este registro, se hace la relación con la sucursal
        /// que se está trabajando en este momento
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// Cuenta de Inventario a la que está relacionado este kardex
        /// </summary>
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        /// <summary>
        /// El artículo o servicio a la que pertenece este kardex, el artículo del kardex se calcula
        /// suponiendo que tenga el mismo inventario que éste artículo o servicio
        /// </summary>
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        /// <summary>
        /// El detalle del Movimiento de Inventario que está relacionado con este Kardex
        /// </summary>
        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }

        /// <summary>
        /// La cantidad de "entrada" que genera este registro en el Kardex
        /// </summary>
        public decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set { _cantidadEntrada = value; }
        }
        /// <summary>
        /// La cantidad de "salida" que genera este registro en el Kardex
        /// </summary>
        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }
        /// <summary>
        /// La existencia total que finalmente quedará en el inventario o kárdex y que se genera
        /// a partir de las entradas y salidas
        /// </summary>
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }
        /// <summary>
        /// Esta entrada se usa cuando una de éstas entradas queda "afectada" por una o más salidas
        /// </summary>
        public KardexProveedorAfecta EntradaAfecta
        {
            get { return _entradaAfecta; }
            set { _entradaAfecta = value; }
        }

        public string EmpresaClave
        {
            // Throws if Empresa is null. Unlike ProveedorClave, this getter has no null guard, so
            // Empresa must be set before the row is shown.
            get { return this.Empresa.Clave.ToString(); }
        }

        public string SucursalClave
        {
            // Sucursal must be set before binding for the same reason. Calling ToString on a null
            // Sucursal throws.
            get { return this.Sucursal.Clave.ToString(); }
        }

        public string CuentaClave
        {
            // CuentaInventario must be set before this is read, because there is no null guard
            // here.
            get { return this.CuentaInventario.Clave.ToString(); }
        }

        public string FechaReporte
        {
            // Uses the short date pattern of the current culture, so the printed text depends on
            // the client's regional settings.
            get { return this.Fecha.ToShortDateString(); }
        }

        public string ProveedorClave
        {
            get
            {
                // A row may have no supplier. Returning an empty key keeps the report column blank
                // instead of throwing.
                if (this.Proveedor == null)
                {
                    return "";
                }

                return this.Proveedor.Clave.ToString();
            }
        }

        public string ProveedorNombre
        {
            get
            {
                if (this.Proveedor == null)
                {
                    // Rows without a supplier show this fixed label, so they can be grouped under
                    // one name.
                    return "Sin Proveedor";
                }

                return this.Proveedor.Nombre;
            }
        }

        public decimal EntradasMenosSalidas
        {
            // This is only the net movement of this row, not the running balance, which is kept in
            // Existencia. For example, 10 in and 3 out gives 7.
            get { return (_cantidadEntrada - _cantidadSalida); }
        }

        public string ArticuloClave
        {
            // Throws when ArticuloServicio is null. Unlike the other keys, it returns Clave
            // without calling ToString.
            get { return this.ArticuloServicio.Clave; }
        }

        public string ExistenciaRender
        {
            // Groups thousands and always shows two decimals. For example, 1234567.5 shows as
            // "1,234,567.50" and 0 shows as "0.00".
            get { return _existencia.ToString("###,###,##0.00"); }
        }

        public string SerieFolioReferencia 
        {
            get 
            {
                // Stays empty when there is no detail, or when there is neither a folio nor a
                // reference.
                string _serieFolioReferencia = string.Empty;
                if (_movimientoInventarioDetalle != null)
                {
                    // A non-zero folio takes priority over Referencia. Serie is trimmed and joined
                    // to the folio with no separator, so serie "A " and folio 15 give "A15". Trim
                    // throws if ComprobanteSerie is null.
                    if (_movimientoInventarioDetalle.ComprobanteFolio != 0)
                    {
                        _serieFolioReferencia = _movimientoInventarioDetalle.ComprobanteSerie.Trim() + _movimientoInventarioDetalle.ComprobanteFolio.ToString();
                    }
                    else if (!string.IsNullOrEmpty(_movimientoInventarioDetalle.Referencia))
                    {
                        // Used only when the folio is 0 and a reference exists. Surrounding spaces
                        // are removed.
                        _serieFolioReferencia = _movimientoInventarioDetalle.Referencia.Trim();
                    }
                }

                return _serieFolioReferencia;
            }
        }
        #endregion
    }
}
