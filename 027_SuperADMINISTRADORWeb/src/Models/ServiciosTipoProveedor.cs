/*
 * Gives DAO-backed save, lookup, list, update and delete for TipoProveedor. Save and SaveSL share
 * the same logic: they run the inherited Clave check, and when it throws ClaveExistenteException
 * they store the entity under the replacement key that exception carries instead of failing.
 * UpdateSL matches Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoProveedor : ServiciosBarraBotones<TipoProveedor, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoProveedor
    {
        private ITipoProveedorDAO _DAO;

        public ServiciosTipoProveedor(ITipoProveedorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoProveedor Save(TipoProveedor entity)
        {
            try
            {
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException sqlEx)
            {
                // The replacement key comes as a string and is parsed as int; a non-numeric value
                // makes int.Parse throw, and nothing is saved. Example: Clave 5 requested,
                // exception with ClaveNueva "6", entity saved with Clave 6.
                entity.Clave = int.Parse(sqlEx.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                // Any other failure of the check is thrown on, and no save happens.
                throw ex;
            }
            // Reached only when the check completes without throwing, so the requested Clave is
            // kept.
            return _DAO.Save(entity);
        }

        public TipoProveedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoProveedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoProveedor Update(TipoProveedor entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoProveedor entity)
        {
            _DAO.MakeTransient(entity);
        }

        public TipoProveedor UpdateSL(TipoProveedor entity)
        {
            return _DAO.Update(entity);
        }
        public TipoProveedor SaveSL(TipoProveedor entity)
        {
            try
            {
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException sqlEx)
            {
                // Same key-replacement recovery as in Save.
                entity.Clave = int.Parse(sqlEx.ClaveNueva);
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
