/*
 * Persists photo configurations together with their child list of quality articles. Save and
 * Update first point each child's ConfiguracionFotografia back at the parent. Update also runs a
 * raw SQL delete, inside the transaction already open for the session's current database. It
 * removes every tblArticulosCalidadFotografia row of this configuration whose id is missing from
 * the incoming list, so only the rows the entity still holds survive before _DAO.Update runs.
 * Reads and Delete hand off directly to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Handlers;
using System.Web;
using VelleLio.Base;
using Microsoft.Win32;
using VelleLio.Base.Security;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Base.Data;
using System.Data;
using NHibernate.Transform;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionesFotografia : ServiciosBarraBotones<ConfiguracionesFotografia, int>,IServiciosConfiguracionesFotografia
    {
        #region -------------------[ Servicios ]-------------------

        #region Atributos

        private readonly IConfiguracionesFotografiaDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, which Update uses to find the transaction already open for
        /// this request's database.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        #endregion

        #region Constructor

        public ServiciosConfiguracionesFotografia(IConfiguracionesFotografiaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion


        #region Metodos Base

        public ConfiguracionesFotografia Save(ConfiguracionesFotografia entity)
        {
            // A null or empty list leaves the children untouched. Otherwise each child gets the
            // parent reference so it is tied to this configuration when persisted.
            if (entity.ArticulosCalidad != null)
            {
                if (entity.ArticulosCalidad.Count > 0)
                {
                    foreach (ArticuloCalidadFotografia afc in entity.ArticulosCalidad)
                    {
                        afc.ConfiguracionFotografia = entity;
                    }
                }
            }
            
            return _DAO.Save(entity);
        }

        public ConfiguracionesFotografia FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionesFotografia> FindAll()
        {
            return _DAO.FindAll();
        }

        public ConfiguracionesFotografia Update(ConfiguracionesFotografia entity)
        {
            IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos sbd = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");

            // Using the current transaction makes the delete commit or roll back together with the
            // later entity update.
            System.Data.SqlClient.SqlTransaction t = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<long> lstIdExcluir = new List<long>();

            // When ArticulosCalidad is null, no rows are deleted at all. An empty but non-null
            // list instead deletes every child row of this configuration.
            if (entity.ArticulosCalidad != null)
            {
                if (entity.ArticulosCalidad.Count > 0)
                {
                    foreach (ArticuloCalidadFotografia afc in entity.ArticulosCalidad)
                    {
                        afc.ConfiguracionFotografia = entity;
                        lstIdExcluir.Add(afc.Id);
                    }
                }

                string strNotIn = string.Empty;

                // Example: child ids 4 and 9 give " and id not in (4,9)", so all other rows for
                // this configuration are deleted. New children with id 0 add 0 to the list.
                if (lstIdExcluir.Count > 0)
                {
                    strNotIn = String.Join(",", lstIdExcluir.Select(n => n.ToString()).ToArray());
                    strNotIn = " and id not in (" + strNotIn + ")";
                }

                string strDelete = "Delete FROM tblArticulosCalidadFotografia WHERE idConfiguracionFotografia =  " +  entity.Id.ToString() + strNotIn;
                
                sbd.ExecuteNonQuery(strDelete, t);
                
            }

            // The update runs after the delete, so the surviving children are the ones written
            // back.
            ConfiguracionesFotografia confFotogr = _DAO.Update(entity);
            return confFotogr;
        }
                
        public void Delete(ConfiguracionesFotografia entity)
        {
            // Deletion goes through MakeTransient with no access check.
            _DAO.MakeTransient(entity);
        }

        #endregion

        #endregion

    }
}
