/*
 * Stores and retrieves TipoProveedorClase records through the injected DAO. Both save paths first
 * pass the entity's Clave to the base class's ExisteEntidadPorClave. If that raises
 * ClaveExistenteException, the entity takes the numeric key carried by the exception and is saved
 * with it; otherwise it is saved unchanged. UpdateSL and SaveSL behave the same as Update and
 * Save.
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
    public class ServiciosTipoProveedorClase : ServiciosBarraBotones<TipoProveedorClase, Int32>, IServiciosTipoProveedorClase
    {
        private ITipoProveedorClaseDAO _DAO;


        public ServiciosTipoProveedorClase(ITipoProveedorClaseDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<TipoProveedorClase,int> Members
        public TipoProveedorClase Save(TipoProveedorClase entity)
        {
            try
            {
                // The check looks at the single property named Clave; the integer value is boxed
                // to object for the call.
                String[] pNameProperty = { "Clave" };
                ExisteEntidadPorClave(pNameProperty, (Object)entity.Clave);
            }
            catch (ClaveExistenteException exA)
            {
                // ClaveNueva must parse as an Int32, e.g. "15" gives Clave 15. Otherwise
                // Int32.Parse throws FormatException or OverflowException and nothing is saved. An
                // exception from Save here is not caught by the next catch.
                entity.Clave = Int32.Parse(exA.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                // Any other failure of the check reaches the caller and the entity is not saved.
                throw ex;
            }

            // Reached only when the check returned normally, so the entity keeps its original
            // Clave.
            return _DAO.Save(entity);
        }
        public TipoProveedorClase FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoProveedorClase> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoProveedorClase Update(TipoProveedorClase entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoProveedorClase entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion


        public TipoProveedorClase UpdateSL(TipoProveedorClase entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Repeats Save's key handling instead of calling Save, so a change to one must be copied
        /// to the other.
        /// </summary>
        public TipoProveedorClase SaveSL(TipoProveedorClase entity)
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
    }
}
