/*
 * Persists RetencionTotales entities through its DAO, and every public method forwards to its SL
 * counterpart. SaveSL checks company access for the session's idEmpresa, then saves a new
 * ImpRetenidos child through ServiciosRetencionImpRetenidos before saving the totals. Because of
 * that order, the totals are stored pointing at a persisted child. UpdateSL only checks access and
 * calls DAO Update. FindByIdSL, FindAllSL and DeleteSL go to the DAO with no check.
 */
#region Using Directives

using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using System.Web;

#endregion Using Directives

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRetencionTotales : ServiciosBarraBotones<RetencionTotales, int>, IServiciosRetencionTotales
    {
        private readonly IRetencionTotalesDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosRetencionTotales(IRetencionTotalesDAO dao)
            : base(dao)
		{
			_DAO = dao;
		}

        public RetencionTotales Save(RetencionTotales entity)
        {
            return SaveSL(entity);
        }

        public RetencionTotales SaveSL(RetencionTotales entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // This service is resolved before the access check, but it is only used once the check
            // has passed.
            var servImpRetenidos = (IServiciosRetencionImpRetenidos)ctx.GetObject("ServiciosRetencionImpRetenidos");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // An Id of 0 marks a child that has not been saved yet. The reference is replaced with
            // whatever Save returns. ImpRetenidos must not be null here, or reading Id throws.
            if (entity.ImpRetenidos.Id == 0)
            {
                entity.ImpRetenidos = servImpRetenidos.Save(entity.ImpRetenidos);
            }

            return _DAO.Save(entity);
        }

        public RetencionTotales FindById(int id)
        {
            return FindByIdSL(id);
        }

        public RetencionTotales FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        public IList<RetencionTotales> FindAll()
        {
            return FindAllSL();
        }

        public IList<RetencionTotales> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public RetencionTotales Update(RetencionTotales entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Unlike SaveSL, UpdateSL does not save an unsaved ImpRetenidos. The entity goes to the
        /// DAO with its child exactly as given.
        /// </summary>
        public RetencionTotales UpdateSL(RetencionTotales entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(RetencionTotales entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(RetencionTotales entity)
        {
            // Deletion goes straight to MakeTransient, with no access check.
            _DAO.MakeTransient(entity);
        }
    }
}
