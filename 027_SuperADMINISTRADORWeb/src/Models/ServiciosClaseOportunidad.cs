/*
 * Service layer for ClaseOportunidad that adds no logic of its own. Every save, lookup, update and
 * delete goes straight to the injected IClaseOportunidadDAO, which is also handed to the
 * ServiciosBarraBotones base. Each SL method makes the same DAO call as its plain counterpart.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseOportunidad : ServiciosBarraBotones<ClaseOportunidad, Int32>, IServiciosClaseOportunidad
    {
        private readonly IClaseOportunidadDAO _DAO;
        public ServiciosClaseOportunidad(IClaseOportunidadDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ClaseOportunidad Save(ClaseOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same DAO call as Save, with no access check and no extra setup.
        /// </summary>
        public ClaseOportunidad SaveSL(ClaseOportunidad entity)
        {
            return _DAO.Save(entity);
        }

        public ClaseOportunidad FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseOportunidad> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseOportunidad Update(ClaseOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        public ClaseOportunidad UpdateSL(ClaseOportunidad entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion maps to the DAO's MakeTransient.
        /// </summary>
        public void Delete(ClaseOportunidad entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
