/*
 * Serves two JSON actions for a receivables screen, each getting its services from the Spring
 * context at call time and running inside the per-request session set up by
 * SessionPerRequestFilter. One action steps through client records by their clave within one
 * company and branch, and returns the first, last, previous or next clave as a single number. The
 * other decodes a Base64 JSON list of dispersion-by-destination records. It updates the items that
 * already have an Id and saves the rest as new records with a generated clave. A failure while
 * saving rolls back the current database transaction and returns the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Web.Models;
using System.Web.Security;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using System.Web.Script.Serialization;
using System.Data.Common;
using Ionic.Zip;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {

        [SessionPerRequestFilter]
        public ActionResult ClienteNavegacionClave(int idEmpresa, int idSucursal, int clave, int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query runs on the transaction already open for the session's current database,
            // so it sees changes made earlier in the same request.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string whereTmp = "";
            string whereClave = string.Format(" from tblClientes c where c.idEmpresa={0} and c.idSucursal={1} ",idEmpresa,idSucursal);
            // isnull turns an empty client set into 1 instead of null; buscarMax reuses this text
            // with min swapped for max.
            string buscarMin = string.Format("select isnull((select top 1 min(c.clave) {0}),1)", whereClave);
            string buscarMax = buscarMin.Replace("min", "max");
            // tipo 1 asks for the lowest clave and tipo 4 for the highest, with no regard to the
            // clave passed in.
            if (tipo == 1 || tipo == 4) //PRIMER / ULTIMO REGISTRO
            {
                whereTmp = tipo == 1 ? buscarMin : buscarMax;
            }
            else
            {
                // CLIENTE ANTERIOR SIGUIENTE
                // TIPO == 2 //ANTERIOR
                // TIPO != 2 //SIGUIENTE
                whereTmp = string.Format("select " +
                                            "isnull((" +
                                                      " select top 1 c.clave {0} " +
                                                       " and c.clave {1} {2} " +
                                                     "order by c.idEmpresa ,c.idSucursal ,c.clave {3} " +
                                                   "),({4}))",
                                                  whereClave,
                                                  tipo == 2 ? "<" : ">",
                                                  clave,
                                                  tipo == 2 ? "desc" : "",
                                                  tipo == 2 ? buscarMin : buscarMax);
            }
            // For tipo 2 and clave 5, the query takes the top clave below 5 in descending order,
            // which is the closest lower one. If none exists it falls back to the minimum, so
            // stepping back from the first client stays on it. Any other tipo searches upward and
            // falls back to the maximum.
            int clave1 = Convert.ToInt32(serviciosBaseDatos.ExecuteScalar(transaction, whereTmp));
            return new JsonDataResult("{success:true,message:'" +
                                          clave1 +
                                           "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult GrabarDispersiondePagosPorDestino(string strJson)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDispersiondePagosPorDestino iServiciosDispersiondePagosPorDestino = (IServiciosDispersiondePagosPorDestino)ctx.GetObject("ServiciosDispersiondePagosPorDestino");
            IServiciosUsuario iServiciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            try
            {
                // strJson must be Base64 text that decodes to a JSON array, and a malformed
                // payload throws into the catch.
                List<DispersiondePagosPorDestino> list = (List<DispersiondePagosPorDestino>)JsonManager.ConvertJsonToObject(typeof(List<DispersiondePagosPorDestino>), EncryptionHelper.Base64Decode(strJson));
                foreach (var item in list)
                {
                    // An Id above zero marks an existing record, which gets the session user and
                    // today's FechaEmision before Update.
                    if (item.Id > 0)
                    {
                        item.UsuarioElaboro = iServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
                        item.FechaEmision = DateTime.Today;
                        ((IGenericServices<DispersiondePagosPorDestino, int>)iServiciosDispersiondePagosPorDestino).Update(item);
                    }
                    else
                    {
                        item.UsuarioElaboro = iServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
                        item.FechaMovimiento = DateTime.Today;
                        // A new record needs Empresa and Sucursal set, because its clave is
                        // requested per company and branch before Save.
                        item.Clave = iServiciosDispersiondePagosPorDestino.ObtenerSiguienteClaveDispersion(item.Empresa.Id, item.Sucursal.Id);
                        ((IGenericServices<DispersiondePagosPorDestino, int>)iServiciosDispersiondePagosPorDestino).Save(item);
                    }
                }
                return new JsonDataResult("{success:true, message:'" + list + "'}");
            }
            catch (Exception ex)
            {
                // The rollback undoes items already saved or updated earlier in the loop, so a
                // failed batch leaves no partial changes.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }
        }
    }
}
