/*
 * Exposes the catalog operations for EstadoOportunidad by forwarding each call to the
 * IEstadoOportunidadDAO given to the constructor, which is also passed to the
 * ServiciosBarraBotones base. No method adds logic of its own. The SL variants call the same DAO
 * Save and Update as the plain ones, and deletion goes through the DAO's MakeTransient.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstadoOportunidad : ServiciosBarraBotones<EstadoOportunidad, Int32>, IServiciosEstadoOportunidad
    {
        private readonly IEstadoOportunidadDAO _DAO;

        public ServiciosEstadoOportunidad(IEstadoOportunidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosCatalogo Members

        public EstadoOportunidad Save(EstadoOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Identical to Save. Both return whatever the DAO's Save returns, with no stamping or
        /// validation.
        /// </summary>
        public EstadoOportunidad SaveSL(EstadoOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public EstadoOportunidad FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EstadoOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public EstadoOportunidad Update(EstadoOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        public EstadoOportunidad UpdateSL(EstadoOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EstadoOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
