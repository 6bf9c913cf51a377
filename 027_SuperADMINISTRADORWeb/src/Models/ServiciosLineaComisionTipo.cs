/*
 * Manages LineaComisionTipo records with an access check on writes. Each public method forwards to
 * its SL counterpart. SaveSL and UpdateSL first get the ServiciosEmpresa object from the Spring
 * context and have it validate the company id held in the web session; a refusal throws
 * VelleLioException with ERROR0001. SaveSL also runs a duplicate-Clave check through the base
 * class before inserting. Reads and deletes go to the DAO without any check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using NHibernate.Dialect;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosLineaComisionTipo : ServiciosBarraBotones<LineaComisionTipo, int>, IServiciosLineaComisionTipo
    {
		private readonly ILineaComisionTipoDAO _DAO;


		private SessionManager sm = new SessionManager();
        public ServiciosLineaComisionTipo(ILineaComisionTipoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

		public SuperADMINISTRADOR.Core.LineaComisionTipo Save(LineaComisionTipo entity)
        {
            return SaveSL(entity); 
        }
 
		public LineaComisionTipo SaveSL(LineaComisionTipo entity)
        {
            var context = ContextRegistry.GetContext();
            var acceso = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must exist and hold an integer string: a missing key fails on
            // ToString and a non-numeric value fails in Convert.ToInt32, before ValidarAcceso
            // runs.
            bool pase = acceso.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!pase)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            string[] campos = { "Clave" };
            // Duplicate-key lookup on the Clave field, run only after the access check has passed
            // and before the insert.
            base.ExisteEntidadPorClave(campos, entity.Clave);

            return _DAO.Save(entity);
        }

         public LineaComisionTipo FindById(int id)
        {
            return FindByIdSL(id);
        }


        public LineaComisionTipo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        public IList<LineaComisionTipo> FindAll()
        {
            return FindAllSL();
        }


        public IList<LineaComisionTipo> FindAllSL()
        {
            return _DAO.FindAll();
        }


        public LineaComisionTipo Update(LineaComisionTipo entity)
        {
            return UpdateSL(entity);
        }

		public LineaComisionTipo UpdateSL(LineaComisionTipo entity)
        {
            var context = ContextRegistry.GetContext();
            var acceso = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Repeats the session access check from SaveSL, but there is no Clave duplicate check
            // on update.
            bool pase = acceso.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!pase)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        public void Delete(LineaComisionTipo entity)
        {
            DeleteSL(entity);
        }

		public void DeleteSL(LineaComisionTipo entity)
        {
            // No access check is made on delete, unlike save and update.
            _DAO.MakeTransient(entity);
        }
    }
}
