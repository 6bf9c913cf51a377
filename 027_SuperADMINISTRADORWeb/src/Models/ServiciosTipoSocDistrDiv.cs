/*
 * Provides create, read, update and delete operations for TipoSocDistrDiv entities over an
 * injected DAO, with each public method forwarding to an SL-suffixed counterpart that does the
 * work. Before saving or updating, it resolves ServiciosEmpresa from the Spring context and calls
 * ValidarAcceso with the session's idEmpresa, throwing VelleLioException(Mensajes.ERROR0001) on
 * false. Saving also calls the base ExisteEntidadPorClave on Clave before persisting. Reads and
 * deletes go straight to the DAO.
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

    public class ServiciosTipoSocDistrDiv : ServiciosBarraBotones<TipoSocDistrDiv, int>, IServiciosTipoSocDistrDiv
    {
        /// <summary>
        /// Holds the same DAO instance passed to the base class, typed to the entity-specific
        /// interface.
        /// </summary>
        private readonly ITipoSocDistrDivDAO _DAO;

        SessionManager sm = new SessionManager();

        public ServiciosTipoSocDistrDiv(ITipoSocDistrDivDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public TipoSocDistrDiv Save(TipoSocDistrDiv entity)
        {
            return SaveSL(entity);
        }

        public TipoSocDistrDiv SaveSL(TipoSocDistrDiv entity)
        {
            // The context and ServiciosEmpresa are looked up on every call and never cached in a
            // field.
            var context = ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");


            // Needs a live HttpContext with a session entry "idEmpresa". A missing entry throws
            // NullReferenceException at ToString, and a non-numeric one throws FormatException in
            // Convert.ToInt32, both before the DAO is touched.
            var resultado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Runs before _DAO.Save, so anything this base check throws stops the save. The
            // property name "Clave" pairs with the value entity.Clave.
            string[] PropsCheck = { "Clave" };
            this.ExisteEntidadPorClave(PropsCheck, entity.Clave);

            return _DAO.Save(entity);
        }

        public TipoSocDistrDiv FindById(int id)
        {
            return FindByIdSL(id);
        }
        public TipoSocDistrDiv FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoSocDistrDiv> FindAll()
        {
            return FindAllSL();
        }
        public IList<TipoSocDistrDiv> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public TipoSocDistrDiv Update(TipoSocDistrDiv entity)
        {
            return UpdateSL(entity);
        }
        public TipoSocDistrDiv UpdateSL(TipoSocDistrDiv entity)
        {
            var context = ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // Same access gate as SaveSL, but updates skip the Clave check.
            var resultado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(TipoSocDistrDiv entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(TipoSocDistrDiv entity)
        {
            // Delete reads no session and runs no ValidarAcceso check, so unlike Save and Update
            // it needs no HTTP request.
            _DAO.MakeTransient(entity);
        }

    }

}
