/*
 * Two sales controller actions. The first clears the cash-count lock on one cash closing record.
 * It then reads back that record's cashier name and date and writes an audit log entry describing
 * the unlock. The second reads two per-company, per-branch settings and returns them as a JSON
 * message. Both actions resolve their services by name from the Spring application context.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using NHibernate.SqlCommand;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Convert = System.Convert;

using VelleLio.Base.View;
using VelleLio.Base;
using System.Linq;
using SuperADMINISTRADOR.Core;
using NHibernate.Criterion;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {

        #region / -- "OTROS" -- /

        #region DesbloquearEfectivoCorteCaja()

        [SessionPerRequestFilter]
        public ActionResult DesbloquearEfectivoCorteCaja(long idCorte)
        {
            // Services are looked up by their registered object name on each call; a missing name
            // gives null from the cast.
            var e = ContextRegistry.GetContext();

            IServiciosBaseDatos servBD = e.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // The update runs on a connection string, while the query below goes through the
            // current NHibernate transaction, so the two calls do not share one command.
            servBD.ExecuteNonQuery(sm.cadenaConexion,
                                   "update tblCortesCajaGeneral set  bloqueadoPorConteoEfectivo = 0 where id = "
                                   + idCorte, null);

            // The inner join means a closing whose cashier has no user row returns nothing here,
            // even though the update above still ran.
            System.Data.DataTable table = servBD.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                                                                  "select top 1 u.nombre, c.fecha from tblCortesCajaGeneral c with(nolock) inner join tblUsuarios u with(nolock) on u.id = c.idCajero where c.id = " + idCorte);

            // Column 0 is the user's name, not an id, and it only feeds the log text; with no row,
            // indexing row 0 throws.
            String idCajero = table.Rows[0][0].ToString();
            // Formats the closing date as day/month/year with two-digit day and month, for example
            // "05/03" followed by the year.
            string fecha = ((DateTime)table.Rows[0][1]).ToString("dd/MM/yyyy");

            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)e.GetObject("ServiciosBitacora");

            // Each value is turned to text and parsed back; non-numeric text makes int.Parse throw
            // before anything is logged.
            int idEmpresa = int.Parse(sm.idEmpresa.ToString());
            int idSucursal = int.Parse(sm.idSucursal.ToString());
            int idUsuario = int.Parse(sm.idUsuario.ToString());
            string empresa = sm.nombreEmpresa.ToString();
            string sucursal = sm.nombreSucursal.ToString();
            string usuario = sm.nombreUsuario.ToString();
            

            // The log entry is typed as a change, and its message combines the cashier name and
            // the formatted date.
            VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora(idEmpresa, empresa, idSucursal, sucursal, idUsuario, usuario, "Desbloqueo EFECTIVO", VelleLio.Infraestructure.Core.EnumTipoMovimiento.Cambio, String.Format("Desbloqueó el corte de caja de {0} el día {1}", idCajero, fecha));
            serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            return new JsonDataResult("");
        }

        #endregion

        #region ObtenerConfiguracionEnvioCorreoSL(int idEmpresa, int idsucursal)

        [TransaccionSinBloqueos]
        public ActionResult ObtenerConfiguracionEnvioCorreoSL(int idEmpresa, int idsucursal)
        {
            var e = ContextRegistry.GetContext();

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal iconfiguracion = e.GetObject("ServiciosConfiguracionGlobal") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal;
            
            

            // Each lookup filters on the setting key, company id and branch id; when no setting
            // matches, the flag below keeps its false default.
            SuperADMINISTRADOR.Core.ConfiguracionGlobal config = iconfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasEnviarCorreo", idEmpresa, idsucursal});
            SuperADMINISTRADOR.Core.ConfiguracionGlobal configMostarCorreo = iconfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasEnviarCorreoConfirmacion", idEmpresa, idsucursal });

            bool enviarCorreo = false;
            bool mostarCorreo = false;

            if (config != null)
            {
                // bool.Parse accepts "True" or "false" in any letter case; any other stored text
                // throws.
                enviarCorreo = bool.Parse(config.Valor.ToString());
               
            }
            if (configMostarCorreo != null)
            {
                mostarCorreo = bool.Parse(configMostarCorreo.Valor.ToString());
            }

            // With sending on and confirmation off, the message is 'true|false'; the two flags are
            // always separated by one pipe in this order.
            return new JsonDataResult("{success:true,message:'" + enviarCorreo.ToString().ToLower() + "|"
                + mostarCorreo.ToString().ToLower() + "'}");

        }

        #endregion

        #endregion
    }
}
