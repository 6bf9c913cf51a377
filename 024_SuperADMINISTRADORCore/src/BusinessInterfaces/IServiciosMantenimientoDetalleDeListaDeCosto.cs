/*
 * Extends the generic int-keyed MantenimientoDetalleDeListaDeCosto service with saving, reporting,
 * searching, loading and deleting of cost list details per supplier, plus price lookups. Many
 * members have the same names and signatures as in IServiciosMantenimientoDetalleDeListaDePrecio,
 * such as obtenerPreciodeLista, obtenerPreciodeMinimo, obtenerPreciodeListayFecha and the
 * StreamReader loaders. A change to one of these signatures leaves the two interfaces out of step
 * unless both are edited.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces{
	
	public interface IServiciosMantenimientoDetalleDeListaDeCosto : IGenericServices<MantenimientoDetalleDeListaDeCosto, int>
    {
        /// <summary>
        /// Takes the supplier id, the list clave and the details. esCopia is the only flag.
        /// </summary>
        void GuardarListaDeCosto(int idProveedor, int claveListaCosto, IList<MantenimientoDetalleDeListaDeCosto> detalles, bool esCopia);
        /// <summary>
        /// Filters, ordering, account claves and mostrarIva all arrive as strings.
        /// </summary>
        ListarptListaDeCostoProveedor ObtenerListasDeCostosPorProveedor(string where, string orderby, string clavesCuenta, string mostrarIva);
        /// <summary>
        /// Like the report above, it takes list claves as one string instead of mostrarIva.
        /// </summary>
        ListarptClaseListaDePrecio ObtenerListasDeArticulosSinLP(string where, string orderby, string clavesCuenta, string clavesListas);
        IList<MantenimientoDetalleDeListaDeCosto> BuscarDetalleEnListaCosto(int idProveedor, int idListaPrecio, string where);
        /// <summary>
        /// Removes one article from a supplier's list and returns nothing.
        /// </summary>
        void EliminarDetalleMantenimientoListaCostoSL(long idArticulo, int idProveedor, int claveListaDeCosto);
        ListarptHistoricoCostosEnt obtenerHistoricoCostos(long idArticulo, int idProveedor, int claveListaDeCosto);
        /// <summary>
        /// The date range is given as strings. l1 to l5 default to empty strings.
        /// </summary>
        ListarptVerificadorModificacionesCostoEnt ObtenerModificacionesDeCosto(string fInicio, string fFin, string where, string orderby, string l1 = "", string l2 = "", 
                                                                                string l3 = "", string l4 = "", string l5 = "");
        /// <summary>
        /// Returns an int for a supplier, list clave and long article id.
        /// </summary>
        int BuscarArticuloEnListaCosto(int idProveedor, int claveListaCosto, long ArticuloId);
        IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticulo(long idArticulo, string ImpuestoArt, string moneda = "");
        IList<CompraProveedor> BuscarComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion);
        /// <summary>
        /// Only company, branch, client and article are required. The five flags default to false
        /// and idCuentaVenta to 0. obtenerPreciodeMinimo below takes the same list.
        /// </summary>
        decimal obtenerPreciodeLista(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false, bool noAplicarPoticasMayVol = false,
            bool MayVol= false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false);
        decimal obtenerPreciodeMinimo(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool SegundaListaCliente = false, bool noAplicarPoticasMayVol = false,
            bool MayVol = false, int idCuentaVenta = 0, bool usarCostoListaParaVenta = false);
        /// <summary>
        /// Returns a string rather than a decimal. precioNeto and costo default to false.
        /// </summary>
        string obtenerPreciodeListayFecha(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool costo = false);
        decimal obtenerPreciodeListaPorArticulo(long idArticulo, int idLista);
        MantenimientoDetalleDeListaDePrecio ObtenerMantemientoDetalleListaPrecio(ArticuloDTO Art, int idLista);
        /// <summary>
        /// This loader and the next two read from a StreamReader that the caller supplies. The next
        /// two also take the selected lists as one string.
        /// </summary>
        string CargarListasDePrecio(System.IO.StreamReader reader);
        string CargarListasDePrecioCambioPrecio(System.IO.StreamReader reader, string listasSeleccionadas);
        /// <summary>
        /// Takes the same inputs as CargarListasDePrecioCambioPrecio but returns a
        /// ListaCambioDePrecio.
        /// </summary>
        ListaCambioDePrecio CargarListasDeArticulosEnCambioPrecio(System.IO.StreamReader reader, string listasSeleccionadas);
        void InsertarArticulosNoEncontrados(string ArtNoEncontrados);
        void EliminarDetalleCambioDePrecioSL(long idArticulo, string listasSeleccionadas);
        void EliminarlosDetallesMantenimientoListaPrecioSL(string ids, int idListaDePrecio);
        IList<MantenimientoDetalleDeListaDePrecio> BuscarListaPrecioPorIdArticuloPorUtilidad(long idArticulo, string ImpuestoArt, string moneda = "", bool PrecioPorUtilidad = false);
        ListarptClaseListaDePrecio ObtenerListasDePreciosNetos(string where, string orderby);
        /// <summary>
        /// Takes already-parsed CambioCostoExcel rows instead of a reader, and returns a string.
        /// </summary>
        string CargarListasDeCostoCambioCostoExcel(List<CambioCostoExcel> lie);
        /// <summary>
        /// Returns an int, unlike the void single-article delete
        /// EliminarDetalleMantenimientoListaCostoSL.
        /// </summary>
        int EliminarDetallesListaCostoProveedor(int idEmpresa, int idSucursal, int claveProveedor, int claveListaDeCosto);
        /// <summary>
        /// ids arrive as one string, and the result is an int.
        /// </summary>
        int EliminarlosDetallesMantenimientoListaCostoSL(string ids, int claveListaDeCosto);
    }
}
