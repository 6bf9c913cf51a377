/*
 * Wraps the ProduccionUnitariaCostoDirectoIndirecto DAO with a company access check on each write.
 * Save, SaveSL, Update and UpdateSL each fetch ServiciosEmpresa from the Spring context and read
 * idEmpresa from the current HTTP session. When ValidarAcceso returns false, they throw
 * VelleLioException with Mensajes.ERROR0001 before touching the DAO. Save alone also replaces null
 * Nombre and Descripcion values on the attached CostoDirectoIndirecto with empty strings.
 * FindById, FindAll and Delete call the DAO directly.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Linq.Expressions;

namespace SuperADMINISTRADOR.Web.Models {
	public class ServiciosProduccionUnitariaCostoDirectoIndirecto: ServiciosBarraBotones<ProduccionUnitariaCostoDirectoIndirecto, Int32>, IServiciosProduccionUnitariaCostoDirectoIndirecto {
		private readonly IProduccionUnitariaCostoDirectoIndirectoDAO _DAO;

		public ServiciosProduccionUnitariaCostoDirectoIndirecto(IProduccionUnitariaCostoDirectoIndirectoDAO dao)
			: base(dao) {
			_DAO = dao;
		}

		public ProduccionUnitariaCostoDirectoIndirecto Save(ProduccionUnitariaCostoDirectoIndirecto entity) {
			var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs a live HTTP request with idEmpresa in session. A missing entry makes ToString
            // throw, and a non-numeric value makes Convert.ToInt32 throw a FormatException, both
            // before access is checked.
            bool tieneAcceso = servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // Throwing here means a denied caller never reaches the DAO, so nothing is written.
            if (!tieneAcceso) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }

            // Null strings on the related CostoDirectoIndirecto become empty strings. For example,
            // Nombre null with Descripcion "x" is saved as Nombre "" and Descripcion "x". A null
            // CostoDirectoIndirecto is left as is.
            if (entity.CostoDirectoIndirecto != null) {
                if (entity.CostoDirectoIndirecto.Descripcion == null) {
                    entity.CostoDirectoIndirecto.Descripcion = "";
                }
                if (entity.CostoDirectoIndirecto.Nombre == null) {
                    entity.CostoDirectoIndirecto.Nombre = "";
                }
            }
            return _DAO.Save(entity);
		}

        /// <summary>
        /// Same access check as Save, but the entity is saved without the empty-string
        /// normalisation.
        /// </summary>
        public ProduccionUnitariaCostoDirectoIndirecto SaveSL(ProduccionUnitariaCostoDirectoIndirecto entity) {
			var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tieneAcceso) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }
			return _DAO.Save(entity);
		}

		public ProduccionUnitariaCostoDirectoIndirecto FindById(Int32 id) {
			return _DAO.FindById(id);
		}

		public IList<ProduccionUnitariaCostoDirectoIndirecto> FindAll() {
			return _DAO.FindAll();
		}

		public ProduccionUnitariaCostoDirectoIndirecto Update(ProduccionUnitariaCostoDirectoIndirecto entity) {
			var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tieneAcceso) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }
			return _DAO.Update(entity);
		}

        /// <summary>
        /// Mirrors Update exactly, access check included.
        /// </summary>
        public ProduccionUnitariaCostoDirectoIndirecto UpdateSL(ProduccionUnitariaCostoDirectoIndirecto entity) {
			var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tieneAcceso) { throw new VelleLioException(Mensajes.ERROR0001, 0, ""); }
			return _DAO.Update(entity);
		}

		public void Delete(ProduccionUnitariaCostoDirectoIndirecto entity) {
			_DAO.MakeTransient(entity);
		}
	}
}
