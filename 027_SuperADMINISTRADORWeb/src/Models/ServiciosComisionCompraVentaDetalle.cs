/*
 * Provides create, read, update and delete for ComisionCompraVentaDetalle records keyed by long;
 * each public method forwards to an SL counterpart that calls the injected DAO. Save and Update
 * first get the ServiciosEmpresa service from the Spring context, read the company id from the
 * current HTTP session and ask that service to validate access. If access is refused they throw
 * VelleLioException with Mensajes.ERROR0001. FindById, FindAll and Delete skip that check. The DAO
 * is shared with the ServiciosBarraBotones base class.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComisionCompraVentaDetalle : ServiciosBarraBotones<ComisionCompraVentaDetalle, long>, IServiciosComisionCompraVentaDetalle
    {
        private readonly IComisionCompraVentaDetalleDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosComisionCompraVentaDetalle(IComisionCompraVentaDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ComisionCompraVentaDetalle Save(ComisionCompraVentaDetalle entity)
        {
            return this.SaveSL(entity);
        }
        public ComisionCompraVentaDetalle SaveSL(ComisionCompraVentaDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servicios =(IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // This needs a live HTTP request whose "idEmpresa" session value is numeric: a missing
            // key makes ToString throw a NullReferenceException, and text such as "abc" makes
            // Convert.ToInt32 throw a FormatException, both before any access check.
            System.Int32 idEmpresa = System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString());
            bool acceso = _servicios.ValidarAcceso(idEmpresa, 0, false);
            if (!acceso)
            {
                // The exception is thrown before the DAO is touched, so a refused save writes
                // nothing.
                throw new VelleLioException(Mensajes.ERROR0001, 0,"");
            }
           
            return _DAO.Save(entity);

        }

        public ComisionCompraVentaDetalle FindById(long id)
        {
            return this.FindByIdSL(id);
        }
        public ComisionCompraVentaDetalle FindByIdSL(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<ComisionCompraVentaDetalle> FindAll() 
        {
            return this.FindAllSL();
        }
        public IList<ComisionCompraVentaDetalle> FindAllSL() 
        {
            return _DAO.FindAll();
        }

        public ComisionCompraVentaDetalle Update(ComisionCompraVentaDetalle entity) 
        {
            return this.UpdateSL(entity);
        }
        /// <summary>
        /// Repeats the SaveSL access check line for line, so any change to that rule must be made
        /// in both methods.
        /// </summary>
        public ComisionCompraVentaDetalle UpdateSL(ComisionCompraVentaDetalle entity) 
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            System.Int32 idEmpresa = System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString());
            bool acceso = _servicios.ValidarAcceso(idEmpresa, 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0,"");
            }
            return _DAO.Update(entity);
        }

        public void Delete(ComisionCompraVentaDetalle entity) 
        {
            this.DeleteSL(entity);
        }
        public void DeleteSL(ComisionCompraVentaDetalle entity) 
        {
            _DAO.MakeTransient(entity);
        }
    }
}
