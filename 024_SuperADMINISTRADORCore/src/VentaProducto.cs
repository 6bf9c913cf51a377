/*
 * Holds one flat row of product sales data: for Empresa, Sucursal, TipoComprobante, Categoria,
 * CuentaVenta, Cliente, Vendedor, GrupoTipoCliente, GrupoCliente, CuentaInventario, Articulo and
 * Linea it stores an Id, a Clave and a Nombre side by side, followed by decimal quantities, costs,
 * amounts, percentages and seven per-branch columns. Every property is a plain data member with no
 * logic, so each value, totals and percentages included, arrives already computed by whoever fills
 * the row. The lone constructor does nothing, so ints and decimals start at 0 and strings at null.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core 
{
   [DataContractAttribute()]
    public class VentaProducto
    {
        /// <summary>
        /// Does nothing, so a new instance is in the same state as one a DataContractSerializer
        /// creates without running constructors.
        /// </summary>
        public VentaProducto()
        {
           
        }

        /// <summary>
        /// Each related entity appears as an Id, Clave and Nombre triple instead of an object
        /// reference, so the row serializes without nested objects.
        /// </summary>
        private int _empresaId;

        [DataMemberAttribute()]
        public int EmpresaId 
		{
            get { return _empresaId; }
            set { _empresaId = value; }
        }


        /// <summary>
        /// Clave fields are ints here, so a key typed as 007 is stored and serialized as 7.
        /// </summary>
        private int _empresaClave;

        [DataMemberAttribute()]
        public int EmpresaClave 
		{
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }


        private string _empresaNombre;

        [DataMemberAttribute()]
        public string EmpresaNombre 
		{
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }


        /// <summary>
        /// SucursalId names one branch, while Sucursal1 to Sucursal7 further down hold separate
        /// decimal values; no code here ties the two.
        /// </summary>
        private int _sucursalId;

        [DataMemberAttribute()]
        public int SucursalId 
		{
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }


        private int _sucursalClave;

        [DataMemberAttribute()]
        public int SucursalClave 
		{
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }


        private string _sucursalNombre;

        [DataMemberAttribute()]
        public string SucursalNombre 
		{
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }


        /// <summary>
        /// TipoComprobante is the third Id, Clave, Nombre triple; the same shape repeats for every
        /// entity down to Linea.
        /// </summary>
        private int _tipoComprobanteId;

        [DataMemberAttribute()]
        public int TipoComprobanteId 
		{
            get { return _tipoComprobanteId; }
            set { _tipoComprobanteId = value; }
        }


        private int _tipoComprobanteClave;

        [DataMemberAttribute()]
        public int TipoComprobanteClave 
		{
            get { return _tipoComprobanteClave; }
            set { _tipoComprobanteClave = value; }
        }


        private string _tipoComprobanteNombre;

        [DataMemberAttribute()]
        public string TipoComprobanteNombre 
		{
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
        }


        /// <summary>
        /// Serie is a lone string with no Id or Clave of its own.
        /// </summary>
        private string _serie;

        [DataMemberAttribute()]
        public string Serie 
		{
            get { return _serie; }
            set { _serie = value; }
        }


        private int _categoriaId;

        [DataMemberAttribute()]
        public int CategoriaId 
		{
            get { return _categoriaId; }
            set { _categoriaId = value; }
        }


        private int _categoriaClave;

        [DataMemberAttribute()]
        public int CategoriaClave 
		{
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }


        private string _categoriaNombre;

        [DataMemberAttribute()]
        public string CategoriaNombre 
		{
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }


        /// <summary>
        /// CuentaVenta and CuentaInventario are separate triples, so one row can name two different
        /// accounts at once.
        /// </summary>
        private int _cuentaVentaId;

        [DataMemberAttribute()]
        public int CuentaVentaId 
		{
            get { return _cuentaVentaId; }
            set { _cuentaVentaId = value; }
        }


        private int _cuentaVentaClave;

        [DataMemberAttribute()]
        public int CuentaVentaClave 
		{
            get { return _cuentaVentaClave; }
            set { _cuentaVentaClave = value; }
        }


        private string _cuentaVentaNombre;

        [DataMemberAttribute()]
        public string CuentaVentaNombre 
		{
            get { return _cuentaVentaNombre; }
            set { _cuentaVentaNombre = value; }
        }


        /// <summary>
        /// Cliente and Vendedor follow the triple pattern; an unset block reads as Id 0, Clave 0
        /// and Nombre null.
        /// </summary>
        private int _clienteId;

        [DataMemberAttribute()]
        public int ClienteId 
		{
            get { return _clienteId; }
            set { _clienteId = value; }
        }


        private int _clienteClave;

        [DataMemberAttribute()]
        public int ClienteClave 
		{
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }


        private string _clienteNombre;

        [DataMemberAttribute()]
        public string ClienteNombre 
		{
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }


        private int _vendedorId;

        [DataMemberAttribute()]
        public int VendedorId 
		{
            get { return _vendedorId; }
            set { _vendedorId = value; }
        }


        private int _vendedorClave;

        [DataMemberAttribute()]
        public int VendedorClave 
		{
            get { return _vendedorClave; }
            set { _vendedorClave = value; }
        }


        private string _vendedorNombre;

        [DataMemberAttribute()]
        public string VendedorNombre 
		{
            get { return _vendedorNombre; }
            set { _vendedorNombre = value; }
        }


        /// <summary>
        /// GrupoTipoCliente and GrupoCliente are two independent triples; nothing here checks that
        /// one matches the other.
        /// </summary>
        private int _grupoTipoClienteId;

        [DataMemberAttribute()]
        public int GrupoTipoClienteId 
		{
            get { return _grupoTipoClienteId; }
            set { _grupoTipoClienteId = value; }
        }


        private int _grupoTipoClienteClave;

        [DataMemberAttribute()]
        public int GrupoTipoClienteClave 
		{
            get { return _grupoTipoClienteClave; }
            set { _grupoTipoClienteClave = value; }
        }


        private string _grupoTipoClienteNombre;

        [DataMemberAttribute()]
        public string GrupoTipoClienteNombre 
		{
            get { return _grupoTipoClienteNombre; }
            set { _grupoTipoClienteNombre = value; }
        }


        private int _grupoClienteId;

        [DataMemberAttribute()]
        public int GrupoClienteId 
		{
            get { return _grupoClienteId; }
            set { _grupoClienteId = value; }
        }


        private int _grupoClienteClave;

        [DataMemberAttribute()]
        public int GrupoClienteClave 
		{
            get { return _grupoClienteClave; }
            set { _grupoClienteClave = value; }
        }


        private string _grupoClienteNombre;

        [DataMemberAttribute()]
        public string GrupoClienteNombre 
		{
            get { return _grupoClienteNombre; }
            set { _grupoClienteNombre = value; }
        }


        private int _cuentaInventarioId;

        [DataMemberAttribute()]
        public int CuentaInventarioId 
		{
            get { return _cuentaInventarioId; }
            set { _cuentaInventarioId = value; }
        }


        private int _cuentaInventarioClave;

        [DataMemberAttribute()]
        public int CuentaInventarioClave 
		{
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }


        private string _cuentaInventarioNombre;

        [DataMemberAttribute()]
        public string CuentaInventarioNombre 
		{
            get { return _cuentaInventarioNombre; }
            set { _cuentaInventarioNombre = value; }
        }


        /// <summary>
        /// ArticuloId is an int while both article keys that follow are strings.
        /// </summary>
        private int _articuloId;

        [DataMemberAttribute()]
        public int ArticuloId 
		{
            get { return _articuloId; }
            set { _articuloId = value; }
        }


        /// <summary>
        /// ArticuloClave is a string, unlike every other Clave in this class, which are all ints.
        /// </summary>
        private string _articuloClave;

        [DataMemberAttribute()]
        public string ArticuloClave 
		{
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }


		/// <summary>
		/// A second string key set independently of ArticuloClave; assigning one never changes the
		/// other, so whoever fills the row keeps both.
		/// </summary>
		private string _articuloClaveOrdenable;

		[DataMemberAttribute()]
		public string ArticuloClaveOrdenable
		{
            get { return _articuloClaveOrdenable; }
            set { _articuloClaveOrdenable = value; }
        }
			


        private string _articuloNombre;

        [DataMemberAttribute()]
        public string ArticuloNombre 
		{
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }


        /// <summary>
        /// Linea is the last triple; every member after it is a decimal measure.
        /// </summary>
        private int _lineaId;

        [DataMemberAttribute()]
        public int LineaId 
		{
            get { return _lineaId; }
            set { _lineaId = value; }
        }


        private int _lineaClave;

        [DataMemberAttribute()]
        public int LineaClave 
		{
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }


        private string _lineaNombre;

        [DataMemberAttribute()]
        public string LineaNombre 
		{
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }


        /// <summary>
        /// These measures use System.Decimal, so base-ten amounts add exactly: 0.1 plus 0.2 gives
        /// 0.3, where a double would not.
        /// </summary>
        private decimal _existencia;

        [DataMemberAttribute()]
        public decimal Existencia 
		{
            get { return _existencia; }
            set { _existencia = value; }
        }


        private decimal _costoActual;

        [DataMemberAttribute()]
        public decimal CostoActual 
		{
            get { return _costoActual; }
            set { _costoActual = value; }
        }


        /// <summary>
        /// ImporteCostoActual is stored, not computed, so it keeps its value when Existencia or
        /// CostoActual changes.
        /// </summary>
        private decimal _importeCostoActual;

        [DataMemberAttribute()]
        public decimal ImporteCostoActual 
		{
            get { return _importeCostoActual; }
            set { _importeCostoActual = value; }
        }


        /// <summary>
        /// Both CantidadVendida and CantidadVendidaEnKilos are stored; no conversion between them
        /// happens in this class.
        /// </summary>
        private decimal _cantidadVendida;

        [DataMemberAttribute()]
        public decimal CantidadVendida 
		{
            get { return _cantidadVendida; }
            set { _cantidadVendida = value; }
        }


        private decimal _cantidadVendidaEnKilos;

        [DataMemberAttribute()]
        public decimal CantidadVendidaEnKilos 
		{
            get { return _cantidadVendidaEnKilos; }
            set { _cantidadVendidaEnKilos = value; }
        }


        /// <summary>
        /// SubtotalAntesDescuento, DescuentoGlobalProrrateado, Total and Importe are separate
        /// setters with no arithmetic between them, so any relation among them holds only if the
        /// caller keeps it.
        /// </summary>
        private decimal _subtotalAntesDescuento;

        [DataMemberAttribute()]
        public decimal SubtotalAntesDescuento 
		{
            get { return _subtotalAntesDescuento; }
            set { _subtotalAntesDescuento = value; }
        }


        private decimal _descuentoGlobalProrrateado;

        [DataMemberAttribute()]
        public decimal DescuentoGlobalProrrateado 
		{
            get { return _descuentoGlobalProrrateado; }
            set { _descuentoGlobalProrrateado = value; }
        }


        private decimal _total;

        [DataMemberAttribute()]
        public decimal Total 
		{
            get { return _total; }
            set { _total = value; }
        }


        private decimal _importe;

        [DataMemberAttribute()]
        public decimal Importe 
		{
            get { return _importe; }
            set { _importe = value; }
        }


        /// <summary>
        /// PrecioPromedio is stored rather than derived from Importe and CantidadVendida, so no
        /// division happens here even when nothing was sold.
        /// </summary>
        private decimal _precioPromedio;

        [DataMemberAttribute()]
        public decimal PrecioPromedio 
		{
            get { return _precioPromedio; }
            set { _precioPromedio = value; }
        }


        /// <summary>
        /// PorcentajeProducto and PorcentajeAcumulado arrive ready; the class never sums or scales
        /// them, so whether a value reads 12.5 or 0.125 depends on the producer.
        /// </summary>
        private decimal _porcentajeProducto;

        [DataMemberAttribute()]
        public decimal PorcentajeProducto 
		{
            get { return _porcentajeProducto; }
            set { _porcentajeProducto = value; }
        }


        /// <summary>
        /// Changing PorcentajeProducto on one row does not update PorcentajeAcumulado on this or
        /// any other row.
        /// </summary>
        private decimal _porcentajeAcumulado;

        [DataMemberAttribute()]
        public decimal PorcentajeAcumulado 
		{
            get { return _porcentajeAcumulado; }
            set { _porcentajeAcumulado = value; }
        }


        /// <summary>
        /// Sucursal1 to Sucursal7 are fixed decimal slots; a source with more than seven values has
        /// no slot for the rest, and unused slots stay 0.
        /// </summary>
        private decimal _sucursal1;

        [DataMemberAttribute()]
        public decimal Sucursal1 
		{
            get { return _sucursal1; }
            set { _sucursal1 = value; }
        }


        private decimal _sucursal2;

        [DataMemberAttribute()]
        public decimal Sucursal2 
		{
            get { return _sucursal2; }
            set { _sucursal2 = value; }
        }


        private decimal _sucursal3;

        [DataMemberAttribute()]
        public decimal Sucursal3 
		{
            get { return _sucursal3; }
            set { _sucursal3 = value; }
        }


        private decimal _sucursal4;

        [DataMemberAttribute()]
        public decimal Sucursal4 
		{
            get { return _sucursal4; }
            set { _sucursal4 = value; }
        }


        private decimal _sucursal5;

        [DataMemberAttribute()]
        public decimal Sucursal5 
		{
            get { return _sucursal5; }
            set { _sucursal5 = value; }
        }


        private decimal _sucursal6;

        [DataMemberAttribute()]
        public decimal Sucursal6 
		{
            get { return _sucursal6; }
            set { _sucursal6 = value; }
        }


        /// <summary>
        /// Last of the seven slots; with no Order set, the serializer writes members alphabetically
        /// by name, so this one follows Sucursal6 and precedes SucursalClave rather than keeping
        /// declaration order.
        /// </summary>
        private decimal _sucursal7;

        [DataMemberAttribute()]
        public decimal Sucursal7 
		{
            get { return _sucursal7; }
            set { _sucursal7 = value; }
        }

    }
}
