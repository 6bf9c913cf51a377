/*
 * Flattens one commission line into a single row that pairs a sale voucher line with a purchase
 * voucher line, together with company, branch, commission and report fields. Most members are
 * plain DataMember properties over their own fields. The exceptions are
 * ComisionCompraVentaDetalle, which has no DataMember and so is not serialized, and the three
 * computed values VentaSubtotal, CompraSubtotal and Utilidad. Those three derive the margin from
 * quantity, price and cost each time they are read. They therefore follow any change to the
 * underlying fields without being stored.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionCompraVentaDetalleArticulo
    {
        private int _id;
        private int _orden;
        /// <summary>
        /// Back reference to the parent detail object. The property over it is not a DataMember, so
        /// it is dropped on serialization and is null after a row is read back.
        /// </summary>
        private ComisionCompraVentaDetalle _comisionCompraVentaDetalle;
        #region Comprobante venta
        /// <summary>
        /// Sale voucher fields: id, serie, folio, quantity, article, customer, price and total.
        /// VentaSubtotal uses only the quantity and the price, not the total.
        /// </summary>
        private Int64 _comprobanteVentaId;
        private string _comprobanteVentaSerie;
        private int _comprobanteVentaFolio;
        private decimal _comprobanteVentaCantidad;
        private Int64 _comprobanteVentaArticuloId;
        private string _comprobanteVentaArticuloClave;
        private string _comprobanteVentaArticuloNombre;
        private decimal _comprobanteVentaPrecio;
        private decimal _comprobanteVentaTotal;
        private int _comprobanteVentaClienteId;
        private int _comprobanteVentaClienteClave;
        private string _comprobanteVentaClienteNombre;      
        #endregion
        #region Comprobante Compra
        /// <summary>
        /// Purchase voucher fields that mirror the sale block, with cost in place of price and
        /// supplier in place of customer. CompraSubtotal uses only the quantity and the cost.
        /// </summary>
        private Int64 _comprobanteCompraId;
        private string _comprobanteCompraSerie;
        private int _comprobanteCompraFolio;
        private decimal _comprobanteCompraCantidad;
        private Int64 _comprobanteCompraArticuloId;
        private string _comprobanteCompraArticuloClave;
        private string _comprobanteCompraArticuloNombre;
        private decimal _comprobanteCompraCosto;
        private decimal _comprobanteCompraTotal;
        private int _comprobanteCompraProveedorId;
        private int _comprobanteCompraProveedorClave;
        private string _comprobanteCompraProveedorNombre;
        #endregion
        #region Empresa
        /// <summary>
        /// Company and branch are stored here as id, key and name scalars. ComisionCompraVenta, by
        /// contrast, holds them as EmpresaDTO and SucursalDTO objects.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        #endregion
        #region Comision
        /// <summary>
        /// Commission id, key and name, plus three text fields. No member composes Comprobante,
        /// Articulo or ClienteProveedor from the voucher fields, so they hold only what a caller
        /// sets.
        /// </summary>
        private int _comisionId;
        private int _comisionClave;
        private string _comisionNombre;
        private string _comprobante;
        private string _articulo;
        private string _clienteProveedor;
        #endregion
        #region campos de reporte
        /// <summary>
        /// Report fields for seller, customer, supplier, a name, a detail id and a date. The
        /// customer and supplier values here are separate from the ComprobanteVentaCliente and
        /// ComprobanteCompraProveedor fields, and nothing copies one set into the other.
        /// </summary>
        private int _vendedorId;
        private int _vendedorClave;
        private string _vendedorNombre;
        private int _clienteId;
        private int _clienteClave;
        private string _clienteNombre;
        private int _proveedorId;
        private int _proveedorClave;
        private string _proveedorNombre;
        private string _nombre;
        /// <summary>
        /// An Int64, wider than the int Id and ComisionId fields.
        /// </summary>
        private Int64 _idComisionDetalle;
        /// <summary>
        /// Nullable here, while ComisionCompraVentaReporte.Fecha is a non-nullable DateTime.
        /// </summary>
        private DateTime? _fecha;
        #endregion

        #region Constructors
            public ComisionCompraVentaDetalleArticulo() 
            {
                
            }
        #endregion
        #region Propiedades
            /// <summary>
            /// Id and Orden are plain ints, and no ordering rule is enforced between rows. A new
            /// row holds 0 for both.
            /// </summary>
            [DataMember]
            public int Id 
            { 
                get { return _id; } 
                set { _id = value; } 
            }
            [DataMember]
            public int Orden 
            { 
                get { return _orden; } 
                set { _orden = value; } 
            }
            /// <summary>
            /// Carries no DataMember attribute, so this link does not survive a round trip through
            /// the data-contract serializer. It comes back null, and any code that walks up to the
            /// parent has to set it again.
            /// </summary>
            public ComisionCompraVentaDetalle ComisionCompraVentaDetalle 
            { 
                get { return _comisionCompraVentaDetalle; } 
                set { _comisionCompraVentaDetalle = value; } 
            }
            #region Comprobante Venta
                [DataMember]
                public Int64 ComprobanteVentaId 
                { 
                    get { return _comprobanteVentaId; } 
                    set { _comprobanteVentaId = value; } 
                }
                [DataMember]
                public string ComprobanteVentaSerie 
                { 
                    get { return _comprobanteVentaSerie; } 
                    set { _comprobanteVentaSerie = value; } 
                }
                [DataMember]
                public int ComprobanteVentaFolio 
                { 
                        get { return _comprobanteVentaFolio; } 
                        set { _comprobanteVentaFolio = value; } 
                }
                /// <summary>
                /// Quantity that VentaSubtotal multiplies by ComprobanteVentaPrecio. As a decimal
                /// it keeps fractional amounts such as 2.5 exactly.
                /// </summary>
                [DataMember]
                public decimal ComprobanteVentaCantidad 
                { 
                    get { return _comprobanteVentaCantidad; } 
                    set { _comprobanteVentaCantidad = value; } 
                }
                [DataMember]
                public Int64 ComprobanteVentaArticuloId 
                { 
                    get { return _comprobanteVentaArticuloId; } 
                    set { _comprobanteVentaArticuloId = value; } 
                }
                [DataMember]
                public string ComprobanteVentaArticuloClave 
                {
                    get { return _comprobanteVentaArticuloClave; }
                    set { _comprobanteVentaArticuloClave = value; }
                }
                [DataMember]
                public string ComprobanteVentaArticuloNombre 
                { 
                    get { return _comprobanteVentaArticuloNombre; } 
                    set { _comprobanteVentaArticuloNombre = value; } 
                }
                /// <summary>
                /// Unit price that VentaSubtotal multiplies by ComprobanteVentaCantidad.
                /// </summary>
                [DataMember]
                public decimal ComprobanteVentaPrecio 
                { 
                    get { return _comprobanteVentaPrecio; } 
                    set { _comprobanteVentaPrecio = value; } 
                }
                /// <summary>
                /// Stored independently of VentaSubtotal. It holds whatever the caller assigns, and
                /// nothing makes it equal to quantity times price.
                /// </summary>
                [DataMember]
                public decimal ComprobanteVentaTotal 
                { 
                    get { return _comprobanteVentaTotal; } 
                    set { _comprobanteVentaTotal = value; } 
                }
                [DataMember]
                public int ComprobanteVentaClienteId 
                {
                    get { return _comprobanteVentaClienteId; }
                    set { _comprobanteVentaClienteId = value; }
                }
                [DataMember]
                public int ComprobanteVentaClienteClave 
                {
                    get { return _comprobanteVentaClienteClave; }
                    set { _comprobanteVentaClienteClave = value; }
                }
                [DataMember]
                public string ComprobanteVentaClienteNombre 
                {
                    get { return _comprobanteVentaClienteNombre; }
                    set { _comprobanteVentaClienteNombre = value; }
                }
            #endregion
            #region Comprobante Compra
                [DataMember]
                public Int64 ComprobanteCompraId 
                { 
                    get { return _comprobanteCompraId; } 
                    set { _comprobanteCompraId = value; } 
                }
                [DataMember]
                public string ComprobanteCompraSerie 
                { 
                    get { return _comprobanteCompraSerie; } 
                    set { _comprobanteCompraSerie = value; } 
                }
                [DataMember]
                public int ComprobanteCompraFolio 
                { 
                        get { return _comprobanteCompraFolio; } 
                        set { _comprobanteCompraFolio = value; } 
                }
                /// <summary>
                /// Quantity that CompraSubtotal multiplies by ComprobanteCompraCosto. It can differ
                /// from ComprobanteVentaCantidad because nothing ties the two together.
                /// </summary>
                [DataMember]
                public decimal ComprobanteCompraCantidad 
                { 
                    get { return _comprobanteCompraCantidad; } 
                    set { _comprobanteCompraCantidad = value; } 
                }
                [DataMember]
                public Int64 ComprobanteCompraArticuloId 
                { 
                    get { return _comprobanteCompraArticuloId; } 
                    set { _comprobanteCompraArticuloId = value; } 
                }
                [DataMember]
                public string ComprobanteCompraArticuloClave 
                {
                    get { return _comprobanteCompraArticuloClave; }
                    set { _comprobanteCompraArticuloClave = value; }
                }
                [DataMember]
                public string ComprobanteCompraArticuloNombre 
                { 
                    get { return _comprobanteCompraArticuloNombre; } 
                    set { _comprobanteCompraArticuloNombre = value; } 
                }
                /// <summary>
                /// Unit cost that CompraSubtotal multiplies by ComprobanteCompraCantidad.
                /// </summary>
                [DataMember]
                public decimal ComprobanteCompraCosto 
                { 
                    get { return _comprobanteCompraCosto; } 
                    set { _comprobanteCompraCosto = value; } 
                }
                /// <summary>
                /// Like ComprobanteVentaTotal, it is stored as assigned and is not used by
                /// CompraSubtotal or Utilidad.
                /// </summary>
                [DataMember]
                public decimal ComprobanteCompraTotal 
                { 
                    get { return _comprobanteCompraTotal; } 
                    set { _comprobanteCompraTotal = value; } 
                }
                [DataMember]
                public int ComprobanteCompraProveedorId 
                {
                    get { return _comprobanteCompraProveedorId; }
                    set { _comprobanteCompraProveedorId = value; }
                }
                [DataMember]
                public int ComprobanteCompraProveedorClave 
                {
                    get { return _comprobanteCompraProveedorClave; }
                    set { _comprobanteCompraProveedorClave = value; }
                }
                [DataMember]
                public string ComprobanteCompraProveedorNombre 
                {
                    get { return _comprobanteCompraProveedorNombre; }
                    set { _comprobanteCompraProveedorNombre = value; }
                }
            #endregion
            #region Empresa
                /// <summary>
                /// Each company and branch property wraps one field and does not look up or check
                /// any of the others.
                /// </summary>
                [DataMember]
                public int EmpresaId 
                {
                    get { return _empresaId; }
                    set { _empresaId = value; }
                }
                [DataMember]
                public int EmpresaClave 
                {
                    get { return _empresaClave; }
                    set { _empresaClave = value; }
                }
                [DataMember]
                public string EmpresaNombre 
                {
                    get { return _empresaNombre; }
                    set { _empresaNombre = value; }
                }
                [DataMember]
                public int SucursalId 
                {
                    get { return _sucursalId; }
                    set { _sucursalId = value; }
                }
                [DataMember]
                public int SucursalClave 
                {
                    get { return _sucursalClave; }
                    set { _sucursalClave = value; }
                }
                [DataMember]
                public string SucursalNombre 
                {
                    get { return _sucursalNombre; }
                    set { _sucursalNombre = value; }
                }
            #endregion
            #region Comision
                [DataMember]
                public int ComisionId 
                {
                    get { return _comisionId; }
                    set { _comisionId = value; }
                }
                [DataMember]
                public int ComisionClave 
                {
                    get { return _comisionClave; }
                    set { _comisionClave = value; }
                }
                [DataMember]
                public string ComisionNombre 
                {
                    get { return _comisionNombre; }
                    set { _comisionNombre = value; }
                }
                /// <summary>
                /// Set by callers only. It is not built from ComprobanteVentaSerie or
                /// ComprobanteVentaFolio.
                /// </summary>
                [DataMember]
                public string Comprobante 
                {
                    get { return _comprobante; }
                    set { _comprobante = value; }
                }
                [DataMember]
                public string Articulo 
                {
                    get { return _articulo; }
                    set { _articulo = value; }
                }
                [DataMember]
                public string ClienteProveedor 
                {
                    get { return _clienteProveedor; }
                    set { _clienteProveedor = value; }
                }
                /// <summary>
                /// Computed on every read as ComprobanteVentaCantidad * ComprobanteVentaPrecio, for
                /// example 3 * 12.50 = 37.50. The empty setter discards any assigned value. Having
                /// no DataMember, the value is not serialized, and a receiver recomputes it from
                /// the quantity and price. Decimal multiplication throws OverflowException if the
                /// product exceeds the decimal range.
                /// </summary>
                public decimal VentaSubtotal  
                {
                    get {return ComprobanteVentaCantidad * ComprobanteVentaPrecio; }
                    set { }
                }
                /// <summary>
                /// Follows the same pattern for the purchase side: ComprobanteCompraCantidad *
                /// ComprobanteCompraCosto, for example 3 * 8.00 = 24.00. Assignments are ignored
                /// and the value is not serialized.
                /// </summary>
                public decimal CompraSubtotal 
                {
                    get { return ComprobanteCompraCantidad * ComprobanteCompraCosto; }
                    set { }
                }
                /// <summary>
                /// Margin derived from the two subtotals on each read. With the figures above it is
                /// 37.50 - 24.00 = 13.50. It goes negative when the purchase subtotal is larger,
                /// for example 37.50 - 40.00 = -2.50. Either side counts as 0 while its quantity,
                /// price or cost is unset.
                /// </summary>
                public decimal Utilidad 
                {
                    get { return VentaSubtotal - CompraSubtotal; }
                    set { }
                }
            #endregion
            #region campos de reporte
                /// <summary>
                /// From here on, each report property wraps its own field and starts at 0 or null.
                /// </summary>
                [DataMember]
                public int VendedorId  
                { 
                    get { return _vendedorId; }
                    set { _vendedorId = value; }
                }
                [DataMember]
                public int  VendedorClave 
                {
                    get { return _vendedorClave; }
                    set { _vendedorClave = value; }
                }
                [DataMember]
                public string VendedorNombre 
                {
                    get { return _vendedorNombre; }
                    set { _vendedorNombre = value; }
                }
                [DataMember]
                public int ClienteId 
                {
                    get { return _clienteId; }
                    set { _clienteId = value; }
                }
                [DataMember]
                public int ClienteClave 
                {
                    get { return _clienteClave; }
                    set { _clienteClave = value; }
                }
                [DataMember]
                public string ClienteNombre 
                {
                    get { return _clienteNombre; }
                    set { _clienteNombre = value; }
                }
                [DataMember]
                public int ProveedorId 
                {
                    get { return _proveedorId; }
                    set { _proveedorId = value; }
                }
                [DataMember]
                public int ProveedorClave 
                {
                    get { return _proveedorClave; }
                    set { _proveedorClave = value; }
                }
                [DataMember]
                public string ProveedorNombre 
                {
                    get { return _proveedorNombre; }
                    set { _proveedorNombre = value; }
                }
                [DataMember]
                public string Nombre 
                {
                    get { return _nombre; }
                    set { _nombre = value; }
                }
                /// <summary>
                /// Unlike the other properties, its name starts with a lowercase letter. DataMember
                /// without a Name uses the property name, so the serialized element is
                /// idComisionDetalle.
                /// </summary>
                [DataMember]
                public Int64 idComisionDetalle 
                {
                    get { return _idComisionDetalle; }
                    set { _idComisionDetalle = value; }
                }
                /// <summary>
                /// Nullable, so null means no date was supplied.
                /// </summary>
                [DataMember]
                public DateTime? Fecha 
                {
                    get { return _fecha; }
                    set { _fecha = value; }
                }
            #endregion
        #endregion
    }
}
