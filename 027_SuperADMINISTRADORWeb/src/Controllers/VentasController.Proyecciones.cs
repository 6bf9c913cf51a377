using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The sales projections' table (015 TabladeProyeccionesVentas).</summary>
    public partial class VentasController
    {
        /// <summary>
        /// The auxiliary movements (kardex records, as ArticuloCosteo: entries in CantidadCargo, exits in CantidadAbono, the
        /// sales document detail in MovimientoInventarioDetalleAfecta) of an article at a company and branch, given by their
        /// keys, within the dates of the projection idProyeccion, first day included; an unknown projection gives "[]".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAcumuladosSucursalProducto(string claveEmpresa, string claveSucursal, int idProyeccion, string claveArticulo)
        {
            var contexto = ContextRegistry.GetContext();
            var proyeccion = ((IServiciosProyeccionesParaPronosticos)contexto.GetObject("ServiciosProyeccionesParaPronosticos")).FindById(idProyeccion);
            if (proyeccion == null)
                return new JsonDataResult("[]");
            var servicio = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
            // The kardex query starts the day after the date it is given.
            var lista = servicio.ObtenerListaArticuloCosteoPorParametrosSQL(proyeccion.FechaInicial.AddDays(-1).ToString("yyyy-MM-dd"),
                proyeccion.FechaFinal.ToString("yyyy-MM-dd"), claveEmpresa, claveSucursal, "", "", "", "", claveArticulo ?? "", 0, 0);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }
    }
}
