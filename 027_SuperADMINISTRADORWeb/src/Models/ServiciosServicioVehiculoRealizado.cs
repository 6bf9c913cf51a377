/*
 * Service for ServicioVehiculoRealizado, keyed by a 64-bit id, in which every plain method
 * forwards to its SL counterpart. Saves and updates first confirm that the company in the HTTP
 * session has system access, using the company service from the Spring context. If access is
 * denied they throw before the DAO is touched. Lookups and deletes go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosServicioVehiculoRealizado : ServiciosBarraBotones<ServicioVehiculoRealizado, Int64>, IServiciosServicioVehiculoRealizado
    {
        private readonly IServicioVehiculoRealizadoDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosServicioVehiculoRealizado(IServicioVehiculoRealizadoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ServicioVehiculoRealizado Save(ServicioVehiculoRealizado entity)
        {
            // Forwarding means the plain entry point also gets the access check.
            return SaveSL(entity);

        }

        public ServicioVehiculoRealizado SaveSL(ServicioVehiculoRealizado entity)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs a request with idEmpresa in the session; a missing key makes ToString throw
            // before the check can run.
            bool accesoSistema = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!accesoSistema)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        public ServicioVehiculoRealizado FindById(long id)
        {
            // The id is long because the base class is typed with Int64.
            return FindByIdSL(id);
        }

        public ServicioVehiculoRealizado FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<ServicioVehiculoRealizado> FindAll()
        {
            return FindAllSL();
        }

        public IList<ServicioVehiculoRealizado> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ServicioVehiculoRealizado Update(ServicioVehiculoRealizado entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Updates get the same access check as saves before _DAO.Update runs.
        /// </summary>
        public ServicioVehiculoRealizado UpdateSL(ServicioVehiculoRealizado entity)
        {
            var ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool accesoSistema = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!accesoSistema)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(ServicioVehiculoRealizado entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletes do not run the access check.
        /// </summary>
        public void DeleteSL(ServicioVehiculoRealizado entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
