using System;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The article search of the capture grids (movements, counts, purchases, production...), the mobile article save, the
    /// new articles' predefined values, the maximums and minimums.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// The article of the key in the company and branch (their catalogue's; with esParaVehiculo, the vehicles'
        /// company and branch that tblSucursales names), as the grids read it; an empty answer when there is none.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorEmpresaSucursalSL(string clave, int empresa, int sucursal, int idCliente = 0, bool esTraspaso = false, bool esParaVehiculo = false)
        {
            try
            {
                var ctx = ContextRegistry.GetContext();
                if (esParaVehiculo)
                {
                    Sucursal vehiculos = ((IServiciosSucursal)ctx.GetObject("ServiciosSucursal")).ObtenerSucursalCatalogos(sucursal);
                    if (vehiculos.EmpresaVehiculo != null)
                    {
                        empresa = vehiculos.EmpresaVehiculo.Id;
                        sucursal = vehiculos.SucursalVehiculo.Id;
                    }
                }
                ArticuloServicio articulo = ((IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio")).BuscarArticuloPorEmpresaSucursal(clave, empresa, sucursal);
                if (articulo == null)
                {
                    return new JsonDataResult("");
                }
                // The grids read its dates (InformacionGenerica.Baja) directly; NHibernate leaves the component null
                // when all its columns are.
                articulo.InformacionGenerica = articulo.InformacionGenerica ?? new InformacionGenerica();
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(articulo, string.Empty));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message + "'");
            }
        }

        /// <summary>
        /// Saves the article as the mobile capture gives it (new when idArticulo is 0, with the branch's article presets;
        /// else its names, codes and location), and answers the company|branch whose catalogue the branch uses (0|0 for
        /// its own), as Configuracion/VerificarComparteCatalogos does.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarArtMovil(int idArticulo, int idEmpresa, int idSucursal, string clave, string nombre, string nombreCorto, string codigosExtras,
            string codigoEspecialProveedor, string localizacion, int idUsuario)
        {
            try
            {
                var ctx = ContextRegistry.GetContext();
                IServiciosArticuloServicio servicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                servicio.Save(servicio.ObtenerArticuloMovil(idArticulo, idEmpresa, idSucursal, clave, nombre, nombreCorto, codigosExtras, codigoEspecialProveedor, localizacion, idUsuario));
                Sucursal catalogo = ((IServiciosSucursal)ctx.GetObject("ServiciosSucursal")).ObtenerSucursalCatalogos(idSucursal);
                bool comparte = catalogo.CodigoCatalogoEmpresa != null && catalogo.CodigoCatalogoSucursal != null;
                return new JsonDataResult(comparte ? catalogo.CodigoCatalogoEmpresa.Id + "|" + catalogo.CodigoCatalogoSucursal.Id : "0|0");
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message + "'");
            }
        }

        /// <summary>The new articles' predefined values of the company and branch (kind idTipo, 1 by default); empty when
        /// there are none yet.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesPredefinidoArticulo(int idEmpresa, int idSucursal, int idTipo = 1)
        {
            var servicio = (IServiciosPredefinidoArticulo)ContextRegistry.GetContext().GetObject("ServiciosPredefinidoArticulo");
            PredefinidoArticulo predefinido = servicio.ObtenerPredefinidos(idEmpresa, idSucursal, idTipo);
            return new JsonDataResult(predefinido == null ? "" : JsonManager.ConvertObjectToJSON(predefinido, string.Empty));
        }

        /// <summary>Saves the new articles' predefined values of the company and branch (015 PopupPredefinidoArticulo; id 0
        /// for the first time) and answers them.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionesPredefinidoArticulo(int id, int idEmpresa, int idSucursal, int IdClase, int IdTipo, int IdCategoria, int IdNivel,
            int IdCuentaInventario, int IdMoneda, int IdUnidadMedidaUno, bool PermitirSalidasSinExistencia, int IdUnidadMedidaCompra, int IdImpuesto,
            int IdClaveProductoServicioSAT, bool ManejaCentrodeCostosCompras, int IdTipoPredefinidoArticulo, string margenUtilidad)
        {
            var servicio = (IServiciosPredefinidoArticulo)ContextRegistry.GetContext().GetObject("ServiciosPredefinidoArticulo");
            PredefinidoArticulo predefinido = id == 0 ? new PredefinidoArticulo() : servicio.FindById(id);
            predefinido.IdEmpresa = idEmpresa;
            predefinido.IdSucursal = idSucursal;
            predefinido.IdClase = IdClase;
            predefinido.IdTipo = IdTipo;
            predefinido.IdCategoria = IdCategoria;
            predefinido.IdNivel = IdNivel;
            predefinido.IdCuentaInventario = IdCuentaInventario;
            predefinido.IdMoneda = IdMoneda;
            predefinido.IdUnidadMedidaUno = IdUnidadMedidaUno;
            predefinido.PermitirSalidasSinExistencia = PermitirSalidasSinExistencia;
            predefinido.IdUnidadMedidaCompra = IdUnidadMedidaCompra;
            predefinido.IdImpuesto = IdImpuesto;
            predefinido.IdClaveProductoServicioSAT = IdClaveProductoServicioSAT;
            predefinido.ManejaCentrodeCostosCompras = ManejaCentrodeCostosCompras;
            predefinido.IdTipoPredefinidoArticulo = IdTipoPredefinidoArticulo;
            predefinido.MargenUtilidad = decimal.Parse(margenUtilidad, System.Globalization.CultureInfo.CurrentCulture);
            predefinido = id == 0 ? servicio.Save(predefinido) : servicio.Update(predefinido);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(predefinido, string.Empty));
        }

        /// <summary>
        /// Sets, for the articles of the line idLinea in the company and branch, the maximum and minimum as those times
        /// their reorder point, and the days over the reorder point for the suggested purchases (an empty or zero value
        /// changes nothing); answers how many changed.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarMaximosyMinimosporLinea(int idEmpresa, int idSucursal, int idLinea, string maximo, string minimo, string diasSobrePtoReO)
        {
            Func<string, decimal> numero = texto => string.IsNullOrEmpty(texto) ? 0 : decimal.Parse(texto, System.Globalization.CultureInfo.CurrentCulture);
            var servicio = (IServiciosArticuloServicio)ContextRegistry.GetContext().GetObject("ServiciosArticuloServicio");
            return new JsonDataResult(servicio.GrabarMaximosyMinimosporLinea(idEmpresa, idSucursal, idLinea, numero(maximo), numero(minimo), numero(diasSobrePtoReO)));
        }

        /// <summary>
        /// Sets, for the articles of the line idLinea, the discount given beforehand (tipo 1) or the maximum discount
        /// percentage allowed (tipo 2) to Descuento, the box's text ("1,250.00"); answers how many changed.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarDescuentePreviamenteAsignadoporLinea(int idLinea, string Descuento, int tipo)
        {
            var servicio = (IServiciosArticuloServicio)ContextRegistry.GetContext().GetObject("ServiciosArticuloServicio");
            decimal descuento = string.IsNullOrEmpty(Descuento) ? 0 : decimal.Parse(Descuento, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture);
            return new JsonDataResult(servicio.GrabarDescuentoPreviamenteAsignadoporLinea(idLinea, descuento, tipo));
        }

        /// <summary>The sales classifications of the article in the company's branch (every branch when idSucursal is 0).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerParametrosClasificaciondeVentasPorArticuloSucursal(int idEmpresa, int idSucursal, int idArticulo)
        {
            var servicio = (IServiciosClasificacionProductosSucursal)ContextRegistry.GetContext().GetObject("ServiciosClasificacionProductosSucursal");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerParametrosClasificacionPorArticuloSucursal(idEmpresa, idSucursal, idArticulo)));
        }

        /// <summary>Saves the article's sales classifications by branch (the grid's rows, JSON in lista): a new row (Id 0)
        /// is added, the others updated; answers the rows saved.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosClasificaciondeVentasPorArticuloSucursal(string lista)
        {
            var servicio = (IServiciosClasificacionProductosSucursal)ContextRegistry.GetContext().GetObject("ServiciosClasificacionProductosSucursal");
            var filas = (System.Collections.Generic.List<ClasificacionProductosSucursal>)JsonManager.ConvertJsonToObject(typeof(System.Collections.Generic.List<ClasificacionProductosSucursal>), lista);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(filas.ConvertAll(fila => fila.Id == 0 ? servicio.Save(fila) : servicio.Update(fila))));
        }

        /// <summary>The article's code for the customer: "true|id|code|article|customer|company|branch", or "false" when it has none
        /// (the popup then makes a new one).</summary>
        [SessionPerRequestFilter]
        public ActionResult buscarArticuloClienteSL(int idcliente, int idArticulo)
        {
            var servicio = (IServiciosArticuloCliente)ContextRegistry.GetContext().GetObject("ServiciosArticuloCliente");
            var codigo = servicio.ObtenerArticuloCliente(idcliente, idArticulo).FirstOrDefault();
            return CodigoDeArticulo(codigo == null ? null : new object[] { codigo.Id, codigo.Clave, codigo.Articulo.Id, codigo.Cliente.Id }, codigo?.Empresa, codigo?.Sucursal);
        }

        /// <summary>The article's code for the supplier: "true|id|code|article|supplier|company|branch", or "false" when it has
        /// none (the popup then makes a new one).</summary>
        [SessionPerRequestFilter]
        public ActionResult buscarArticuloProveedorSL(int idProveedor, int idArticulo)
        {
            var servicio = (IServiciosArticuloProveedor)ContextRegistry.GetContext().GetObject("ServiciosArticuloProveedor");
            var codigo = servicio.ObtenerArticuloProveedor(idProveedor, idArticulo).FirstOrDefault();
            return CodigoDeArticulo(codigo == null ? null : new object[] { codigo.Id, codigo.Clave, codigo.Articulo.Id, codigo.Proveedor.Id }, codigo?.Empresa, codigo?.Sucursal);
        }

        /// <summary>The entity as JSON, "" when there is none (the popups then keep their defaults).</summary>
        static ActionResult JsonOVacio(object entidad)
        {
            return new JsonDataResult(entidad == null ? "" : JsonManager.ConvertObjectToJSON(entidad));
        }

        /// <summary>"true|" + the code's values, its company and branch (0 when none); "false" when there is no code.</summary>
        static ActionResult CodigoDeArticulo(object[] valores, EmpresaDTO empresa, SucursalDTO sucursal)
        {
            return new JsonDataResult(valores == null ? "false" : "true|" + string.Join("|", valores) + "|" + (empresa == null ? 0 : empresa.Id) + "|" + (sucursal == null ? 0 : sucursal.Id));
        }

        /// <summary>The mail settings of the shortage notices (015 PopupConfigCorreoArticulosFaltantes), "" when none is saved.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionNotificaciones()
        {
            var servicio = (IServiciosConfiguracionNotificacionInventario)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionNotificacionInventario");
            return JsonOVacio(servicio.FindAll().FirstOrDefault());
        }

        /// <summary>Saves the mail settings of the shortage notices over the saved ones (user and password as sent, Base64).</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionNotificaciones(string servidorSMTP, string puertoSMTP, bool utilizaSSL, string usuario, string contrasena, string correo, string correoaEnviar)
        {
            var servicio = (IServiciosConfiguracionNotificacionInventario)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionNotificacionInventario");
            var configuracion = servicio.FindAll().FirstOrDefault() ?? new ConfiguracionNotificacionInventario();
            configuracion.ServidorSMTP = servidorSMTP;
            configuracion.PuertoSMTP = string.IsNullOrEmpty(puertoSMTP) ? 0 : int.Parse(puertoSMTP);
            configuracion.UtilizaSSL = utilizaSSL;
            configuracion.Usuario = usuario;
            configuracion.Contrasena = contrasena;
            configuracion.Correo = correo;
            configuracion.CorreosAEnviar = correoaEnviar;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracion.Id == 0 ? servicio.Save(configuracion) : servicio.Update(configuracion)));
        }

        /// <summary>The article's series for production in the branch (015 PopupConfigurarSeriesparaProduccion), "" when it has none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionSeriesdeArticulosParaProduccion(int idEmpresa, int idSucursal, long idArticulo)
        {
            var servicio = (IServiciosSeriesParaProducciondeArticulos)ContextRegistry.GetContext().GetObject("ServiciosSeriesParaProducciondeArticulos");
            var configuracion = servicio.ObtenerConfiguracionSeriesdeArticulosParaProduccion(idEmpresa, idSucursal, idArticulo);
            return JsonOVacio(configuracion);
        }

        /// <summary>Saves the article's series for production (JSON in ConfiguracionSeries): new with Id 0, else updated.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionSeriesdeArticulosParaProduccion(string ConfiguracionSeries)
        {
            var servicio = (IServiciosSeriesParaProducciondeArticulos)ContextRegistry.GetContext().GetObject("ServiciosSeriesParaProducciondeArticulos");
            var configuracion = (SeriesParaProducciondeArticulos)JsonManager.ConvertJsonToObject(typeof(SeriesParaProducciondeArticulos), ConfiguracionSeries);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(configuracion.Id == 0 ? servicio.Save(configuracion) : servicio.Update(configuracion)));
        }

        /// <summary>The programmed kardex regeneration (015 PopupConfiguraciondeRegeneraciondeKardexProgramada), "" when none is saved.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionProgramaciondeRegeneraciondeKardex()
        {
            var servicio = (IServiciosConfiguracionRegeneraciondeKardexProgramada)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionRegeneraciondeKardexProgramada");
            return JsonOVacio(servicio.FindAll().FirstOrDefault());
        }

        /// <summary>Saves the programmed kardex regeneration (Base64 JSON in configuracion, with no id) in place of the saved one.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfiguracionRegeneraciondeKardexProgramada(string configuracion)
        {
            var servicio = (IServiciosConfiguracionRegeneraciondeKardexProgramada)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionRegeneraciondeKardexProgramada");
            var nueva = (ConfiguracionRegeneraciondeKardexProgramada)JsonManager.ConvertJsonToObject(typeof(ConfiguracionRegeneraciondeKardexProgramada), EncryptionHelper.Base64Decode(configuracion));
            foreach (var anterior in servicio.FindAll()) servicio.Delete(anterior);
            nueva.Id = 0;
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.Save(nueva)));
        }

        /// <summary>The maximum, minimum and reorder point of the article in the company (and branch, unless 0).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerParametrosMAXMINPRoPorArticuloSucursal(int idEmpresa, int idSucursal, int idArticulo)
        {
            var servicio = (IServiciosArticulosMaxMinReOPeriodo)ContextRegistry.GetContext().GetObject("ServiciosArticulosMaxMinReOPeriodo");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerParametrosMAXMINPRoPorArticuloSucursal(idEmpresa, idSucursal, idArticulo), string.Empty));
        }
    }
}
