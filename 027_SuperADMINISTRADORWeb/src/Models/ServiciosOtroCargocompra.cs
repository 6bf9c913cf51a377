/*
 * Persists OtroCargoCompra records. Each save or update path first asks ServiciosEmpresa, taken
 * from the Spring context, whether the session company has access, and throws VelleLioException
 * with Mensajes.ERROR0001 when it does not. FindById, FindAll and Delete call the DAO directly
 * with no such check.
 */
using System;
using System.Collections.Generic;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOtroCargoCompra : ServiciosBarraBotones<OtroCargoCompra, int>, IServiciosOtroCargoCompra
    {
        private readonly IOtroCargoCompraDAO _DAO;
        /// <summary>
        /// Holds idEmpresa; a value that is not an integer makes Convert.ToInt32 throw before
        /// access is checked.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosOtroCargoCompra(IOtroCargoCompraDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        /// <summary>
        /// Only this path also validates Clave with ExisteEntidadPorClave, after the access check
        /// and before the DAO save; SaveSL saves without that step and lets nothing it throws be
        /// caught here.
        /// </summary>
        public OtroCargoCompra Save(OtroCargoCompra entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session company id is passed along with the fixed arguments 0 and false.
            bool res = servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            //Se valida que la Clave exista
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public OtroCargoCompra SaveSL(OtroCargoCompra entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool res = servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        public OtroCargoCompra FindById(int id)
        {
            return _DAO.FindById(id);
        }



        public IList<OtroCargoCompra> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// UpdateSL and Update behave identically: access check, then DAO update.
        /// </summary>
        public OtroCargoCompra UpdateSL(OtroCargoCompra entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool res = servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }
        public OtroCargoCompra Update(OtroCargoCompra entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool res = servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }
        /// <summary>
        /// No access check here; MakeTransient removes the entity.
        /// </summary>
        public void Delete(OtroCargoCompra entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
