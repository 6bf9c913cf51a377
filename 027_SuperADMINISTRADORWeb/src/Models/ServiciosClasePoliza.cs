/*
 * Service for ClasePoliza records keyed by int that forwards each call to the injected
 * IClasePolizaDAO, the same DAO given to the ServiciosBarraBotones base.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using VelleLio.Base.Excepciones;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using VelleLio.Base;
using SuperADMINISTRADOR.Web.Models;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClasePoliza : ServiciosBarraBotones<ClasePoliza, int>, IServiciosClasePoliza
    {
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IClasePolizaDAO _DAO;

        public ServiciosClasePoliza(SuperADMINISTRADOR.Core.DataInterfaces.IClasePolizaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// SaveSL and Save make the same call: neither looks at the Id, and both go straight to the
        /// DAO's Save and return its result.
        /// </summary>
        public ClasePoliza SaveSL(ClasePoliza entity)
        {
            return _DAO.Save(entity);
        }
        public ClasePoliza Save(ClasePoliza entity)
        {
            return _DAO.Save(entity);
        }

        public ClasePoliza FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClasePoliza> FindAll()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// Update and UpdateSL both return the DAO's Update result unchanged.
        /// </summary>
        public ClasePoliza Update(ClasePoliza entity)
        {
            return _DAO.Update(entity);

        }

        public ClasePoliza UpdateSL(ClasePoliza entity)
        {
            return _DAO.Update(entity);

        }

        /// <summary>
        /// Deletion goes through the DAO's MakeTransient.
        /// </summary>
        public void Delete(ClasePoliza entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
