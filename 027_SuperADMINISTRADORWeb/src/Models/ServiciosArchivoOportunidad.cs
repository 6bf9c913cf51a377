/*
 * Exposes create, read, update and delete for ArchivoOportunidad records by passing each call
 * straight to the injected IArchivoOportunidadDAO, which the ServiciosBarraBotones base class also
 * receives. No validation or transformation happens here.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
	public class ServiciosArchivoOportunidad: ServiciosBarraBotones<ArchivoOportunidad, Int32>, IServiciosArchivoOportunidad {
		private readonly IArchivoOportunidadDAO _DAO;

		public ServiciosArchivoOportunidad(IArchivoOportunidadDAO dao)
			: base(dao) {
			_DAO = dao;
		}

		public ArchivoOportunidad Save(ArchivoOportunidad entity) {
			return _DAO.Save(entity);
		}

		public ArchivoOportunidad FindById(Int32 id) {
			return _DAO.FindById(id);
		}

		public IList<ArchivoOportunidad> FindAll() {
			return _DAO.FindAll();
		}

		public ArchivoOportunidad Update(ArchivoOportunidad entity) {
			return _DAO.Update(entity);
		}

		public void Delete(ArchivoOportunidad entity) {
			// Deleting goes through MakeTransient on the DAO, not a method named Delete.
			_DAO.MakeTransient(entity);
		}
	}
}
