using System;
using System.Web.Mvc;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The sales documents monitor (principal's tab and ctrlMonitorPOSF): the documents of a period, company and branch as
    /// the list the grid binds (ListaVentasMonitordeDocumentosEnProceso); an empty answer on failure, which leaves the
    /// grid as it was.
    /// </summary>
    public partial class VentasController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerMonitordeDocumentosdeVenta(string fechaDesde, string fechaHasta, int idEmpresa, int idSucursal, int idUsuarioSesion = 0,
            int filtroDocumento = 1, string filtroSerie = "", int ordenCompra = 0, int remision = 0, int facturas = 0, string zonaCliente = "")
        {
            IServiciosVenta serv = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            try
            {
                var lista = serv.ObtenerMonitordeDocumentosdeVenta(new VentasMonitordeDocumentosEnProcesoUI
                {
                    FechaInicio = fechaDesde,
                    FechaFin = fechaHasta,
                    IdEmpresa = idEmpresa,
                    IdSucursal = idSucursal,
                    Tipo = filtroDocumento,
                    FiltroSerie = filtroSerie,
                    ZonaCliente = zonaCliente
                });
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                LogManager.GetLogger(typeof(VentasController)).Error("ObtenerMonitordeDocumentosdeVenta", exc);
                return new JsonDataResult("");
            }
        }
    }
}
