/*
 * Saves, finds, lists, updates and deletes TipoVale records through the DAO passed to the
 * constructor, which the ServiciosBarraBotones base class also receives. Save and SaveSL first let
 * ExisteEntidadPorClave check the entity's Clave. A ClaveExistenteException supplies a replacement
 * key that is parsed and assigned before saving. UpdateSL does the same as Update.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using SuperADMINISTRADOR.Web;
using System.Web.Util;
using System.Transactions;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoVale : ServiciosBarraBotones<TipoVale, Int32>, IServiciosTipoVale
    {
        private ITipoValeDAO _DAO;


        public ServiciosTipoVale(ITipoValeDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<TipoVale,int> Members
        public TipoVale Save(TipoVale entity)
        {
            try
            {
                String[] pNameProperty = { "Clave" };
                // The check covers only the Clave property; its value is boxed to object to fit
                // the call.
                ExisteEntidadPorClave(pNameProperty, (Object)entity.Clave);
            }
            catch (ClaveExistenteException exA)
            {
                // For example, ClaveNueva "8" saves the entity with Clave 8. A non-numeric or
                // out-of-range value makes Int32.Parse throw before anything is saved.
                entity.Clave = Int32.Parse(exA.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                // Other errors from the check stop the save and propagate to the caller.
                throw ex;
            }

            // Only reached when no conflict was reported, so the caller's Clave is saved as given.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Duplicates Save's logic line for line, so edits must be made to both.
        /// </summary>
        public TipoVale SaveSL(TipoVale entity)
        {
            try
            {
                String[] pNameProperty = { "Clave" };
                ExisteEntidadPorClave(pNameProperty, (Object)entity.Clave);
            }
            catch (ClaveExistenteException exA)
            {
                entity.Clave = Int32.Parse(exA.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _DAO.Save(entity);
        }
        public TipoVale FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoVale> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoVale Update(TipoVale entity)
        {
            return _DAO.Update(entity);
        }
        public TipoVale UpdateSL(TipoVale entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoVale entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
