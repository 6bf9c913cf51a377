/*
 * Service layer for TipoNotaCredito records in which every method calls the injected DAO directly,
 * with no access check or unique-field lookup. Save and SaveSL have the same body, as do Update
 * and UpdateSL. Reads and delete have no SL variant.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Collections;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoNotaCredito
        : ServiciosBarraBotones<TipoNotaCredito, int>, IServiciosTipoNotaCredito
    {
        private readonly ITipoNotaCreditoDAO _DAO;
        
        public ServiciosTipoNotaCredito(ITipoNotaCreditoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public TipoNotaCredito Save(TipoNotaCredito entity)
        {
            return _DAO.Save(entity);
        }

		/// <summary>
		/// Same body as Save, so a change to one must be repeated in the other.
		/// </summary>
		public TipoNotaCredito SaveSL(TipoNotaCredito entity)
        {
            return _DAO.Save(entity);
        }

        public TipoNotaCredito FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoNotaCredito> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoNotaCredito Update(TipoNotaCredito entity)
        {
            return _DAO.Update(entity);
        }

		/// <summary>
		/// Mirrors Update with no extra steps.
		/// </summary>
		public TipoNotaCredito UpdateSL(TipoNotaCredito entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoNotaCredito entity)
        {
            // Deletion is handed to the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
