/*
 * Passes save, lookup, list, update and delete requests for EstadoDetalleEntradaVehiculo records
 * straight to the injected DAO. There is no access check, no auditing and no SL variant.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
	public class ServiciosEstadoDetalleEntradaVehiculo : ServiciosBarraBotones<EstadoDetalleEntradaVehiculo, System.Int32>, IServiciosEstadoDetalleEntradaVehiculo
	{
		private readonly IEstadoDetalleEntradaVehiculoDAO _DAO;
		/// <summary>
		/// The DAO is handed to the base class and also kept in _DAO, which every method here uses.
		/// </summary>
		public ServiciosEstadoDetalleEntradaVehiculo(IEstadoDetalleEntradaVehiculoDAO dao) : base(dao) { _DAO = dao; }

		#region Implementation

		public EstadoDetalleEntradaVehiculo Save(EstadoDetalleEntradaVehiculo entity)
		{
			return _DAO.Save(entity);
		}

		//IServiciosEstadoDetalleEntradaVehiculo Members

		public EstadoDetalleEntradaVehiculo FindById(System.Int32 id)
		{
			return _DAO.FindById(id);
		}

		//IServiciosEstadoDetalleEntradaVehiculo Members

		public IList<EstadoDetalleEntradaVehiculo> FindAll()
		{
			return _DAO.FindAll();
		}

		public EstadoDetalleEntradaVehiculo Update(EstadoDetalleEntradaVehiculo entity)
		{
			return _DAO.Update(entity);
		}

		public void Delete(EstadoDetalleEntradaVehiculo entity)
		{
			// Delete removes the entity through MakeTransient on the DAO, with nothing checked
			// first.
			_DAO.MakeTransient(entity);
		}

		#endregion

	}
}
