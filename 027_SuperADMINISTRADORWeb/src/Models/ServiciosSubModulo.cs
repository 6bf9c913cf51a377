/*
 * Serves SubModulo records, putting a company access check in front of writes. Save and Update
 * fetch the ServiciosEmpresa object from the Spring application context on each call and ask
 * ValidarAcceso about the company id held in the session manager. If access is refused they throw
 * before the DAO is called, so nothing is written. FindById, FindAll and Delete skip this check.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using Spring.Context.Support;
using NHibernate.Exceptions;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSubModulo : ServiciosBarraBotones<SubModulo, int>, IServiciosSubModulo
    {
        #region DAO

        private readonly ISubModuloDAO _DAO;
        /// <summary>
        /// Created once per service instance; its idEmpresa supplies the company id for the access
        /// check.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new SessionManager();
        
        public ServiciosSubModulo(ISubModuloDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion
        #region IGenericBaseServices<SubModulo,int> Members

        public SubModulo Save(SubModulo entity)
        {
            // The company service is looked up by name on every call rather than injected, so the
            // context must define an object named "ServiciosEmpresa" that implements
            // IServiciosEmpresa, or the cast throws.
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            var salvando = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // idEmpresa goes through ToString and Convert.ToInt32, so a value that is not a whole
            // number throws FormatException.
            bool tieneAcceso = salvando.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                // Throwing here means the entity never reaches the DAO.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public SubModulo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SubModulo> FindAll()
        {
            return _DAO.FindAll();
        }

        public SubModulo Update(SubModulo entity)
        {
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            var salvando = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same access check as in Save, repeated here.
            bool tieneAcceso = salvando.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public void Delete(SubModulo entity)
        {
            // Deletion runs without the access check that Save and Update require.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
