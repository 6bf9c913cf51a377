/*
 * Service layer for EtapaVenta entities: it persists them through the injected DAO and runs extra
 * lookups through a database service fetched from the Spring context. The SL save and update
 * variants prepare the child Requisitos collection before persisting. They point each requisito
 * back at its parent and drop requisitos with blank text, and on update they first delete the
 * stored requisitos so the list is written again. Read helpers turn raw query results or
 * DataTables into entities or dynamic report objects, using the current session's database to pick
 * the active transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using System.Data;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEtapaVenta : ServiciosBarraBotones<EtapaVenta, int>, IServiciosEtapaVenta
    {
        #region "HEAD"
        private readonly IEtapaVentaDAO _DAO;
        /// <summary>
        /// Its currentDataBase selects which database's current NHibernate transaction is passed to
        /// the database-service queries further down.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        #endregion

        #region "CONSTRUCTORES"
        public ServiciosEtapaVenta(IEtapaVentaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region "METODOS PUBLICOS"
        public EtapaVenta Save(EtapaVenta entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Sets each requisito's back-reference to the parent, then keeps only requisitos with
        /// non-empty Requisito text; for example, requisitos with texts "A", "" and "B" leave two
        /// to be saved with the stage.
        /// </summary>
        public EtapaVenta SaveSL(EtapaVenta entity)
        {
            if (entity.Requisitos != null)
            {
                foreach (EtapaVentaRequisito etapa in entity.Requisitos)
                {
                    etapa.EtapaVenta = entity;
                }
            }
            if (entity.Requisitos != null)
            {
                entity.Requisitos = entity.Requisitos.Where(P => !String.IsNullOrEmpty(P.Requisito)).Cast<EtapaVentaRequisito>().ToList();
            }

            EtapaVenta etapaVenta = _DAO.Save(entity);

            return etapaVenta;
        }
        public EtapaVenta FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<EtapaVenta> FindAll()
        {
            return _DAO.FindAll();
        }

        public EtapaVenta Update(EtapaVenta entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// When Requisitos is non-null, the stored requisitos for entity.Id are deleted first and
        /// every incoming one gets Id 0, so the update writes the filtered list as new rows; when
        /// it is null, the stored requisitos are left as they are.
        /// </summary>
        public EtapaVenta UpdateSL(EtapaVenta entity)
        {
            if (entity.Requisitos != null)
            {
                _DAO.EliminarRequisitosEtapaVenta(entity.Id);

                foreach (EtapaVentaRequisito etapa in entity.Requisitos)
                {
                    etapa.EtapaVenta = entity;
                    etapa.Id = 0;
                }
            }
            if (entity.Requisitos != null)
            {
                entity.Requisitos = entity.Requisitos.Where(P => !String.IsNullOrEmpty(P.Requisito)).Cast<EtapaVentaRequisito>().ToList();
            }

            EtapaVenta etapaVenta = _DAO.Update(entity);

            return etapaVenta;
        }

        /// <summary>
        /// Reads Puntaje for the given stage through the DAO; the returned object is unboxed
        /// straight to decimal, so the value must come back as a decimal.
        /// </summary>
        public decimal ObtenerPorcentajeEtapa(int idEtapa)
        {
            decimal porcentaje = (decimal)_DAO.FindObjectByQuery("select Puntaje from EtapaVenta where Id = " + idEtapa);
            return porcentaje;
        }

        public IList<object> ObtenerEtapasVentasReportes(string hql)
        {
            ArrayList result = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);
            // Names for the nine result columns, in the order the query is expected to return
            // them; they are handed with the rows to Tools.GetDynamicObjects under the type name
            // EtapaVentaC.
            string[] alias = new string[] 
                        {  
                           "Id",
                           "EtapaClave",
                           "EtapaNombre",
                           "SubEtapaClave",
                           "SubEtapaNombre",
                           "Orden",
                           "Puntaje",
                           "Descripcion",
                           "Interactuar"
                        };
            return Tools.GetDynamicObjects(result, alias, "EtapaVentaC");
        }

        /// <summary>
        /// Only the first column of each row is used, and rows whose value is empty are skipped,
        /// including DBNull, whose ToString is empty; a null table yields an empty list.
        /// </summary>
        public IList<EtapaVentaRequisito> ObtenerRequisitosPorEtapa(int idEtapaVenta)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = contexto.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            IList<EtapaVentaRequisito> etapasRequisitos = new List<EtapaVentaRequisito>();
            
            DataTable DTetapasRequisitos = servicioBaseDatos.ObtenerRequisitosPorEtapa(idEtapaVenta, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            if (DTetapasRequisitos != null)
            {
                foreach (DataRow row in DTetapasRequisitos.Rows)
                {
                    if (!string.IsNullOrEmpty(row[0].ToString())) {
                        etapasRequisitos.Add(new EtapaVentaRequisito() { Requisito = row[0].ToString() });
                    }
                }
            }
            
            return etapasRequisitos;
        }

        public IList<EtapaVenta> ObtenerEtapasPorOportunidad(int idOportunidad)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = contexto.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            IList<EtapaVenta> etapasRequisitos = new List<EtapaVenta>();

            DataTable DTetapasRequisitos = servicioBaseDatos.ObtenerEtapasPorOportunidad(idOportunidad, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            if (DTetapasRequisitos != null)
            {
                foreach (DataRow row in DTetapasRequisitos.Rows)
                {
                    // Columns 0, 1 and 2 map to Nombre, Descripcion and Orden; the third must hold
                    // an int or the unboxing cast throws, and the stage's other fields keep their
                    // defaults.
                    etapasRequisitos.Add(new EtapaVenta() { Nombre = row[0].ToString(), Descripcion = row[1].ToString(), Orden = (int)row[2] });
                }
            }

            return etapasRequisitos;
        }

        public void Delete(EtapaVenta entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
