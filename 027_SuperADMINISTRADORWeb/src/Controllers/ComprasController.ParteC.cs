using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// #27 (p27): the purchase labels' formats and print, the stock by branch of a purchase's articles, an article's base
    /// cost for a purchase line and the print of a cash close's credit invoices.
    /// </summary>
    public partial class ComprasController
    {
        /// <summary>
        /// The purchase label formats (015 Compras/PopupImpresionEtiquetasCompra's combo): a JSON list of {Id, Clave, Nombre,
        /// ClaveNombre}, one a format (.rpx) of the labels' folder, numbered from 1.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresionSL()
        {
            IList<string> formatos = ServiciosCompra().ObtenerFormatoImpresion();
            var lista = formatos.Select((f, i) => new ConsultaGenerica { Id = i + 1, Clave = (i + 1).ToString(), Nombre = f, ClaveNombre = f }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, string.Empty));
        }

        /// <summary>
        /// Prints the labels of a purchase (compra, the screen's Compra as JSON) with the format nombreFormato: message is the
        /// PDF's path under the application, which the screen opens; on error success:false with the message it shows.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirEtiquetaCompra(string compra, string nombreFormato)
        {
            try
            {
                string ruta = ServiciosCompra().ImprimirEtiquetaCompra((Compra)JsonManager.ConvertJsonToObject(typeof(Compra), compra), nombreFormato);
                return new JsonDataResult("{success:true, message:'" + ruta + "'}");
            }
            catch (Exception ex)
            {
                return RespuestaError(ex);
            }
        }

        /// <summary>
        /// The stock by branch of a saved purchase's articles in an inventory account (015 Compras/PopupExistenciaComprobante):
        /// a JSON list of ExistenciaGlobal, the branches' names first.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerExistenciasPorComprobante(long idComprobante, int idCuenta, string tipo, int idEmpresa)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCompra().ObtenerExistenciasPorComprobante(idComprobante, idCuenta, tipo, idEmpresa), string.Empty));
        }

        /// <summary>
        /// An article's base cost, sale price and taxes for a purchase line (015 Compras/EmitirComprobantesCompras, '+' sent as
        /// "_mas_" and '&amp;' as "_ampersam_" in its key; fecha dd/MM/yyyy): a JSON list of one ArticuloCostoBase, empty when
        /// the key is no article.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCostoBaseSL(int empresa, int sucursal, string claveArticulo, int idProveedor, string fecha, decimal cantidad, bool costosEntreSucursales = false, int tipodetipoComprobante = 0)
        {
            string clave = (claveArticulo ?? "").Replace("_mas_", "+").Replace("_ampersam_", "&");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCompra().ObtenerCostoBase(empresa, sucursal, clave, fecha, cantidad, costosEntreSucursales), string.Empty));
        }

        /// <summary>
        /// The credit invoices of a saved cash close (015 Ventas/CorteCajaFacturasCredito's print), with the close's branch,
        /// date, deposit bank and account, for Reportes/Visualizador (rptCorteCajaFacturasCredito).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaFacturasCredito(long idCorte)
        {
            CorteCajaGeneral corte = ((IServiciosCorteCajaGeneral)ContextRegistry.GetContext().GetObject("ServiciosCorteCajaGeneral")).FindById(idCorte);
            var renglones = (corte.FacturasCredito ?? new List<CorteCajaFacturasCreditos>()).Select(f => new rptCorteCajaFacturasCreditosEnt
            {
                Id = f.Id, Factura = f.Factura, EfectivoCheque = f.EfectivoCheque, Tarjeta = f.Tarjeta, Transferencia = f.Transferencia,
                Sucursal = corte.Sucursal == null ? "" : corte.Sucursal.Nombre, Fecha = corte.Fecha.ToString("dd/MM/yyyy"),
                Banco = corte.CuentaDeposito == null ? "" : corte.CuentaDeposito.NombreBanco, CuentaBanco = corte.CuentaDeposito == null ? "" : corte.CuentaDeposito.NumeroCuenta,
                UsuarioElabora = corte.Cajero == null ? "" : corte.Cajero.Nombre
            }).ToList();
            return new VentasController { ControllerContext = ControllerContext }.ImprimirDetalleCorte(corte, "FACTURAS DE CRÉDITO", "CorteCajaFacturasCredito", renglones);
        }
    }
}
