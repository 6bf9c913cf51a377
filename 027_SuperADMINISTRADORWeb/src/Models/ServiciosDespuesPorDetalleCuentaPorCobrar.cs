/*
 * Persists DespuesPorDetalleCuentaPorCobrar entities through its DAO. The public Save, Update,
 * FindById, FindAll and Delete methods each forward to their SL counterpart, which holds the
 * actual logic. SaveSL and UpdateSL resolve ServiciosEmpresa from the Spring context and validate
 * access for the company id in the HTTP session. When validation fails, they throw
 * VelleLioException with Mensajes.ERROR0001 and nothing is persisted. Reads and deletes go
 * straight to the DAO without that check.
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
    public class ServiciosDespuesPorDetalleCuentaPorCobrar : ServiciosBarraBotones<DespuesPorDetalleCuentaPorCobrar, int>, IServiciosDespuesPorDetalleCuentaPorCobrar
    {
        private readonly IDespuesPorDetalleCuentaPorCobrarDAO _DAO;
        private SessionManager sm = new SessionManager();

        public ServiciosDespuesPorDetalleCuentaPorCobrar(IDespuesPorDetalleCuentaPorCobrarDAO dao)
            : base(dao)
		{
			_DAO = dao;
		}

        public DespuesPorDetalleCuentaPorCobrar Save(DespuesPorDetalleCuentaPorCobrar entity)
        {
            // Save has no logic of its own. Any change made to SaveSL, including the access check,
            // also applies to Save.
            return SaveSL(entity);
        }

        public DespuesPorDetalleCuentaPorCobrar SaveSL(DespuesPorDetalleCuentaPorCobrar entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session must hold a numeric idEmpresa. Otherwise the conversion throws before
            // ValidarAcceso is reached.
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        public DespuesPorDetalleCuentaPorCobrar FindById(int id)
        {
            return FindByIdSL(id);
        }

        public DespuesPorDetalleCuentaPorCobrar FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        public IList<DespuesPorDetalleCuentaPorCobrar> FindAll()
        {
            return FindAllSL();
        }

        public IList<DespuesPorDetalleCuentaPorCobrar> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public DespuesPorDetalleCuentaPorCobrar Update(DespuesPorDetalleCuentaPorCobrar entity)
        {
            return UpdateSL(entity);
        }

        public DespuesPorDetalleCuentaPorCobrar UpdateSL(DespuesPorDetalleCuentaPorCobrar entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool validaAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!validaAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // The DAO updates the entity only after the same access check that SaveSL performs has
            // passed.
            return _DAO.Update(entity);
        }

        public void Delete(DespuesPorDetalleCuentaPorCobrar entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(DespuesPorDetalleCuentaPorCobrar entity)
        {
            // Deletion uses MakeTransient directly, with no session or access check.
            _DAO.MakeTransient(entity);
        }
    }
}
