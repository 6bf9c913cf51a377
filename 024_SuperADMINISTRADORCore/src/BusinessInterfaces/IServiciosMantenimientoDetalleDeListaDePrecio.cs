/*
 * Extends the generic int-keyed MantenimientoDetalleDeListaDePrecio service with saving,
 * searching, reporting, price calculation, file loading and deletion of price list details. Three
 * members share one parameter list: obtenerPreciodeLista, obtenerPreciodeMinimo and
 * ListaPromocionValida. Given the same company, branch, client and article arguments, they return
 * two decimals and a bool. Loading goes through three StreamReader members plus an Excel variant
 * that takes parsed CambioPrecioExcel rows. Deletion comes in a single-article form and in
 * string-of-ids forms.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces{
	
	public interface IServiciosMantenimientoDetalleDeListaDePrecio : IGenericServices<MantenimientoDetalleDeListaDePrecio, int>
    {
        /// <summary>
        /// Takes a list id and its details. esCopia is the only flag.
        /// </summary>
        void GuardarListaDePrecio(int idListaPrecio, IList<MantenimientoDetalleDeListaDePrecio> detalles, bool esCopia);
        /// <summary>
        /// The list ids arrive as one string.
        /// </summary>
        void EliminarArticulosListas(string idslistas);
        /// <summary>
        /// The date range, filters and ordering are strings. l1 to l5 default to empty strings.
        /// </summary>
        ListarptVerificadorModificacionesPrecioEnt ObtenerModificacionesDePrecio(string fInicio, string fFin, string where,
                                                            string orderby, string l1 = "", string l2 = "", string l3 = "", string l4 = "", string l5 = "");
        /// <summary>
        /// Returns an int for a list id and a long article id.
        /// </summary>
        int BuscarArticuloEnListaPrecio(int idListaPrecio, long ArticuloId);
        /// <summary>
        /// Shares the optional l1 to l5 strings with ObtenerModificacionesDePrecio.
        /// </summary>
        IList<MantenimientoDetalleDeListaDePrecio> BuscarDetalleEnListaPrecio(int idListaPrecio, string where, string l1 = "", string l2 = "", string l3 = "", string l4 = "", string l5 = "");
        ListarptHistoricoPreciosEnt obtenerHistoricoPrecios(long idArticulo, int idListaDePrecio);
        /// <summary>
        /// ImpuestoArt is a string here, while BuscarListasPrecioPorArticulo takes the rate as a
        /// decimal. moneda defaults to empty.
        /// </summary>
        IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticulo(long idArticulo, string ImpuestoArt, string moneda = "");
        IList<CompraProveedor> BuscarComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion);
        /// <summary>
        /// All filters and claves, including mostrarIva, are strings.
        /// </summary>
        ListarptClaseListaDePrecio ObtenerListasDePreciosCostoCandado(string where, string orderby, string clavesEmp, string clavesSuc, string clavesCuenta, string mostrarIva);
        /// <summary>
        /// Requires company, branch, client and article. The five flags default to false and
        /// idCuentaVenta to 0.
        /// </summary>
        decimal obtenerPreciodeLista(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false,
                                                              bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false);
        decimal obtenerPreciodeMinimo(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false,
                                                              bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false);
        /// <summary>
        /// Takes the same parameters and defaults as obtenerPreciodeLista but returns a bool.
        /// </summary>
        bool ListaPromocionValida(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false,
                                                              bool noAplicarPoticasMayVol = false, bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false);
        /// <summary>
        /// Returns a string. precioNeto and costo default to false.
        /// </summary>
        string obtenerPreciodeListayFecha(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool costo = false);
        decimal obtenerPreciodeListaPorArticulo(long idArticulo, int idLista);
        /// <summary>
        /// Takes the article as an ArticuloDTO and the list id.
        /// </summary>
        MantenimientoDetalleDeListaDePrecio ObtenerMantemientoDetalleListaPrecio(ArticuloDTO Art, int idLista);
        /// <summary>
        /// Compared with ObtenerArticulosOfertados below, this variant adds company, branch and
        /// account claves as strings.
        /// </summary>
        ListarptProductosOfertados ObtenerArticulosOfertadosCosto(string where, string orderby, string claveListas, string clavesEmp, string clavesSuc, string claveCuenta);
        ListarptProductosOfertados ObtenerArticulosOfertados(string where, string orderby, string claveListas);
        /// <summary>
        /// manejoPrecioPorUtilidad arrives as a bool. Every other argument is a string.
        /// </summary>
        ListarptClaseListaDePrecio ObtenerListasDePrecios(string where, string orderby, bool manejoPrecioPorUtilidad, string clavesEmp, string clavesSuc, string clavesCuenta, string mostrarIva);
        ListarptClaseListaDePrecio ObtenerListasDeArticulosSinLP(string where, string orderby, bool manejoPrecioPorUtilidad, string clavesEmp, string clavesSuc, string clavesCuenta, string clavesListas);
        ListarptClaseListaDePrecio ObtenerListasDePreciosYCostos(string where, string orderby, string clavesEmp, string clavesSuc, string clavesCuenta); 
        /// <summary>
        /// Reads from a StreamReader supplied by the caller and returns a string.
        /// </summary>
        string CargarListasDePrecio(System.IO.StreamReader reader);
        
        string CargarListasDePrecioCambioPrecio(System.IO.StreamReader reader, string listasSeleccionadas);
        
        /// <summary>
        /// Takes the same inputs as CargarListasDePrecioCambioPrecio but returns a
        /// ListaCambioDePrecio.
        /// </summary>
        ListaCambioDePrecio CargarListasDeArticulosEnCambioPrecio(System.IO.StreamReader reader, string listasSeleccionadas);
        void InsertarArticulosNoEncontrados(string ArtNoEncontrados);
        /// <summary>
        /// Removes one article from a single list by id. The next member removes it from the lists
        /// named in listasSeleccionadas.
        /// </summary>
        void EliminarDetalleMantenimientoListaPrecioSL(long idArticulo, int idListaDePrecio);
        void EliminarDetalleCambioDePrecioSL(long idArticulo, string listasSeleccionadas);

        /// <summary>
        /// Takes the tax rate as a decimal and moneda with no default.
        /// </summary>
        List<MantenimientoDetalleDeListaDePrecio> BuscarListasPrecioPorArticulo(long idArticulo, decimal tasaImpuesto, string moneda);
        void EliminarlosDetallesMantenimientoListaPrecioSL(string ids, int idListaDePrecio);
        /// <summary>
        /// PrecioPorUtilidad defaults to false. Without it, the call takes the same arguments as
        /// BuscarListaPrecioPorIdArticulo.
        /// </summary>
        IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticuloPorUtilidad(long idArticulo, string ImpuestoArt, string moneda = "",bool PrecioPorUtilidad = false);

        ListarptClaseListaDePrecio ObtenerListasDePreciosNetos(string where, string orderby);

        /// <summary>
        /// Takes already-parsed CambioPrecioExcel rows instead of a reader, plus the selected lists
        /// as one string.
        /// </summary>
        string CargarListasDePrecioCambioPrecioExcel(List<CambioPrecioExcel> lie, string listasSeleccionadas);
        /// <summary>
        /// Takes the change details, the lists, the selected lists as a string and idListaCopia.
        /// </summary>
        void GuardarCambioDePrecio(IList<CambioDePrecio> detalles, IList<ListaDePrecio> listas, string listasSeleccionadas, int idListaCopia);
        /// <summary>
        /// Takes costoRep and precioLista as decimals for one list and one long article id.
        /// </summary>
        void CambioPrecioListaDirectoEnCompra(decimal costoRep, decimal precioLista, int idListaPrecio, long idArticulo);
    }
}
