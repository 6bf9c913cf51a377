/*
 * Offers CRUD for ComisionCompraVentaDetalleArticulo, the per-item detail of a commission. The
 * public methods are one-line forwards to SL-suffixed versions, and those versions do the work
 * with the DAO given to the constructor. Save and Update are guarded: the company id stored in the
 * web session is checked by ServiciosEmpresa.ValidarAcceso from the Spring container, and a
 * refusal throws ERROR0001. FindById, FindAll and Delete use the DAO directly with no guard.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service keyed by int on top of ServiciosBarraBotones, sharing one DAO with its base class.
    /// </summary>
    public class ServiciosComisionCompraVentaDetalleArticulo: ServiciosBarraBotones<SuperADMINISTRADOR.Core.ComisionCompraVentaDetalleArticulo, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosComisionCompraVentaDetalleArticulo
    {
        /// <summary>
        /// Typed DAO used by every SL method; set once in the constructor.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IComisionCompraVentaDetalleArticuloDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosComisionCompraVentaDetalleArticulo(SuperADMINISTRADOR.Core.DataInterfaces.IComisionCompraVentaDetalleArticuloDAO dao)
            : base(dao)
          {
              _DAO= dao;
          }

        /// <summary>
        /// Forwards to SaveSL; any rejection or DAO failure propagates unchanged.
        /// </summary>
        public ComisionCompraVentaDetalleArticulo Save(ComisionCompraVentaDetalleArticulo entity)
        {
              return SaveSL(entity);    
        }
        /// <summary>
        /// The container lookup and the access check run on every call, and the entity is saved
        /// only if ValidarAcceso returns true for the session's company.
        /// </summary>
        public ComisionCompraVentaDetalleArticulo SaveSL(ComisionCompraVentaDetalleArticulo entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa iServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Session["idEmpresa"] must hold an integer string; a missing key gives
            // NullReferenceException and a non-numeric value gives FormatException.
            bool valido = iServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), default(int), false);

            if (!valido)
            {
                // Rejection stops the save here with ERROR0001.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public ComisionCompraVentaDetalleArticulo FindById(int id)
        {
            return FindByIdSL(id);
        }
        /// <summary>
        /// Plain DAO lookup with no company validation.
        /// </summary>
        public ComisionCompraVentaDetalleArticulo FindByIdSL(int id)
        {

            return _DAO.FindById(id);
        }
        public IList<ComisionCompraVentaDetalleArticulo> FindAll()
        {
           return FindAllSL();
        }
        public IList<ComisionCompraVentaDetalleArticulo> FindAllSL()
         {

            return _DAO.FindAll();
         }


        public ComisionCompraVentaDetalleArticulo Update(ComisionCompraVentaDetalleArticulo entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// Guarded exactly like SaveSL, so both write paths enforce the same company check.
        /// </summary>
        public ComisionCompraVentaDetalleArticulo UpdateSL(ComisionCompraVentaDetalleArticulo entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa iServiciosEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool valido = iServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), default(int), false);

            if (!valido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);


        }

        public void Delete(ComisionCompraVentaDetalleArticulo entity)
        {
           DeleteSL(entity);
        }
        /// <summary>
        /// No access validation before MakeTransient removes the entity through the DAO.
        /// </summary>
        public void DeleteSL(ComisionCompraVentaDetalleArticulo entity)
        {
            _DAO.MakeTransient(entity);
         
        }


    }
}
