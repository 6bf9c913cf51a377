/*
 * Adds to the audit inventory-movement service a routine that stamps a movement and all of its
 * detail lines with the server's current time-of-day, while keeping the movement's own calendar
 * date. The find, update and delete methods in this part pass each call directly to _DAO.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
	public partial class ServiciosMovimientosInventarioFisicoAuditoria :
		ServiciosBarraBotones<MovimientosInventarioFisicoAuditoria, long>, IServiciosMovimientosInventarioFisicoAuditoria
	{
		/// <summary>
		/// Pone la hora actual del servidor
		/// </summary>
		/// <param name="mit"></param>
		/// <returns></returns>
		public MovimientosInventarioFisicoAuditoria PonerHoraServidor(
			MovimientosInventarioFisicoAuditoria mit)
		{
			string horaServidor = string.Empty;
			// The clock is read once, so the hour, minute and second below all come from the same
			// instant.
			DateTime ahora = DateTime.Now;
			DateTime nuevaFecha = DateTime.Now;

			// The "0#" format pads to two digits, so a time of 9:05:07 becomes "09:05:07".
			string hora = (ahora.TimeOfDay.Hours).ToString("0#");
			string minuto = (ahora.TimeOfDay.Minutes).ToString("0#");
			string segundo = (ahora.TimeOfDay.Seconds).ToString("0#");
			horaServidor = hora + ":" + minuto + ":" + segundo;

			DateTime fecha = mit.Fecha;
			// Takes the date part of mit.Fecha, appends the server time and parses the result
			// back. Formatting and parsing both use the current culture.
			nuevaFecha =
				DateTime.Parse(Tools.ConvertirFechaSinHora(mit.Fecha).ToShortDateString() + " " + horaServidor);

			//Pongo la hora
			mit.Hora = nuevaFecha;
			// Fecha and Hora receive the same combined date and time value.
			mit.Fecha = nuevaFecha;


			//Pongo la hora a los detalles
			foreach (MovimientosInventarioFisicoDetalleAuditoria _detalle in mit.MovimientosInventarioFisicoDetalle)
			{
				// Each detail line gets the same value as its header, so the movement and its
				// details carry matching timestamps.
				_detalle.Hora = nuevaFecha;
				_detalle.Fecha = nuevaFecha;
			}

			return mit;
		}

		public MovimientosInventarioFisicoAuditoria FindById(long idMovimiento)
		{
			return _DAO.FindById(idMovimiento);

		}
		public IList<MovimientosInventarioFisicoAuditoria> FindAll()
		{
			return _DAO.FindAll();
		}
		public MovimientosInventarioFisicoAuditoria Update(MovimientosInventarioFisicoAuditoria entity)
		{
			return _DAO.Update(entity);

		}
		/// <summary>
		/// Does the same as Update.
		/// </summary>
		public MovimientosInventarioFisicoAuditoria UpdateSL(MovimientosInventarioFisicoAuditoria entidad)
		{
			return _DAO.Update(entidad);
		}
		public void Delete(MovimientosInventarioFisicoAuditoria entity)
		{
			_DAO.MakeTransient(entity);

		}
	}

}
