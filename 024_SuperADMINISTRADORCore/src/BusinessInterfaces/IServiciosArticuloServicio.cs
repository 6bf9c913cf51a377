/*
 * Declares the service contract for ArticuloServicio, extending the generic services keyed by
 * Int64. It adds article lookups, price, cost, tax and stock queries, key generation, kit and
 * mobile views, and bulk updates by line. Most queries take either an article id, or an empresa
 * and sucursal pair plus a clave. Several take a raw where text instead of typed criteria, so
 * callers build the filter themselves. Every optional parameter defaults to false, zero or empty
 * text.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosArticuloServicio : IGenericServices<ArticuloServicio, Int64>
    {
        ArticuloImpuestoAplicable ObtenerArticuloImpuestoAplicablePorIdArticulo(Int64 idArticulo);
        Linea ObtenerLineaArticuloSQL(Int64 idArticulo);

        /// <summary>
        /// Takes a cantidad with the article id, so the answer can vary with the quantity asked
        /// for.
        /// </summary>
        decimal ObtenerTKL(long idArticulo, decimal cantidad);
        string GrabarMaximosyMinimosporLinea(int idEmpresa, int idSucursal, int idLinea, decimal maximo, decimal minimo, decimal diasSobrePtoReO);
        /// <summary>
        /// This member and the two below it receive their filter as one plain string, with no typed
        /// criteria.
        /// </summary>
        List<ArticuloDTO> ObtenerVerificadordeArticulosEspecialCodeBar(string where);
        List<CambioDePrecio> ObtenerListaArticulosPrecios(string where, ListaDeListaDePrecio lp, string listasSeleccionadas);
        List<ProductoKITVerificador> ObtenerVerificadordeProductosKIT(string where);
        /// <summary>The articles with their SAT product or service key (the print of the articles' SAT keys).</summary>
        List<ArticuloServicio> ObtenerListaArticulosSat(string where);
        string CargarSiguenteClaveNumericadeArticulo(int empresa, int sucursal);
        /// <summary>
        /// claveB defaults to empty text when the caller has no base key.
        /// </summary>
        string ObtenerSiguienteClaveArticuloenBaseaClaveBase(string claveB = "");
        /// <summary>
        /// Takes every filter as a string, including the ids, plus three bool switches that the
        /// caller must always pass.
        /// </summary>
        List<ProductoAcumulaPuntosCanjearPuntos> ObtenerRelaciondeProductosQueAcumulanCanjeablesPorPuntos(string pEmpresa, string pSucursal, string pLineas, string pArticulo, String pCategoriaArticulos, string pListaEspecialArticulos, bool pUsaFiltrosLineas, bool pEsAcumulaPuntos, bool pEsCanjeblesporPuntos);
        string GrabarDescuentoPreviamenteAsignadoporLinea(int idLinea, decimal descuento, int tipo);
        string ObtenerUltimaClaveNumero(int empresa, int sucursal);
        /// <summary>
        /// Receives all its input packed into the single parametrosSL string.
        /// </summary>
        string RegistrarModificarArticulosAcumulanPuntosyCanjeables(String parametrosSL);
        decimal ObtenerPrecioEspecial(string codigoBarra, decimal cantidad, int idCliente);
        /// <summary>
        /// The article ids arrive together in one string, not as a list.
        /// </summary>
        IList<ArticuloServicio> ObtenerArticulosParaMovimientoInventario(string ids);
        decimal ObtenerCostoPorArticulo(int idEmpresa, int idSucursal, long idArticulo, int idProveedor);

        List<ArticuloServicioMovil> ObtenerListadeArticulosMovil(string buscar);
        /// <summary>
        /// A shorter counterpart of the desktop ObtenerArticulo below, built from the basic fields
        /// plus the user id.
        /// </summary>
        ArticuloServicio ObtenerArticuloMovil(int idArticulo, int idEmpresa, int idSucursal, string clave, string nombre, string nombreCorto, string codigosExtras, string codigoEspecialProveedor, string localizacion, int idUsuario);
        /// <summary>
        /// Mobile counterpart of BuscarArticuloPorEmpresaSucursal that returns
        /// ArticuloServicioMovil. It has the same two flags, both defaulting to false, but no
        /// categoriasPermiso.
        /// </summary>
        ArticuloServicioMovil BuscarArticuloPorEmpresaSucursalMovil(string clave, int empresa, int sucursal, bool esCompleto = false, bool esUltimoRegistro = false);
        Int32 ObtenerImpuestoLista(Int64 idArticulo);
        /// <summary>
        /// Returns an untyped Object array, so callers read its entries by position and cast them.
        /// </summary>
        Object[] ObtenerArticuloAnticipo(Int64 idArticulo);
        /// <summary>
        /// This overload lists the whole history for an article; the overload further down answers
        /// one entry for a document date.
        /// </summary>
        IList<ArticuloHistoricoPrecioVenta> ObtenerHistoricoPrecioVenta(Int64 idArticulo);

        /// <summary>
        /// Resolves the numeric id from empresa, sucursal and clave, for callers that hold only the
        /// key.
        /// </summary>
        Int64 ObtenerIdArticulo(int emp, int suc, string clave);

        ArticuloServicio ObtenerArticuloParaMovimientoInventario(Int64 id);
        ClaseArticulo ObtenerClaseArticulo(int empresa, int sucursal, string claveArticulo);
        ArticuloServicio BuscarArticuloRepetido(String nombre, Int32 idEmpresa, Int32 idSucursal);
        List<ArticuloServicio> ObtenerArticulosPorIdSucursal(int idSucursal);
        /// <summary>
        /// Takes every field of an article as a separate argument and returns an ArticuloServicio,
        /// with nullable ints for the optional settings. Many neighbouring arguments share the
        /// types Int32, Boolean or String, so a swapped pair still compiles; the argument order
        /// must match exactly.
        /// </summary>
        ArticuloServicio ObtenerArticulo(Int32 id, Int32 empresa, Int32 sucursal, String clave, String nombre, String nombreCorto, Boolean manejoDescripcionAdicional, Boolean manejoSerie, Boolean manejoCostoIdentificado, Boolean manejoInfoAduanera, String cuentaPredial, Boolean manejoColor, Boolean manejoTalla, String codigosExtras, Array historicosPrecios, Array historicosOfertas, Int32 clase, Int32 tipo, Nullable<Int32> categoria, Int32 linea, Int32 cuentaSAInventario, String localizacion, Int32 monedaDelPrecio, Int32 unidadMedidaUno, Int32 numeroDecimalesUno, Nullable<Int32> unidadMedidaDos, Nullable<Int32> numeroDecimalesDos, Nullable<Int32> proveedor, String codigoEspecial, Nullable<Int32> maximo, Nullable<Int32> minimo, Nullable<Int32> reOrden, Nullable<Int32> cantidadComprar, Nullable<Int32> diasFrecuenciaCompra, Nullable<Int32> diasSurtidoProveedor, Nullable<Int32> UnidadMedidaCompra, Nullable<Int32> NumeroDecimalesCompra, Nullable<Decimal> UnidadVentaCompra, Boolean SaleCompraSugerida, Decimal costo, Decimal existencia, Array presupuestos, String[] valoresEspeciales, String fechaBaja, String comentarios, int idUsuario, Boolean noImprimirEnFactura);
        Linea ObtenerLineaArticulo(Int64 idArticulo);
        /// <summary>
        /// Returns a plain Array, so callers must know the layout of its elements.
        /// </summary>
        Array ObtenerInfoArticuloDocumentoRenglon(Int64 id);
        Boolean verificarCodigoPorEmpresaSucursal(Int64 idArticulo, String codigo, Int32 empresa, Int32 sucursal);
        String ObtenerClaveSiguiente(String[] entidades);
        /// <summary>
        /// Unlike ObtenerArticuloImpuestoAplicablePorIdArticulo, this takes the document date. The
        /// discount, history and base price members below it do the same, so their answers are tied
        /// to that date.
        /// </summary>
        ArticuloImpuestoAplicable ObtenerArticuloImpuestoAplicable(Int64 idArticulo, DateTime fechaDocumento);
        PorcentajeDescuento ObtenerDescuentoListaPrecio(Int64 idArticulo, Int32 idCliente, DateTime fechaDocumento);
        ArticuloHistoricoPrecioVenta ObtenerHistoricoPrecioVenta(Int64 idArticulo, DateTime fechaDocumento);
        /// <summary>
        /// cantidad defaults to 0 when the caller has no quantity to pass.
        /// </summary>
        decimal ObtenerPrecioBase(Int64 idArticulo, DateTime fechaDocumento, decimal cantidad = 0);
        /// <summary>
        /// Two overloads: one searches by clave within an empresa and sucursal, the other by
        /// article id alone. Both flags default to false, and categoriasPermiso exists only on this
        /// one, where it defaults to empty text.
        /// </summary>
        ArticuloServicio BuscarArticuloPorEmpresaSucursal(string clave, int empresa, int sucursal, bool esCompleto = false, bool esUltimoRegistro = false, string categoriasPermiso = "");
        ArticuloServicio BuscarArticuloPorEmpresaSucursal(long idArticulo, bool esCompleto = false, bool esUltimoRegistro = false);
        ArticuloServicio FindByProperties(String[] parameters, Object[] values);
        int TotalArticulosSucursal(int idEmpresa, int idSucursal);
        void EliminarArticuloClienteRelacionado(int idArticulo);
        enumTipoCosteoArticulo ObtenerCosteoArticulo(Int64 idArticulo);
        /// <summary>
        /// Overloaded: this one searches by clave alone, and the next one narrows the search to an
        /// empresa and sucursal.
        /// </summary>
        ArticuloServicio ObtenerArticuloServicioPorClave(string clave);
        ArticuloServicio ObtenerArticuloServicioPorClave(Int32 idEmpresa, Int32 idSucursal, string clave);
        /// <summary>
        /// consultarCantidadProceso defaults to false and fechaCaptura to empty text.
        /// </summary>
        decimal ObtenerExistenciaArticulo(Int32 idEmpresa, Int32 idSucursal, Int32 idCuentaInventario, Int64 idArticulo, bool consultarCantidadProceso = false, string fechaCaptura = "");
        /// <summary>
        /// Answers a list of AlmacenExistencia entries. consultarCantidadProceso has no default
        /// here, unlike in ObtenerExistenciaArticulo, while salirSinExistencia defaults to false.
        /// </summary>
        List<AlmacenExistencia> ObtenerExistenciaAlmacen(Int32 idEmpresa, Int32 idSucursal, Int64 idArticulo, bool consultarCantidadProceso, bool salirSinExistencia = false);
        List<ArticuloKIT> ObtenerComponentesKIT(long idArticulo);
        string ObtenerListaArticulosClaveParcial(string claveParcial, int idEmpresa, int idSucursal);
        ArticuloInventarioCompra ObtenerArticuloInventarioCompra(long idArticulo);
        string ObtenerClaveSAT(long idArticulo);
        /// <summary>
        /// Returns a plain object, so callers must cast the result. manejaExistencia defaults to
        /// false and the three id parameters default to 0.
        /// </summary>
        object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where, bool manejaExistencia = false, int idEmpresa = 0, int idSucursal = 0, int idCuentaInv = 0);
    }
}
