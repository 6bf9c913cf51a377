/*
 * Passes MotivoExitoPerdidaOportunidad create, read, update and delete calls straight through to
 * the injected DAO, which the ServiciosBarraBotones base class also receives. No method validates,
 * copies or alters the entity before handing it on.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
	public class ServiciosMotivoExitoPerdidaOportunidad: ServiciosBarraBotones<MotivoExitoPerdidaOportunidad, Int32>, IServiciosMotivoExitoPerdidaOportunidad {
		private readonly IMotivoExitoPerdidaOportunidadDAO _DAO;

		public ServiciosMotivoExitoPerdidaOportunidad(IMotivoExitoPerdidaOportunidadDAO dao)
			: base(dao) {
			_DAO = dao;
		}

		public MotivoExitoPerdidaOportunidad Save(MotivoExitoPerdidaOportunidad entity) {
			return _DAO.Save(entity);
		}

        /// <summary>
        /// Behaves identically to Save; both end in the DAO's Save.
        /// </summary>
        public MotivoExitoPerdidaOportunidad SaveSL(MotivoExitoPerdidaOportunidad entity) {
			return _DAO.Save(entity);
		}

		public MotivoExitoPerdidaOportunidad FindById(Int32 id) {
			return _DAO.FindById(id);
		}

		public IList<MotivoExitoPerdidaOportunidad> FindAll() {
			return _DAO.FindAll();
		}

		public MotivoExitoPerdidaOportunidad Update(MotivoExitoPerdidaOportunidad entity) {
			return _DAO.Update(entity);
		}

        /// <summary>
        /// Same DAO call as Update, with no extra handling.
        /// </summary>
        public MotivoExitoPerdidaOportunidad UpdateSL(MotivoExitoPerdidaOportunidad entity) {
			return _DAO.Update(entity);
		}

		/// <summary>
		/// Removal goes through MakeTransient on the DAO.
		/// </summary>
		public void Delete(MotivoExitoPerdidaOportunidad entity) {
			_DAO.MakeTransient(entity);
		}
	}
}
