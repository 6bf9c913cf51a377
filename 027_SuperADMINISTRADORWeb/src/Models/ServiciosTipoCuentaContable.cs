/*
 * Service for TipoCuentaContable records in which each public operation forwards to its SL
 * counterpart, so both names run the same code. Saves and updates first ask ServiciosEmpresa,
 * fetched by name from the Spring context, whether the company stored under "idEmpresa" in the
 * current HTTP session has access, and throw ERROR0001 if not. Reads and deletes go straight to
 * the DAO without that check.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
 
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCuentaContable : ServiciosBarraBotones<TipoCuentaContable, int>, IServiciosTipoCuentaContable
    {
        private readonly ITipoCuentaContableDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosTipoCuentaContable(ITipoCuentaContableDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        public TipoCuentaContable Save(TipoCuentaContable entity)
        {
            return SaveSL(entity);
        }

        public TipoCuentaContable SaveSL(TipoCuentaContable entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            // The session value goes through ToString and Convert.ToInt32, so the call must run
            // inside an HTTP request whose session holds a numeric idEmpresa.
            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // The key check runs only after access is granted and only on Clave; any exception it
            // raises stops the save.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoCuentaContable FindById(int id)
        {
            return FindByIdSL(id);
        }

        public TipoCuentaContable FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCuentaContable> FindAll()
        {
            return FindAllSL();
        }

        public IList<TipoCuentaContable> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public TipoCuentaContable Update(TipoCuentaContable entity)
        {
            return UpdateSL(entity);
        }
        public TipoCuentaContable UpdateSL(TipoCuentaContable entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            // Updates repeat the access check but skip the key check, so a changed Clave is not
            // checked here.
            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(TipoCuentaContable entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// The entity is handed to the DAO's MakeTransient without any access check.
        /// </summary>
        public void DeleteSL(TipoCuentaContable entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
