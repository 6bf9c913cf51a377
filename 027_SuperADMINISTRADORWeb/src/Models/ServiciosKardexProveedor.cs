/*
 * Saves, looks up, updates and deletes KardexProveedor records by forwarding each call to the
 * injected DAO. Save and Update first resolve the ServiciosEmpresa object from the Spring context
 * and ask it to validate access for the company id stored in the current HTTP session. A false
 * result raises VelleLioException with Mensajes.ERROR0001 before anything is written. FindById,
 * FindAll and Delete reach the DAO with no such check.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class ServiciosKardexProveedor : ServiciosBarraBotones<Core.KardexProveedor, int>, IServiciosKardexProveedor
    {
        private readonly IKardexProveedorDAO _DAO;

        public ServiciosKardexProveedor(IKardexProveedorDAO dao)
            : base(dao)
        {
            _DAO = dao;

        }

        #region Métodos

        public Core.KardexProveedor Save(KardexProveedor entity)
        {

            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // This needs a live HTTP request with an idEmpresa session entry: a missing entry
            // fails on ToString, and a non-numeric one fails in Convert.ToInt32.
            bool valSession = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);


            if (!valSession)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public Core.KardexProveedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Core.KardexProveedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public Core.KardexProveedor Update(KardexProveedor entity)
        {
            // Update runs the same guard as Save, so a denied update never reaches the DAO.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool valSession = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);


            if (!valSession)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);




        }

        public void Delete(KardexProveedor entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
