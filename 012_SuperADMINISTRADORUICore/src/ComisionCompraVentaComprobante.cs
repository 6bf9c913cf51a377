/*
 * Holds one comprobante line used in a compra-venta commission: article, quantity, base price and
 * importe, the comprobante's id, fecha, serie, folio and saldo, the client or provider, and the
 * commission and commission detail it belongs to. Every stored property passes its own name to the
 * inherited RaisePropertyChange when set. The Render properties turn these values into display
 * strings, and Total is derived from quantity and price. The setters of Total and the Render
 * properties discard any value assigned. ListaComisionCompraVentaComprobante keeps these objects
 * in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionCompraVentaComprobante : PropertyChange
    {
        #region Propiedades
        /// <summary>
        /// Backing fields start at their type defaults: 0 for numbers, and null for strings and for
        /// _fecha. Each Render property below says how it shows those defaults.
        /// </summary>
        private Int64 _id;
        private Decimal _cantidad;
        /// <summary>
        /// CantidadOriginal is stored beside Cantidad, but nothing here reads it. Total and
        /// CantidadRender use only Cantidad.
        /// </summary>
        private Decimal _cantidadOriginal;
        private Int64 _articuloId;
        private String _articuloClave;
        private String _articuloNombre;
        private Decimal _importe;
        private Decimal _precioBase;
        private Int64 _idComprobante;
        private Nullable<DateTime> _fecha;
        private String _serie;
        private Int32 _folio;
        private Decimal _saldo;
        private Int32 _clienteProveedorClave;
        private String _clienteProveedorNombre;

        /// <summary>
        /// When IdComisionCompraVentaDetalle is above zero, IncluirRender shows Incluir. An id of 0
        /// or a negative id leaves it blank.
        /// </summary>
        private Int64 _idComisionCompraVentaDetalle;
        private Int64 _comisionCompraVentaId;
        private Int32 _comisionCompraVentaClave;
        private String _comisionCompraVentaNombre;
        #endregion

        #region Constructores
        public ComisionCompraVentaComprobante()
        {

        }
        #endregion

        #region Accesores
        public Int64 Id
        {
            get { return _id; }
            // Each setter stores the value first and then passes this property's own name to the
            // inherited RaisePropertyChange, so the new value is already in place when that call
            // runs.
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public Decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; RaisePropertyChange("Cantidad"); }
        }

        public Decimal CantidadOriginal
        {
            get { return _cantidadOriginal; }
            set { _cantidadOriginal = value; RaisePropertyChange("CantidadOriginal"); }
        }

        public Int64 ArticuloId
        {
            get { return _articuloId; }
            set { _articuloId = value; RaisePropertyChange("ArticuloId"); }
        }

        public String ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; RaisePropertyChange("ArticuloClave"); }
        }

        public String ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; RaisePropertyChange("ArticuloNombre"); }
        }

        /// <summary>
        /// Importe is a stored amount kept apart from Total. Setting it does not change Total, and
        /// Total is never copied into it.
        /// </summary>
        public Decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }

        public decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; RaisePropertyChange("PrecioBase"); }
        }

        public Int64 IdComprobante
        {
            get { return _idComprobante; }
            set { _idComprobante = value; RaisePropertyChange("IdComprobante"); }
        }

        public Nullable<DateTime> Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        public String Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }

        }

        public Int32 Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        public Decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; RaisePropertyChange("Saldo"); }
        }

        public Int32 ClienteProveedorClave
        {
            get { return _clienteProveedorClave; }
            set { _clienteProveedorClave = value; RaisePropertyChange("ClienteProveedorClave"); }
        }

        public String ClienteProveedorNombre
        {
            get { return _clienteProveedorNombre; }
            set { _clienteProveedorNombre = value; RaisePropertyChange("ClienteProveedorNombre"); }
        }



        /// <summary>
        /// Total is computed on every read as Cantidad times PrecioBase, for example 3 × 12.50 =
        /// 37.50, and its setter discards any value. Setting Cantidad or PrecioBase raises only
        /// their own names, never Total or TotalRender.
        /// </summary>
        public Decimal Total
        {
            get { return _cantidad * _precioBase; }
            set { }
        }


        public Int64 IdComisionCompraVentaDetalle
        {
            get { return _idComisionCompraVentaDetalle; }
            set { _idComisionCompraVentaDetalle = value; RaisePropertyChange("IdComisionCompraVentaDetalle"); }
        }


        public Int64 ComisionCompraVentaId
        {
            get { return _comisionCompraVentaId; }
            set { _comisionCompraVentaId = value; RaisePropertyChange("ComisionCompraVentaId"); }
        }

        public Int32 ComisionCompraVentaClave
        {
            get { return _comisionCompraVentaClave; }
            set { _comisionCompraVentaClave = value; RaisePropertyChange("ComisionCompraVentaClave"); }
        }

        public String ComisionCompraVentaNombre
        {
            get { return _comisionCompraVentaNombre; }
            set { _comisionCompraVentaNombre = value; RaisePropertyChange("ComisionCompraVentaNombre"); }
        }
        #endregion

        #region Accesores Renderizables
        /// <summary>
        /// Serie and Folio are joined with no separator. Serie A and Folio 125 give A125, and Folio
        /// 0 gives just A. A null Serie is formatted as empty, so only 125 remains.
        /// </summary>
        public String SerieFolioRender
        {
            get { return String.Format("{0}{1}", Serie, this.Folio == 0 ? "" : this.Folio.ToString()); }
            set { }
        }

        public String PrecioBaseRender
        {
            get
            {
                // The custom format groups thousands and always shows two decimals, using the
                // current culture's separators. Under an English culture, 1234.5 becomes 1,234.50
                // and 0 becomes 0.00.
                return PrecioBase.ToString("#,##0.00");
            }
            set
            {

            }
        }

        public String CantidadRender
        {
            get
            {
                return Cantidad.ToString("#,##0.00");
            }
            set
            {

            }
        }

        public String TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
            set
            {

            }
        }

        /// <summary>
        /// Returns an empty string when Fecha is null. Otherwise it shows day, month and four-digit
        /// year, and the slash is replaced by the current culture's date separator.
        /// </summary>
        public String FechaRender
        {
            get
            {
                String fecha = "";

                if (this.Fecha != null)
                {
                    fecha = this.Fecha.Value.ToString("dd/MM/yyyy");
                }

                return fecha;
            }
            set
            {

            }
        }

        public String ClienteProveedorRender
        {
            get
            {
                // Clave and nombre are joined by one space. A null nombre leaves a trailing space
                // after the clave, and a clave of 0 is still shown as 0.
                return string.Format("{0} {1}", ClienteProveedorClave, ClienteProveedorNombre);
            }
            set { }
        }

        public String ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
            set { }
        }

        public String SaldoRender
        {
            get
            {
                return Saldo.ToString("#,##0.00");
            }
            set
            {

            }
        }

        public String IncluirRender
        {
            get
            {
                String valor = "";
                if (this.IdComisionCompraVentaDetalle > 0)
                {
                    valor = "Incluir";
                }

                return valor;
            }
            set
            {

            }
        }

        #endregion
    }
    /// <summary>
    /// Adds nothing to ObservableCollection but a named type and a constructor, so only adding,
    /// removing or replacing items raises collection events.
    /// </summary>
    public class ListaComisionCompraVentaComprobante : ObservableCollection<ComisionCompraVentaComprobante>
    {
        public ListaComisionCompraVentaComprobante()
        {
        }
    }
}
