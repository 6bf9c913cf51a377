/*
 * Serves tree-shaped level catalogs to the client and applies add, change and delete operations to
 * them. Every action gets its services by name from the Spring context. Most take or return
 * ItemNivel or EstructuraNivel objects as Base64-encoded JSON, placed inside a hand-built,
 * single-quoted response string. Saves run type-specific repair services and then re-read the
 * item. Deletes remove an item together with every record whose LineaImpresion begins with the
 * item's own, mostly through HQL on a separate NHibernate session. The last action lists customs
 * offices from tblc_Aduana as plain JSON.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using BusinessInterfaces = SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using NHibernate;
using log4net;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ControlController : Controller
    {
        /// <summary>
        /// Returns the structure of the level tree picked by the numeric tipo. Types 1 and 9 ignore
        /// both ids, 3, 4 and 7 use only idEmpresa, and 8 needs both idEmpresa and idSucursal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEstructuraNivelTree(int tipo, int idEmpresa = 0,int idSucursal =0 )
        {
            // The service is looked up by name on every call and cast to the level-structure
            // interface.
            BusinessInterfaces.IServiciosEstructuraNivel ensamble = (BusinessInterfaces.IServiciosEstructuraNivel)ContextRegistry.GetContext().GetObject("ServiciosEstructuraNivel");

            // Starts as an empty structure, so a tipo with no case (for example 2, 5 or 6) still
            // serializes an empty object instead of null.
            EstructuraNivel estructuraNiv = new EstructuraNivel();

            switch (tipo )
            {
                case 1:
                    estructuraNiv = ensamble.BuscarEstructuraLinea();
                    break;
                case 3:
                    estructuraNiv = ensamble.BuscarEstructuraCentroCosto(idEmpresa);
                    break;
                case 4:
                    estructuraNiv = ensamble.BuscarEstructuraCuentaContable(idEmpresa);
                    break;
                case 8:
                    estructuraNiv = ensamble.BuscarEstructuraActivoFijo(idEmpresa, idSucursal);
                    break;
                case 9:
                    estructuraNiv = ensamble.BuscarEstructuraLineaComision();
                    break;
                case 7:
                    estructuraNiv = ensamble.BuscarEstructuraCuentaTesoreria(idEmpresa);
                    break;
                default:
                    break;
            }

            string strNivelTree = JsonManager.ConvertObjectToJSON(estructuraNiv);
            // The Base64 alphabet has no quote characters, so the JSON's own quotes cannot end the
            // single-quoted message literal built below.
            strNivelTree = VelleLio.Base.Security.EncryptionHelper.Base64Encode(strNivelTree);

            // Keys are unquoted and the value is single-quoted, so the client must read this
            // lenient JSON form.
            return new JsonDataResult("{success:true,message:'" + strNivelTree + "'}");
        }

        /// <summary>
        /// Adds or changes one level item. strNivelTree is a Base64-encoded ItemNivel in JSON, and
        /// extra is passed unchanged to the level service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AltaCambioItemNivel(string strNivelTree,string extra = "")
        {
            BusinessInterfaces.IServiciosNivel ensamble = (BusinessInterfaces.IServiciosNivel)ContextRegistry.GetContext().GetObject("ServiciosNivel");
            ItemNivel nuevoItem;
            nuevoItem = (ItemNivel)JsonManager
                .ConvertJsonToObject(typeof(ItemNivel), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strNivelTree));

            string success = "true";
            string resultMessage = "";

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            // This is the current request transaction for the database held in smgr, so the raw
            // SQL below runs inside it.
            System.Data.SqlClient.SqlTransaction sqlTransactionBd = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase);

            switch (nuevoItem.Tipo)
            {
                case enumTipoNivel.CuentaContable:
                    // Writes every row of both tables back unchanged, inside the request
                    // transaction, before the item is saved. It sits outside the try, so a failure
                    // here propagates instead of returning success:false.
                    serviciosBaseDatos.ExecuteNonQuery("update tblCuentasContables set cuentaNivel1 = cuentaNivel1; update tblNiveles set nombre = nombre;", sqlTransactionBd);
                    break;
                default:
                    break;
            }

            try
            {
                // The save result replaces nuevoItem. Its Tipo then chooses which repair service
                // runs over that branch of the tree.
                nuevoItem = ensamble.AltaCambioItemNivel(nuevoItem, extra);
                switch (nuevoItem.Tipo)
                {
                    case enumTipoNivel.Linea:
                        BusinessInterfaces.IServiciosLinea business = (BusinessInterfaces.IServiciosLinea)ContextRegistry.GetContext().GetObject("ServiciosLinea");
                    
                        business.RepararLineasComision();
                        // Each case reloads the item by Id after its repair, so the response
                        // carries the repaired values and not the values just saved.
                        nuevoItem = business.ObtenerItemNivelPorId(nuevoItem.Id);
                        break;
                    case enumTipoNivel.CuentaContable:
                        BusinessInterfaces.IServiciosCuentaContable business2 = (BusinessInterfaces.IServiciosCuentaContable)ContextRegistry.GetContext().GetObject("ServiciosCuentaContable");
                        // The repair for accounting accounts is limited to the item's company and
                        // id. The asset case below also passes the branch.
                        business2.RepararCuentasContables(nuevoItem.IdEmpresa, nuevoItem.Id);
                       
                        nuevoItem = business2.ObtenerItemNivelPorId(nuevoItem.Id);
                          // Notification runs only after the repaired account has been read back.
                          business2.Notification();
                        break;
                    case enumTipoNivel.CentroCosto:
                        BusinessInterfaces.IServiciosCentroCosto business3 = (BusinessInterfaces.IServiciosCentroCosto)ContextRegistry.GetContext().GetObject("ServiciosCentroCosto");
                        business3.RepararCentrosCostos();
                        nuevoItem = business3.ObtenerItemNivelPorId(nuevoItem.Id);
                        break;
                    case enumTipoNivel.ActivoFijo:
                        BusinessInterfaces.IServiciosActivoFijo business4 = (BusinessInterfaces.IServiciosActivoFijo)ContextRegistry.GetContext().GetObject("ServiciosActivoFijo");
                        business4.RepararActivosFijos(nuevoItem.IdEmpresa, nuevoItem.IdSucursal, nuevoItem.Id);
                        nuevoItem = business4.ObtenerItemNivelPorId(nuevoItem.Id);
                        break;
                    case enumTipoNivel.LineaComision:
                        BusinessInterfaces.IServiciosLineaComision business5 = (BusinessInterfaces.IServiciosLineaComision)ContextRegistry.GetContext().GetObject("ServiciosLineaComision");
                        business5.RepararLineasComision();
                        nuevoItem = business5.ObtenerItemNivelPorId(nuevoItem.Id);
                        break;
                    case enumTipoNivel.CuentaTesoreriaNivel:
                        BusinessInterfaces.IServiciosCuentaTesoreriaNivel business6 = (BusinessInterfaces.IServiciosCuentaTesoreriaNivel)ContextRegistry.GetContext().GetObject("ServiciosCuentaTesoreriaNivel");
                        business6.RepararCuentasTesoreria();
                        nuevoItem = business6.ObtenerItemNivelPorId(nuevoItem.Id);
                        break;
                    // Any other type returns the item exactly as AltaCambioItemNivel produced it,
                    // with no repair.
                    default:
                        break;
                }

                resultMessage = JsonManager.ConvertObjectToJSON(nuevoItem);
                resultMessage = VelleLio.Base.Security.EncryptionHelper.Base64Encode(resultMessage);
            }
            catch (Exception ex)
            {
                success = "false";
                // Single quotes are stripped because the message is embedded in a single-quoted
                // literal. The text stays plain rather than Base64.
                resultMessage = ex.Message.Replace("'", "");
                // Rolls back the request's database transaction, including the no-op update above
                // for accounting accounts.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
            }

            return new JsonDataResult("{success:" + success + ",message:'" + resultMessage + "'}");
        }

        /// <summary>
        /// Deletes a level item and its descendants by LineaImpresion prefix. It answers with the
        /// number of rows removed, or a readable message when a reference constraint blocks the
        /// delete.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarNivelTree(string strNivelTree)
        {
            BusinessInterfaces.IServiciosNivel ensamble = (BusinessInterfaces.IServiciosNivel)ContextRegistry.GetContext().GetObject("ServiciosNivel");
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            IServiciosSaldoMensualCapturaPoliza saldoMensualCapturaPoliza = (IServiciosSaldoMensualCapturaPoliza)ContextRegistry.GetContext().GetObject("ServiciosSaldoMensualCapturaPoliza");
            // This transaction is used only by the raw SQL deletes for policy entries and
            // generated policies.
            System.Data.SqlClient.SqlTransaction sqlTransaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());
            ItemNivel itemEliminar;
            itemEliminar = (ItemNivel)JsonManager
                .ConvertJsonToObject(typeof(ItemNivel), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strNivelTree));


            try
            { 
            dynamic entidad;
            // entidad starts as the value parsed from the type name. Only the ConceptoGasto case
            // replaces it, with the loaded entity.
            entidad = JsonManager.ConvertStringToObject(itemEliminar.Tipo.ToString());
            SessionManager session = new SessionManager();
            int eliminados = 0;
            IList<object> l = new List<object>();
           
          

            string ids = string.Empty;

            // A fresh session and transaction are opened from a new SessionManager's database,
            // separate from the request transaction obtained above.
            using (ISession isession = NHibernateHelper.Instance.GetSessionFrom(session.currentDataBase.ToString()))
            using (ITransaction itransa = isession.BeginTransaction())
            {
                switch (itemEliminar.Tipo)
                {
                    case enumTipoNivel.ConceptoGasto:
                        
                        // The entity is loaded first because its catalog id and LineaImpresion
                        // define which records are deleted.
                        entidad = isession.CreateQuery("from " + itemEliminar.Tipo.ToString() + " as ent where ent.Id = " + itemEliminar.Id.ToString()).UniqueResult();

                        // Prefix matching means LineaImpresion "03" selects "03", "0301" and "031"
                        // within the same catalog.
                        l = isession.CreateQuery("from " + itemEliminar.Tipo.ToString()
                            + " as ent where ent.NumeroCatalogo.Id = " + entidad.NumeroCatalogo.Id
                            + " and ent.LineaImpresion like :linea")
                            .SetString("linea", (string)entidad.LineaImpresion + "%").List<object>();
                        break;
                    case enumTipoNivel.CuentaTesoreriaNivel:
                    case enumTipoNivel.ActivoFijo:
                        // Treasury and fixed-asset levels are limited to the item's company and
                        // branch as well as the prefix.
                        l = isession.CreateQuery(string.Format("from {0} as ent where ent.LineaImpresion like :linea and ent.Empresa.Id = {1} and ent.Sucursal.Id = {2} ",
                            itemEliminar.Tipo.ToString(), itemEliminar.IdEmpresa, itemEliminar.IdSucursal))
                            .SetString("linea", itemEliminar.LineaImpresion + "%").List<object>();
                        break;
                    case enumTipoNivel.CuentaContable:
                        IServiciosCuentaContable cuentaContableServ = (IServiciosCuentaContable)ContextRegistry.GetContext().GetObject("ServiciosCuentaContable");
                        // When the company id is 9999, subaccounts go through EliminarSubCuentas
                        // and l stays empty. The generic delete below is then skipped and the
                        // response reports 0.
                        if (itemEliminar.IdEmpresa != 9999)
                        {
                            // Balances are updated before the matching accounts are queried and
                            // deleted.
                            saldoMensualCapturaPoliza.ActualizarSaldos("");
                            l = isession.CreateQuery(string.Format("from {0} as ent where ent.LineaImpresion like :linea and ent.Empresa.Id = {1}",
                                itemEliminar.Tipo.ToString(), itemEliminar.IdEmpresa))
                                .SetString("linea", itemEliminar.LineaImpresion + "%").List<object>();

                        }
                        else
                        {
                            cuentaContableServ.EliminarSubCuentas(itemEliminar.Id, true);
                        }
                        // Notification runs on both branches, after the delete or the query.
                        cuentaContableServ.Notification();
                        break;
                    case enumTipoNivel.CentroCosto:
                        saldoMensualCapturaPoliza.ActualizarSaldos("");
                        l = isession.CreateQuery(string.Format("from {0} as ent where ent.LineaImpresion like :linea and ent.Empresa.Id = {1}",
                                itemEliminar.Tipo.ToString(), itemEliminar.IdEmpresa))
                                .SetString("linea", itemEliminar.LineaImpresion + "%").List<object>();
                        break;
                    case enumTipoNivel.AsientoContablePoliza:
                        // The raw delete is committed on the request transaction at once. l stays
                        // empty, so the message returned is 0.
                        baseDatos.ExecuteNonQuery(string.Format("delete tblAsientosContablePoliza where id = {0};", itemEliminar.Id), sqlTransaccion);
                        sqlTransaccion.Commit();
                        break;
                    case enumTipoNivel.PolizaGenerar:
                        // Rows keyed by idPolizaGenerar in the two dependent tables are deleted
                        // before the tblPolizasGenerar row with that id, all in one batch.
                        baseDatos.ExecuteNonQuery(string.Format("delete tblAsientosContablePoliza where idPolizaGenerar = {0};" 
                        +"delete tblPolizaOrdenadosEspeciales where idPolizaGenerar={0};"
                        + "delete tblPolizasGenerar where id = {0};", itemEliminar.Id), sqlTransaccion);
                        sqlTransaccion.Commit();
                        break;
                    case enumTipoNivel.LineaComision:
                        // Commission lines match on prefix alone, with no company filter.
                        l = isession.CreateQuery(string.Format("from {0} as ent where ent.LineaImpresion like :linea ",
                                itemEliminar.Tipo.ToString()))
                                .SetString("linea", itemEliminar.LineaImpresion + "%").List<object>();
                        break;
                    default:
                        // Any other type matches on prefix alone, across all companies.
                        l = isession.CreateQuery("from " + itemEliminar.Tipo.ToString() + " as ent where ent.LineaImpresion like :linea")
                            .SetString("linea", itemEliminar.LineaImpresion + "%").List<object>();
                        break;

                    }

                // The list holds plain objects, so Id is read through reflection. Ids 5, 7 and 12
                // build "5,7,12,", and the trailing comma is cut below.
                foreach (object o in l)
                {
                    ids = ids + o.GetType().GetProperty("Id").GetValue(o, null).ToString() + ",";
                }
               
                // The count, delete and commit run only when at least one id was found, so an
                // empty match commits nothing on this session.
                if (ids.Length > 0) {
                    ids = ids.Substring(0, ids.Length - 1);
                    // The count is re-queried just before the delete. For "5,7,12" it returns 3 if
                    // all three rows still exist, and that number becomes the response message.
                    eliminados = Convert.ToInt32(isession.CreateQuery("select count(ent.Id) from " + itemEliminar.Tipo.ToString() + " as ent where ent.Id in("+ids+")").UniqueResult());
                    // The session's transaction is committed only after the delete succeeds. A
                    // constraint failure surfaces as a HibernateException here or at commit.
                    isession.Delete("from " + itemEliminar.Tipo.ToString() + " as ent where ent.Id in("+ids+")");
                    isession.Transaction.Commit();
                }
            
            }


            return new JsonDataResult("{success:true, message: '"+eliminados+"'}");
            }
            catch (NHibernate.HibernateException e)
            {
                // SQL Server error 547 is a constraint conflict. Only that case becomes a friendly
                // reply, and any other HibernateException propagates.
                System.Data.SqlClient.SqlException sqlError = e.InnerException as System.Data.SqlClient.SqlException;
                if (sqlError != null && sqlError.Number == 547)
                {
                    // The table is the second '_'-separated token of the whole message. A
                    // constraint named "FK_tblA_tblB" gives "tblA", and an earlier underscore in
                    // the message would shift the result.
                    string[] tablaError = e.InnerException.Message.Split('_');
                    string tabla = tablaError[1];
                    // The logger is named after the request URL.
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(e);
                    // Rollback errors are swallowed so the explanatory message is still returned.
                    try
                    {
                        NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                    }
                    catch
                    {
                    }
                    return new JsonDataResult("{success:false, message: 'No se puede eliminar el registro seleccionado, ya que está relacionado con la tabla: \"" + tabla + "\".'}");                  
                    
                }
                else
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Lists the customs offices from tblc_Aduana. Its filter attribute differs from the one on
        /// the other actions.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerAduanasSAT()
        {
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction sqlTransaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase.ToString());
            List<SuperADMINISTRADOR.Core.ConsultaGenerica> list = new List<SuperADMINISTRADOR.Core.ConsultaGenerica>(); 
            // The read uses a NOLOCK table hint but still runs on the request's current
            // transaction.
            DataTable dtAduanas =  baseDatos.ObtenerDataTable(sqlTransaccion,"select id,clave,nombre from tblc_Aduana with(NOLOCK);");
            foreach ( DataRow row in dtAduanas.Rows)
            {
                SuperADMINISTRADOR.Core.ConsultaGenerica item = new SuperADMINISTRADOR.Core.ConsultaGenerica()
                {
                    Id = Convert.ToInt32(row[0]),
                    Clave = row[1].ToString(),
                    Nombre = row[2].ToString()
                };
                // ClaveNombre joins key and name with one space, so key "01" and name "X" give "01
                // X".
                item.ClaveNombre = string.Format("{0} {1}", item.Clave, item.Nombre);
                list.Add(item);
            }
            // Unlike the other actions, this returns a plain JSON array with no Base64 encoding
            // and no success wrapper.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(list));
        }
    }
}
