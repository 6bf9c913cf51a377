/*
 * Manages ListaPrecioVolumen records, whose Detalle and Sucursales children point back to their
 * parent list. SaveSL and UpdateSL set those back-references before handing the entity to the DAO,
 * while Save and Update pass it through unchanged. UpdateSL also deletes the stored child rows
 * with raw SQL in the current transaction and resets child ids first.
 * ObtenerListasPreciosVolumenAplicar queries active lists for one branch and turns each row into a
 * ListaPrecioVolumenAplicar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using
VelleLio.Base.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosListaPrecioVolumen : ServiciosBarraBotones<ListaPrecioVolumen, Int32>, IServiciosListaPrecioVolumen
    {

        private readonly IListaPrecioVolumenDAO _DAO;
        


        /// <summary>
        /// Supplies the connection string for the price query and the database name used to find
        /// the current transaction in UpdateSL.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosListaPrecioVolumen(IListaPrecioVolumenDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ListaPrecioVolumen Save(ListaPrecioVolumen entity)
        {            
            return _DAO.Save(entity);
        }

        public ListaPrecioVolumen SaveSL(ListaPrecioVolumen entity)
        {
            // Each detail and branch entry gets its ListaPrecioVolumen set to this entity so the
            // saved children reference the parent. Null collections are skipped.
            if (entity.Detalle != null)
            {
                foreach (var det in entity.Detalle)
                {
                    det.ListaPrecioVolumen = entity;
                }
            }

            if (entity.Sucursales != null)
            {
                foreach (var det in entity.Sucursales)
                {
                    det.ListaPrecioVolumen = entity;
                }
            }

            return _DAO.Save(entity);            
        }

        public ListaPrecioVolumen FindById(int id)
        {            
            return _DAO.FindById(id);            
        }

        public IList<ListaPrecioVolumen> FindAll()
        {            
            return _DAO.FindAll();            
        }

        /// <summary>
        /// Builds one entry per matching article for active lists assigned to branch idSuc. Only
        /// articles whose line equals the detail's line are included.
        /// </summary>
        public IList<ListaPrecioVolumenAplicar> ObtenerListasPreciosVolumenAplicar(int idSuc)
        {

            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");

            IList<ListaPrecioVolumenAplicar> lista = new List<ListaPrecioVolumenAplicar>();

            // idSuc is an int, so the formatted query only ever contains a number. Columns are
            // read by position: line, article, kilos, price, then a minimum price of costo × (1 +
            // candadoPorcentaje/100). For example, costo 80 with candadoPorcentaje 25.0 gives 80 ×
            // 1.25 = 100.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, string.Format(@"select 
                                                                  isnull(det.idLinea,0),
                                                                  isnull(mdlp.idArticulo,0),
                                                                  isnull(det.kilos,0),
                                                                  isnull(mdlp.precio,0),
                                                                  (mdlp.costo * (1 + (mdlp.candadoPorcentaje/100)))
                                                                  from tblListaPrecioVolumen l 
                                                                  inner join tblListaPrecioVolumenSucursalDetalle suc on suc.idListaPrecioVolumen = l.id
                                                                  inner join tblListaPrecioVolumenDetalle det on det.idListaPrecioVolumen = l.id
                                                                  inner join tblListaDePrecios lp on lp.id = det.idListaPrecio
                                                                  inner join tblMantenimientoDetalleDeListaDePrecio mdlp on mdlp.idListaDePrecio = lp.id
                                                                  inner join tblArticulos art on art.id = mdlp.idArticulo
                                                                  where l.activa = 1 and suc.idSucursal = {0} and det.idLinea = art.idLinea", idSuc));

            foreach (DataRow dr in dt.Rows)
            {
                ListaPrecioVolumenAplicar lvol = new ListaPrecioVolumenAplicar();
                // These are unboxing casts, so each column must come back exactly as int, bigint
                // (long) or decimal. isnull turns missing values into 0, so these four columns are
                // never DBNull.
                lvol.IdLinea = (int)dr[0];
                lvol.IdArticulo = (long)dr[1];
                lvol.Kilos = (decimal)dr[2];
                lvol.PrecioAplicar = (decimal)dr[3];

                // Column 4 has no isnull, so a null costo or candadoPorcentaje yields
                // DBNull.Value. That value is not null, but its ToString is empty, so the inner
                // check leaves PrecioMinimo unset.
                if (dr[4] != null)
                {
                    if (!string.IsNullOrEmpty(dr[4].ToString()))
                    {
                        lvol.PrecioMinimo = (decimal)dr[4];
                    }
                }
                
                lista.Add(lvol);
            }



            return lista;
        }

        public ListaPrecioVolumen Update(ListaPrecioVolumen entity)
        {
            return _DAO.Update(entity);
        }

        public ListaPrecioVolumen UpdateSL(ListaPrecioVolumen entity)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = appContext.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // Fetched for sm.currentDataBase so the raw deletes run in the transaction
            // NHibernateHelper currently holds for that database.
            SqlTransaction localTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Both child tables are cleared for this list before the update; entity.Id is an int
            // appended to the SQL.
            serviciosBaseDatos.ExecuteNonQuery("delete tblListaPrecioVolumenDetalle where idListaPrecioVolumen = " + entity.Id, localTransaction);
            serviciosBaseDatos.ExecuteNonQuery("delete tblListaPrecioVolumenSucursalDetalle where idListaPrecioVolumen = " + entity.Id, localTransaction);

            if (entity.Detalle != null)
            {
                foreach (var det in entity.Detalle)
                {
                    // Setting Id to 0 removes the link to the deleted row, and the back-reference
                    // is reset as in SaveSL.
                    det.Id = 0;
                    det.ListaPrecioVolumen = entity;
                }
            }

            if (entity.Sucursales != null)
            {
                foreach (var det in entity.Sucursales)
                {
                    det.Id = 0;
                    det.ListaPrecioVolumen = entity;
                }
            }
            return _DAO.Update(entity);
        }

        public void Delete(ListaPrecioVolumen entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
