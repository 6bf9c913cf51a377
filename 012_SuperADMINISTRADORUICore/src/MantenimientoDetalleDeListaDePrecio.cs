/*
 * Holds one price-list row for an ArticuloDTO within an EmpresaDTO and a SucursalDTO: previous and
 * current cost and price, tax, net price, discount figures, optional validity dates and several
 * flags. It also has ...Render properties that turn these values into display text. None of the
 * amounts is calculated here; PrecioNeto, PrecioConDesc, ImpConDesc and TotalConDesc keep whatever
 * value they are given. Most setters pass their name to RaisePropertyChange. FechaInicio,
 * FechaFin, Estatus, PrecioConDesc, ImpConDesc and TotalConDesc do not, and no ...Render or image
 * property is ever named in such a call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MantenimientoDetalleDeListaDePrecio : PropertyChange
    {
        private int _id;
        private ListaDePrecio _listaDePrecio;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ArticuloDTO _articulo;
        /// <summary>
        /// CostoAnt and PrecioAnterior are separate fields next to Costo and Precio, and nothing
        /// here copies the current value into them when it changes.
        /// </summary>
        private decimal _costoAnt;
        private decimal _costo;
        private decimal _precio;
        private decimal _precioAnterior;
        private DateTime _fechaModificacion;
        private bool _tipoModificacion;
        private decimal _limiteSuperior;
        /// <summary>
        /// Editado is a plain flag that only its own setter changes; editing other properties does
        /// not set it.
        /// </summary>
        private bool _editado;
        private decimal _impuesto;
        private decimal _precioNeto;
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        private bool _estatus;
        private string _moneda;
        private decimal _descuentoArt;
        private decimal _precioConDesc;
        private decimal _impConDesc;
        private decimal _totalConDesc;
        private decimal _divisor;
        private decimal _candadoPorcentaje;
        private bool _oferta;

        public MantenimientoDetalleDeListaDePrecio()
        {
        }

        /// <summary>
        /// Sets Id through its property, so RaisePropertyChange("Id") is already called during
        /// construction.
        /// </summary>
        public MantenimientoDetalleDeListaDePrecio(int id)
        {
            this.Id = id;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public string ImagenImpresora
        {
            get
            {
                // Both image properties depend only on Articulo, so a row with no ArticuloDTO gets
                // an empty string instead of the image path.
                if (Articulo != null)
                {
                    return "Content/css/iconos/printer.png";
                }
                return "";
            }
        }

        public string ImagenRender
        {
            get
            {
                if (Articulo != null)
                {
                    return "Content/css/iconos/equis.png";
                }
                return "";
            }
        }

        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; RaisePropertyChange("ListaDePrecio"); }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        public string EmpresaRender
        {
            get
            {
                // A missing EmpresaDTO yields an empty string. Otherwise Clave is formatted with
                // "000", so 7 becomes 007 and 1234 keeps all four digits.
                if (this.Empresa == null)
                {
                    return "";
                }
                return this.Empresa.Clave.ToString("000");
            }
        }

        public string SucursalRender
        {
            get
            {
                // Applies the same rule as EmpresaRender to the SucursalDTO key.
                if (this.Sucursal == null)
                {
                    return "";
                }
                return this.Sucursal.Clave.ToString("000");
            }
        }

        public string ClaveArticuloRender
        {
            get
            {
                // Covers both a missing article and an article whose Clave is null, and returns an
                // empty string in either case.
                if (Articulo == null)
                {
                    return "";
                }
                if (Articulo.Clave == null)
                {
                    return "";
                }
                return Articulo.Clave;
            }
        }

        public decimal CostoAnt
        {
            get { return _costoAnt; }
            set { _costoAnt = value; RaisePropertyChange("CostoAnt"); }
        }

        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; RaisePropertyChange("Costo"); }
        }

        public string CostoRender
        {
            // Uses digit grouping and two decimals in the current culture, e.g. 1234.5 gives
            // 1,234.50 where the comma groups thousands. PrecioRender, ImpuestoRender and
            // PrecioNetoRender use the same format.
            get { return Costo.ToString("#,##0.00"); }
        }

        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; RaisePropertyChange("Precio"); }
        }

        public decimal PrecioAnterior
        {
            get { return _precioAnterior; }
            set { _precioAnterior = value; RaisePropertyChange("PrecioAnterior"); }
        }

        public string PrecioRender
        {
            get { return this.Precio.ToString("#,##0.00"); }
        }

        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; RaisePropertyChange("FechaModificacion"); }
        }

        public string FechaModificacionRender
        {
            // FechaModificacion is not nullable, so an unset value prints as the type's default
            // date in the current culture's short pattern rather than as an empty string.
            get { return FechaModificacion.ToShortDateString(); }
        }

        public decimal LimiteSuperior
        {
            get { return _limiteSuperior; }
            set { _limiteSuperior = value; RaisePropertyChange("LimiteSuperior"); }
        }

        public bool TipoModificacion
        {
            get { return _tipoModificacion; }
            set { _tipoModificacion = value; RaisePropertyChange("TipoModificacion"); }
        }

        public string TipoModificacionRender
        {
            get
            {
                // True shows an asterisk and false shows an empty string.
                if (TipoModificacion)
                {
                    return "*";
                }
                return "";
            }
        }

        public bool Editado
        {
            get { return _editado; }
            set { _editado = value; RaisePropertyChange("Editado"); }
        }

        public decimal Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; RaisePropertyChange("Impuesto"); }
        }

        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        public string FechaInicioRender
        {
            get
            {
                // A null date gives an empty string; otherwise the date is shown in the current
                // culture's short date pattern. FechaFinRender works the same way.
                if (FechaInicio.HasValue)
                {
                    return FechaInicio.Value.ToShortDateString();
                }
                return "";
            }
        }

        public string FechaFinRender
        {
            get
            {
                if (FechaFin.HasValue)
                {
                    return FechaFin.Value.ToShortDateString();
                }
                return "";
            }
        }

        public string ImpuestoRender
        {
            get { return this.Impuesto.ToString("#,##0.00"); }
        }

        public decimal PrecioNeto
        {
            get { return _precioNeto; }
            set { _precioNeto = value; RaisePropertyChange("PrecioNeto"); }
        }

        public string PrecioNetoRender
        {
            get { return PrecioNeto.ToString("#,##0.00"); }
        }

        public bool Estatus
        {
            get { return _estatus; }
            set { _estatus = value; }
        }

        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        public decimal DescuentoArt
        {
            get { return _descuentoArt; }
            set { _descuentoArt = value; RaisePropertyChange("DescuentoArt"); }
        }

        public string DescuentoArtRender
        {
            // This format has no grouping separator, so 1234.5 gives 1234.50, unlike the #,##0.00
            // texts. PrecioConDescRender, ImpConDescRender, TotalConDescRender and
            // CandadoPorcentajeRender share this format.
            get { return DescuentoArt.ToString("#0.00"); }
        }

        public decimal PrecioConDesc
        {
            get { return _precioConDesc; }
            set { _precioConDesc = value; }
        }

        public string PrecioConDescRender
        {
            get { return PrecioConDesc.ToString("#0.00"); }
        }

        public decimal ImpConDesc
        {
            get { return _impConDesc; }
            set { _impConDesc = value; }
        }

        public string ImpConDescRender
        {
            get { return ImpConDesc.ToString("#0.00"); }
        }

        public decimal TotalConDesc
        {
            get { return _totalConDesc; }
            set { _totalConDesc = value; }
        }

        public string TotalConDescRender
        {
            get { return TotalConDesc.ToString("#0.00"); }
        }

        public decimal Divisor
        {
            get { return _divisor; }
            // Divisor is stored as given; nothing in this class divides by it, so a zero value
            // causes no error here.
            set { _divisor = value; RaisePropertyChange("Divisor"); }
        }

        public decimal CandadoPorcentaje
        {
            get { return _candadoPorcentaje; }
            set { _candadoPorcentaje = value; RaisePropertyChange("CandadoPorcentaje"); }
        }

        public string CandadoPorcentajeRender
        {
            get { return CandadoPorcentaje.ToString("#0.00"); }
        }

        public bool Oferta
        {
            get { return _oferta; }
            set { _oferta = value; RaisePropertyChange("Oferta"); }
        }
    }
}
