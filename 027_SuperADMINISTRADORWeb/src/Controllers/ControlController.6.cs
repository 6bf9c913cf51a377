/*
 * Deletes a hierarchy level and everything beneath it. It loads one entity of the HQL type named
 * by tipo, then deletes every row of that type whose LineaImpresion starts with the entity's
 * LineaImpresion, all in one transaction. For some types the search is also limited to the same
 * catalog, company or branch. The action returns the number of rows removed. A foreign-key
 * conflict instead returns a message naming the referencing table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Reflection;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using Spring.Context;
using VelleLio.Base.Data;
using NHibernate;
using NHibernate.Criterion;
using log4net;
namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ControlController : Controller
    {
        [SessionPerRequestFilter]
        public ActionResult EliminarNivel(int id, string tipo)
        {

            try
            {
                // tipo is pasted directly into HQL text, so only identifier-like names such as
                // "CuentaContable" or "Ns.Clase" are accepted.
                if (string.IsNullOrEmpty(tipo) || !System.Text.RegularExpressions.Regex.IsMatch(tipo, @"^[A-Za-z_][A-Za-z0-9_.]*$"))
                    return new JsonDataResult(JsonManager.CreateJSONMessage(false, "Tipo de registro no válido.", string.Empty));

                dynamic objeto = JsonManager.ConvertStringToObject(tipo);
                SessionManager smgr = new SessionManager();
                int cont = 0;
                IList<object> lst = new List<Object>();
                string ids="";

                using (ISession session = NHibernateHelper.Instance.GetSessionFrom(smgr.currentDataBase.ToString()))
                using (ITransaction transaction = session.BeginTransaction())
                {
                    // The looked-up entity supplies LineaImpresion and the scoping ids used by the
                    // queries below.
                    objeto = session.CreateQuery("from " + tipo + " as ent where ent.Id = " + id).UniqueResult();
                    switch (tipo)
                    {
                        case "ConceptoGasto":
                            // The prefix match includes the entity itself, so a line "1.2" selects
                            // "1.2", "1.2.1" and so on, within the same NumeroCatalogo.
                            lst = session.CreateQuery("from " + tipo + " as ent where ent.NumeroCatalogo.Id = " + objeto.NumeroCatalogo.Id +
                                " and ent.LineaImpresion like :linea").SetString("linea", objeto.LineaImpresion + "%").List<object>();
                        break;
                        case "ActivoFijo":
                        case "CuentaTesoreriaNivel":
                            // These types are also restricted to the entity's Empresa and
                            // Sucursal.
                            lst = session.CreateQuery(string.Format("from {0} as ent where ent.LineaImpresion like :linea and ent.Empresa.Id = {1} and ent.Sucursal.Id = {2} ", tipo, objeto.Empresa.Id, objeto.Sucursal.Id))
                                .SetString("linea", objeto.LineaImpresion + "%").List<object>();
                        break;
                        case "CuentaContable":
                            lst = session.CreateQuery(string.Format("from {0} as ent where ent.LineaImpresion like :linea and ent.Empresa.Id = {1}", tipo, objeto.Empresa.Id))
                                .SetString("linea", objeto.LineaImpresion + "%").List<object>();
                        break;
                        default:
                       lst = session.CreateQuery("from " + tipo + " as ent where ent.LineaImpresion like :linea").SetString("linea", objeto.LineaImpresion + "%").List<object>();
                         break;
                    }

                    foreach (object el in lst)
                    {
                        ids += el.GetType().GetProperty("Id").GetValue(el, null) + ",";
                    }
                    // Drops the trailing comma, so "4,9,12," becomes "4,9,12".
                    ids = ids.Substring(0, ids.Length - 1);

                    // The count is taken before the delete so the response can report how many
                    // rows were removed.
                    cont = Convert.ToInt32(session.CreateQuery("select count(ent.Id)" +
                        "from " + tipo + " as ent where ent.Id in(" + ids + ")").UniqueResult());

                    session.Delete("from " + tipo + " as ent where ent.Id in(" + ids + ")");

                    session.Transaction.Commit();

                }

                // message carries the deleted-row count rather than text.
                return new JsonDataResult("{success:true, message: " + cont + "}");
            }
            catch (NHibernate.HibernateException ex)
            {
                // SQL Server error 547 is a constraint conflict, here a referencing row that
                // blocks the delete.
                if (((System.Data.SqlClient.SqlException)ex.InnerException).Number == 547)
                {
                    // The table name is the second '_'-separated piece of the message, e.g.
                    // "FK_Tabla_X" gives "Tabla".
                    string[] dts = ex.InnerException.Message.Split('_');
                    string tabla = dts[1];
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                    NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);    
                    return new JsonDataResult(JsonManager.CreateJSONMessage(false, "No se puede eliminar el registro seleccionado, ya que está relacionado con la tabla: \"" + tabla + "\".", string.Empty));
                }
                // Any other Hibernate error propagates to the caller.
                throw ex;
            }
        }
    }
}
