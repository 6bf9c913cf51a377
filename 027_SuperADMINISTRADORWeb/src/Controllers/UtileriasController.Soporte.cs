using System;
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
    /// The technical-support requests of the utilities (015 Utilerias/PopupSolicitarSoporteTecnico, BrindarSoporteTecnico,
    /// PopupSolucionSoporteTecnico, PopupImpresionSoporteTecnico), on ServiciosSoporteTecnico.
    /// </summary>
    public partial class UtileriasController
    {
        private static IServiciosSoporteTecnico ServiciosSoporte
        {
            get { return (IServiciosSoporteTecnico)ContextRegistry.GetContext().GetObject("ServiciosSoporteTecnico"); }
        }

        private static EstadoSoporteTecnico EstadoSoporte(int id)
        {
            return ((IServiciosEstadoSoporteTecnico)ContextRegistry.GetContext().GetObject("ServiciosEstadoSoporteTecnico")).FindById(id);
        }

        /// <summary>
        /// Saves the request the screen sends (jsonSolicitud: SoporteTecnico with its company, branch, user, report and
        /// state) dated now, for the company and branch idEmp/idSuc.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarSolicitudSoporteTecnico(string jsonSolicitud, int idEmp, int idSuc)
        {
            var soporte = (SoporteTecnico)JsonManager.ConvertJsonToObject(typeof(SoporteTecnico), jsonSolicitud);
            soporte.Id = 0;
            soporte.Empresa = new EmpresaDTO { Id = idEmp };
            soporte.Sucursal = new SucursalDTO { Id = idSuc };
            soporte.Estado = EstadoSoporte(soporte.Estado == null || soporte.Estado.Id == 0 ? 1 : soporte.Estado.Id);
            soporte.UsuarioAtiende = null;
            soporte.Fecha = DateTime.Now;
            ServiciosSoporte.Save(soporte);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        /// <summary>
        /// The new requests (state clave 1), of the day fecha (dd/MM/yyyy) or of every day when it is empty:
        /// [SoporteTecnico] ordered by branch, as the screen groups consecutive requests of one branch.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerSoportesNuevos(string fecha)
        {
            DateTime? dia = string.IsNullOrEmpty(fecha) ? (DateTime?)null : DateTime.Parse(fecha);
            var lista = ServiciosSoporte.ObtenerSoportesNuevos(dia).OrderBy(s => s.Sucursal.Nombre).ThenBy(s => s.Fecha).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// The solution of a request: its state and solution, attended by the session's user.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ActualizarSoporte(long idSoporte, int idEstado, string solucion)
        {
            SoporteTecnico soporte = ServiciosSoporte.FindById(idSoporte);
            if (soporte == null)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, "No existe la solicitud de soporte " + idSoporte + ".", ""));
            }
            soporte.Estado = EstadoSoporte(idEstado);
            soporte.Solucion = solucion;
            soporte.UsuarioAtiende = new UsuarioDTO { Id = Convert.ToInt32(sm.idUsuario) };
            ServiciosSoporte.Update(soporte);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }

        private static string Dia(string yyyyMMdd)
        {
            return DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToString("yyyyMMdd");
        }

        /// <summary>
        /// The print of the requests (Reportes/VisualizadorSL, report SoporteTecnico). parametros ('|'-separated, as the
        /// client sends arrays): the filters' HQL condition on SoporteTecnico (may be empty), the first and last day
        /// (yyyyMMdd) and the title.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosSoporteTecnico(string parametros)
        {
            string[] p = (parametros ?? "").Split('|');
            string hql = "select c.Empresa.Clave, c.Empresa.Nombre, c.Sucursal.Clave, c.Sucursal.Nombre, c.Fecha, c.Estado.Nombre, c.Reporte, c.Solucion, "
                + "coalesce((select u.Clave from UsuarioDTO u where u = c.UsuarioAtiende), 0), "
                + "(select u.Nombre from UsuarioDTO u where u = c.UsuarioAtiende), c.UsuarioSolicita.Clave, c.UsuarioSolicita.Nombre "
                + "from SoporteTecnico c where convert(varchar, c.Fecha, 112) between '" + Dia(p[1]) + "' and '" + Dia(p[2]) + "'"
                + (string.IsNullOrWhiteSpace(p[0]) ? "" : " and " + p[0]) + " order by c.Empresa.Clave, c.Sucursal.Clave, c.Fecha";
            Session["ImpresionParametros"] = new ParametrosReporteDTO { Entidad = "SoporteTecnico", ListObject = ServiciosSoporte.ObtenerSoportesImprimir(hql).ToList(),
                TipoReporte = "true", Titulo = p.Length > 3 ? p[3] : "", NombreEmpresa = sm.nombreEmpresa, Rango = "" };
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
