using System;
using System.Collections.Generic;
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
    /// The daily express audits of an inventory account (015 AuditoriaExpressInventarioFisico): the day's audit, its save,
    /// whether the day's audit is complete (015 CorteCajaGeneral, before the day's closing).
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>The audit of the day fechaProceso (yyyyMMdd), or a new one of articles sold lately; an empty one (Id 0)
        /// when none is saved and nothing was sold.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCapturaDiariaAuditoriaExpress(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            try
            {
                var servicio = (IServiciosAuditoriasExpressInventarioFisico)ContextRegistry.GetContext().GetObject("ServiciosAuditoriasExpressInventarioFisico");
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerCapturaDiariaAuditoriaExpress(idEmpresa, idSucursal, idCuentaInventario, fechaProceso), ""));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, "Error: " + ex.Message, string.Empty));
            }
        }

        /// <summary>Saves the audit the screen sends (Base64 JSON with its lines); answers it saved, or a message with
        /// "Error" that the screen shows.</summary>
        [SessionPerRequestFilter]
        public ActionResult SaveAuditoriasExpressInventarioFisicoSL(string auditoria)
        {
            try
            {
                var servicio = (IServiciosAuditoriasExpressInventarioFisico)ContextRegistry.GetContext().GetObject("ServiciosAuditoriasExpressInventarioFisico");
                var entidad = (AuditoriasExpressInventarioFisico)JsonManager.ConvertJsonToObject(typeof(AuditoriasExpressInventarioFisico), EncryptionHelper.Base64Decode(auditoria));
                if (!(entidad.Hora.Year > 1900)) { entidad.Hora = DateTime.Now; }
                foreach (AuditoriasExpressInventarioFisicoDetalle detalle in entidad.AuditoriasExpressInventarioFisicoDetalle)
                {
                    detalle.AuditoriasExpressInventarioFisico = entidad;
                    if (detalle.CuentaInventario == null) { detalle.CuentaInventario = entidad.CuentaInventario; }
                    if (!(detalle.Fecha.Year > 1900)) { detalle.Fecha = entidad.Fecha; }
                    if (!(detalle.Hora.Year > 1900)) { detalle.Hora = entidad.Hora; }
                }
                entidad = entidad.Id == 0 ? servicio.Save(entidad) : servicio.Update(entidad);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(entidad, ""));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, "Error: " + ex.Message, string.Empty));
            }
        }

        /// <summary>
        /// The express audits' verifier (015 VerificadordeAuditoriasExpressdeInventarioFisico): parametrosSL is its values
        /// joined by '|': title, from and to (yyyyMMdd), the companies, branches, categories, users, accounts and articles
        /// filters (keys), ..., the range text. The lines of the audits of those days, of the companies, branches and accounts
        /// given, are kept for Reportes/Visualizador; success:false when there are none.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult GenerarImpresiondeVerificadordeAuditoriasExpress(string parametrosSL)
        {
            var servicio = (IServiciosAuditoriasExpressInventarioFisico)ContextRegistry.GetContext().GetObject("ServiciosAuditoriasExpressInventarioFisico");
            string[] parametros = parametrosSL.Split('|');
            var reporte = new ParametrosReporteDTO
            {
                Titulo = parametros[0],
                TipoReporte = "true",
                Entidad = "AuditoriasExpressReporte",
                Hql = "",
                IsTotalesDetalles = "false",
                NombrePantalla = "",
                NumeroCeros = "",
                Reporte = "VERIFICADOR DE AUDITORIAS EXPRESS DE INVENTARIO FISICO",
                ExtraParams = "",
                Rango = parametros.Length > 11 ? parametros[11] : ""
            };
            List<AuditoriasExpressReporte> lineas = servicio.ObtenerListaDiariadeCapturasAuditoriaExpress(parametros[3], parametros[4], parametros[7], parametros[1], parametros[2]);
            Session["ImpresionParametros"] = reporte;
            Session["ImpresionListObject"] = lineas;
            return new JsonDataResult(lineas.Count > 0 ? "{success:true}" : "{success:false}");
        }

        /// <summary>"true" when the day's (yyyyMMdd) express audit of the company and branch (0: any) is complete.</summary>
        [SessionPerRequestFilter]
        public ActionResult ExisteAuditoriasCertificacion(int idEmpresa, int idSucursal, int idCuentaInventario, string fechaProceso)
        {
            var servicio = (IServiciosAuditoriasExpressInventarioFisico)ContextRegistry.GetContext().GetObject("ServiciosAuditoriasExpressInventarioFisico");
            return new JsonDataResult(servicio.ExisteCapturaAuditoriaExpress(idEmpresa, idSucursal, idCuentaInventario, fechaProceso) ? "true" : "false");
        }
    }
}
