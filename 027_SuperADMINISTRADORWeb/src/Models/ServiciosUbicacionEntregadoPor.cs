/*
 * All four write methods (Save, SaveSL, Update, UpdateSL) repeat the same gate inline. Each
 * fetches ServiciosEmpresa from the Spring context, validates access for the session's idEmpresa,
 * and throws VelleLioException with ERROR0001 when refused. Only after passing does the method
 * call the DAO's Save or Update. FindById, FindAll and Delete forward to the DAO directly.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosUbicacionEntregadoPor : ServiciosBarraBotones<UbicacionEntregadoPor, int>, IServiciosUbicacionEntregadoPor
    {
        private readonly IUbicacionEntregadoPorDAO _DAO;

        public ServiciosUbicacionEntregadoPor(IUbicacionEntregadoPorDAO dao) : base(dao) { _DAO = dao; }

        /// <summary>
        /// The check comes before the write. Because the gate is copied into each write method
        /// rather than shared, any change to it must be made in all four places.
        /// </summary>
        public UbicacionEntregadoPor Save(UbicacionEntregadoPor entity)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            // Convert.ToInt32 parses the session value's string. A missing idEmpresa key fails
            // with NullReferenceException and non-integer text fails with FormatException, both
            // before ValidarAcceso runs. The 0 and false arguments are constants.
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),
                0, false);

            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(SuperADMINISTRADOR.Web.Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same body as Save, gate included.
        /// </summary>
        public UbicacionEntregadoPor SaveSL(UbicacionEntregadoPor entity)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),
                0, false);

            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(SuperADMINISTRADOR.Web.Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public UbicacionEntregadoPor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UbicacionEntregadoPor> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// The update path uses the identical gate. A refusal throws before _DAO.Update, leaving
        /// the stored record unchanged.
        /// </summary>
        public UbicacionEntregadoPor Update(UbicacionEntregadoPor entity)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),
                0, false);

            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(SuperADMINISTRADOR.Web.Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Duplicate of Update, gate and all.
        /// </summary>
        public UbicacionEntregadoPor UpdateSL(UbicacionEntregadoPor entity)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()),
                0, false);

            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(SuperADMINISTRADOR.Web.Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// The entity is handed to MakeTransient on the DAO.
        /// </summary>
        public void Delete(UbicacionEntregadoPor entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
