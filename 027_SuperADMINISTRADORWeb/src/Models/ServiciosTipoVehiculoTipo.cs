/*
 * Thin service over ITipoVehiculoTipoDAO for TipoVehiculoTipo records. Every method forwards
 * directly to the DAO. The SL variants of save and update make exactly the same calls as the plain
 * ones, adding no access, key or audit step.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Data.SqlClient;

    using NHibernate;
    using NHibernate.Criterion;

    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;

    public class ServiciosTipoVehiculoTipo : ServiciosBarraBotones<TipoVehiculoTipo, int>, IServiciosTipoVehiculoTipo
    {
        private readonly ITipoVehiculoTipoDAO _DAO;

        public ServiciosTipoVehiculoTipo(ITipoVehiculoTipoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region ITipoVehiculoTipoDAO Members

        public TipoVehiculoTipo Save(TipoVehiculoTipo entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same DAO call as Save, with nothing run before it.
        /// </summary>
        public TipoVehiculoTipo SaveSL(TipoVehiculoTipo entity)
        {
            return _DAO.Save(entity);
        }

        public TipoVehiculoTipo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoVehiculoTipo> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoVehiculoTipo Update(TipoVehiculoTipo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Same DAO call as Update; no permission check or audit stamp is applied.
        /// </summary>
        public TipoVehiculoTipo UpdateSL(TipoVehiculoTipo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoVehiculoTipo entity)
        {
            // Deletion uses MakeTransient. This class has no DeleteSL method.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
