/*
 * Provides create, read, update and delete operations for c_MetodoPago over an injected DAO, with
 * each public method delegating to its SL-suffixed twin. SaveSL and UpdateSL each pull
 * ServiciosEmpresa from the Spring ContextRegistry and call ValidarAcceso with the session's
 * idEmpresa and 0, throwing VelleLioException(Mensajes.ERROR0001) if it returns false. No
 * key-uniqueness check runs before saving. FindById, FindAll and Delete pass directly to the DAO.
 */
using System;
using System.Collections.Generic;

using VelleLio.Base.Excepciones;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Spring.Transaction.Interceptor;

using Spring.Context.Support;
using VelleLio.Base.View;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{

    public class Serviciosc_MetodoPago : ServiciosBarraBotones<c_MetodoPago, int>, IServiciosc_MetodoPago
    {
        /// <summary>
        /// Holds the same DAO that the constructor also hands to the base class.
        /// </summary>
        private readonly Ic_MetodoPagoDAO _DAO;

        SessionManager sm = new SessionManager();

        public Serviciosc_MetodoPago(Ic_MetodoPagoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public c_MetodoPago Save(c_MetodoPago entity)
        {
            return SaveSL(entity);
        }

        public c_MetodoPago SaveSL(c_MetodoPago entity)
        {
            var context = ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // The session value is read as a string and converted, so a null entry fails at
            // ToString and a non-integer entry fails in Convert.ToInt32 before validation.
            var resultado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // The entity goes to the DAO unchanged once access passes, with no duplicate check on
            // any property.
            return _DAO.Save(entity);
        }

        public c_MetodoPago FindById(int id)
        {
            return FindByIdSL(id);
        }
        public c_MetodoPago FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<c_MetodoPago> FindAll()
        {
            return FindAllSL();
        }
        public IList<c_MetodoPago> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public c_MetodoPago Update(c_MetodoPago entity)
        {
            return UpdateSL(entity);
        }
        public c_MetodoPago UpdateSL(c_MetodoPago entity)
        {
            var context = ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // This repeats SaveSL's gate, so any change to the access rule has to be made in both
            // places.
            var resultado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(c_MetodoPago entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(c_MetodoPago entity)
        {
            // This path uses neither HttpContext nor ValidarAcceso.
            _DAO.MakeTransient(entity);
        }

    }

}
