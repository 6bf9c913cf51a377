/*
 * Service layer for TipoOpTercero records keyed by int: each CRUD method hands the entity or id to
 * the DAO injected in the constructor, which the base button-bar service also receives. Save is
 * the only method that adds a step, running the inherited key check on Clave before storing.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using log4net;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoOpTercero : ServiciosBarraBotones<TipoOpTercero ,int>, IServiciosTipoOpTercero, IGenericServices<TipoOpTercero, int>
    {
        private ITipoOpTerceroDAO _DAO;

        public ServiciosTipoOpTercero(ITipoOpTerceroDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #region IGenericService Members

        public TipoOpTercero Save(TipoOpTercero entity)
        {
            string[] properties = { "Clave" };
            // The DAO save is reached only if this check on the Clave value returns normally;
            // Update does not run it.
            ExisteEntidadPorClave(properties, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoOpTercero FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoOpTercero> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoOpTercero Update(TipoOpTercero entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoOpTercero entity)
        {
            // Delete goes through MakeTransient rather than a method named Delete.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
