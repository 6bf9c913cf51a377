/*
 * This CRUD service follows a two-layer pattern: Save, FindById, FindAll, Update and Delete each
 * forward to a matching SL method, which does the real work. The two write paths, SaveSL and
 * UpdateSL, are gated. They resolve ServiciosEmpresa from the Spring context, pass it the integer
 * company id read from the HTTP session, and abort with a VelleLioException when access is
 * refused. Lookups and DeleteSL call the DAO with no gate.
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
    public class ServiciosCapturaPolizaDetalleComprobanteExtranjero : ServiciosBarraBotones<CapturaPolizaDetalleComprobanteExtranjero, int>, IServiciosCapturaPolizaDetalleComprobanteExtranjero
    {
        private readonly ICapturaPolizaDetalleComprobanteExtranjeroDAO _DAO;

        public ServiciosCapturaPolizaDetalleComprobanteExtranjero(ICapturaPolizaDetalleComprobanteExtranjeroDAO dao) : base(dao) { _DAO = dao; }

        public CapturaPolizaDetalleComprobanteExtranjero Save(CapturaPolizaDetalleComprobanteExtranjero entity)
        {
            return SaveSL(entity);
        }


        /// <summary>
        /// Save forwards here, so both entry points pass the same access check before the DAO
        /// write.
        /// </summary>
        public CapturaPolizaDetalleComprobanteExtranjero SaveSL(CapturaPolizaDetalleComprobanteExtranjero entity)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            // The session value must exist and parse as an integer. Otherwise ToString or
            // Convert.ToInt32 throws before ValidarAcceso is called.
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 
                0, false);

            if (!acceso)
            {
                // The throw comes before the DAO is touched, so a refused company leaves the
                // entity unsaved. ERROR0001 is the message key, and the 0 and empty string are
                // fixed arguments.
                throw new VelleLio.Base.Excepciones.VelleLioException(SuperADMINISTRADOR.Web.Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public CapturaPolizaDetalleComprobanteExtranjero FindById(int id)
        {
            return FindByIdSL(id);
        }


        public CapturaPolizaDetalleComprobanteExtranjero FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CapturaPolizaDetalleComprobanteExtranjero> FindAll()
        {
            return FindAllSL();
        }


        public IList<CapturaPolizaDetalleComprobanteExtranjero> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public CapturaPolizaDetalleComprobanteExtranjero Update(CapturaPolizaDetalleComprobanteExtranjero entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// This mirrors SaveSL: the same context lookup and session-based check, then Update on the
        /// DAO instead of Save.
        /// </summary>
        public CapturaPolizaDetalleComprobanteExtranjero UpdateSL(CapturaPolizaDetalleComprobanteExtranjero entity)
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

        public void Delete(CapturaPolizaDetalleComprobanteExtranjero entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Delete forwards here, and the entity is passed to MakeTransient on the DAO.
        /// </summary>
        public void DeleteSL(CapturaPolizaDetalleComprobanteExtranjero entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
