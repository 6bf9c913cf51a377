using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The shortages and their supply (015 CapturadeFaltantesySurtidos): the list of a branch, the save of the new rows
    /// and the deletion of one.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// The shortages of the company and branch (0: any) in the status, category and dates given; the text
        /// "No hay registros" when there is none, as the screen expects.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaFaltantesySurtidos(int? idEmpresa, int? idSucursal, int? idEstatusCaptura, int? idCategoriaArticulo,
            DateTime? fechaDesde, DateTime? fechaHasta)
        {
            IServiciosFaltanteySurtido servicio = (IServiciosFaltanteySurtido)ContextRegistry.GetContext().GetObject("ServiciosFaltanteySurtido");
            List<FaltanteySurtido> lista = servicio.ObtenerListaFaltantesySurtidos(idEmpresa, idSucursal, idEstatusCaptura, idCategoriaArticulo, fechaDesde, fechaHasta);
            if (lista.Count == 0)
            {
                return new JsonDataResult("No hay registros");
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, string.Empty));
        }

        /// <summary>
        /// Saves the new rows of detalleFaltanteySurtido (one per comma: company|branch|category|status|date|article|
        /// asked|supplied|supplying branch|write-off|notes|movements|id, the movements joined by '.' and their fields by
        /// '¬'), each with the next number of its category in the year; answers them inside message, their notes'
        /// quotes as _comilla_.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SaveFaltanteySurtidoSL(int idEmpresa, int idSucursal, int idEstatusCaptura, string fecha, string detalleFaltanteySurtido)
        {
            try
            {
                IServiciosFaltanteySurtido servicio = (IServiciosFaltanteySurtido)ContextRegistry.GetContext().GetObject("ServiciosFaltanteySurtido");
                List<FaltanteySurtido> guardados = new List<FaltanteySurtido>();
                foreach (FaltanteySurtido faltante in servicio.GetListDetail(idEmpresa, idSucursal, idEstatusCaptura, fecha,
                    ModificarArrayFaltanteySurtido(detalleFaltanteySurtido), int.Parse(sm.idUsuario)))
                {
                    faltante.Clave = servicio.ObtenerNuevoFolio(faltante.CategoriaArticulo.Id, 1, faltante.Empresa.Id, faltante.Sucursal.Id, faltante.Fecha);
                    guardados.Add(servicio.SaveSL(faltante));
                }
                string json = JsonManager.ConvertObjectToJSON(guardados, string.Empty);
                return new JsonDataResult("{success:true, message:'" + json.Replace("\\\"", "_comilla_") + "'}");
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }

        /// <summary>
        /// Deletes the shortage (EliminarMovimiento) or cancels it on fechaCancelado at horaCancelado, behind the
        /// authorisation the company's settings ask for; {success:false,message} when it is refused.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelFaltanteySurtidoSL(int IdFaltanteySurtido, string fechaCancelado, string horaCancelado, bool EliminarMovimiento,
            int iUsuarioAutoriza, string strContrasenaUsuarioAutoriza)
        {
            try
            {
                IServiciosFaltanteySurtido servicio = (IServiciosFaltanteySurtido)ContextRegistry.GetContext().GetObject("ServiciosFaltanteySurtido");
                FaltanteySurtido faltante = servicio.FindById(IdFaltanteySurtido);
                DateTime fechaCancela = Convert.ToDateTime(fechaCancelado);
                TimeSpan hora;
                if (TimeSpan.TryParse(horaCancelado, out hora))
                {
                    fechaCancela = fechaCancela.Date + hora;
                }
                servicio.CancelarFaltanteySurtido(faltante, fechaCancela, EliminarMovimiento, false, iUsuarioAutoriza, strContrasenaUsuarioAutoriza ?? string.Empty);
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, string.Empty, string.Empty));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }

        /// <summary>
        /// The rows of obtenerCadenaDetalle turned into the cells GetListDetail reads by position: company, branch,
        /// category, article and supplying branch as their short forms (no supplying branch for 0).
        /// </summary>
        private static Array ModificarArrayFaltanteySurtido(string detalle)
        {
            List<Array> renglones = new List<Array>();
            foreach (string linea in detalle.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] campos = linea.Split('|');
                object[] renglon = new object[campos.Length];
                Array.Copy(campos, renglon, campos.Length);
                renglon[0] = new EmpresaDTO { Id = int.Parse(campos[0]) };
                renglon[1] = new SucursalDTO { Id = int.Parse(campos[1]) };
                renglon[2] = new CategoriaArticulo { Id = int.Parse(campos[2]) };
                renglon[4] = DateTime.Parse(campos[4], CultureInfo.CurrentCulture);
                renglon[5] = new ArticuloServicio { Id = long.Parse(campos[5]) };
                renglon[6] = decimal.Parse(campos[6], CultureInfo.CurrentCulture);
                renglon[7] = decimal.Parse(campos[7], CultureInfo.CurrentCulture);
                renglon[8] = campos[8] == "0" ? null : new SucursalDTO { Id = int.Parse(campos[8]) };
                renglones.Add(renglon);
            }
            return renglones.ToArray();
        }
    }
}
