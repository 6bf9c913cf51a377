/*
 * Service for cp_DocumentoAduanero whose public Save, FindById, FindAll, Update and Delete each
 * forward to a matching SL method, which does the work through the injected DAO. Save and Update
 * first resolve ServiciosEmpresa from the Spring context and have it validate access for the
 * company id held in the web session, throwing VelleLioException with ERROR0001 when refused. Save
 * also calls ExisteEntidadPorClave on Clave before persisting; reads and Delete reach the DAO
 * without these steps.
 */
using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_DocumentoAduanero : ServiciosBarraBotones<cp_DocumentoAduanero, int>, IServicioscp_DocumentoAduanero
    {

        private readonly Icp_DocumentoAduaneroDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public Servicioscp_DocumentoAduanero(Icp_DocumentoAduaneroDAO dao) : base(dao) {
            _DAO = dao;
        }
        
        public cp_DocumentoAduanero Save(cp_DocumentoAduanero entity)
        {
            return SaveSL(entity);
        }
        public cp_DocumentoAduanero SaveSL(cp_DocumentoAduanero entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa oServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs Session["idEmpresa"] set to integer text: a missing entry fails at ToString
            // and non-numeric text fails in Convert.ToInt32, both before the DAO is reached.
            var oAutorizacion = oServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!oAutorizacion)
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");

            // Field names and values are paired by position, here the single field Clave with this
            // entity's value, and the call runs before the insert.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public cp_DocumentoAduanero FindById(int id)
        {
            return FindByIdSL(id);
        }
        public cp_DocumentoAduanero FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<cp_DocumentoAduanero> FindAll()
        {
            return FindAllSL();
        }
        public IList<cp_DocumentoAduanero> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public cp_DocumentoAduanero Update(cp_DocumentoAduanero entity)
        {
            return UpdateSL(entity);
        }
        public cp_DocumentoAduanero UpdateSL(cp_DocumentoAduanero entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa oServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same session access check as SaveSL, but there is no ExisteEntidadPorClave call
            // before the update.
            var oAutorizacion = oServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!oAutorizacion)
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");

            return _DAO.Update(entity);
        }

        public void Delete(cp_DocumentoAduanero entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(cp_DocumentoAduanero entity)
        {

            _DAO.MakeTransient(entity);
        }
    }
}
