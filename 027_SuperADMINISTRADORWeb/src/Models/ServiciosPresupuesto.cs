/*
 * Delegates plain CRUD for Presupuesto to its DAO, with SaveSL and UpdateSL behaving exactly like
 * Save and Update. It also merges rows from a client-side array into an entity's existing budget
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
	public class ServiciosPresupuesto : ServiciosBarraBotones<Presupuesto, Int32>, IServiciosPresupuesto
	{

		private IPresupuestoDAO _DAO;

		public ServiciosPresupuesto(IPresupuestoDAO dao)
			: base(dao)
		{
			_DAO = dao;
		}
		#region IGenericServices<Presupuesto,Int32> Members
		public Presupuesto Save(Presupuesto entity)
		{
			return _DAO.Save(entity);
		}
		public Presupuesto SaveSL(Presupuesto entity)
		{
			return _DAO.Save(entity);
		}

		public Presupuesto FindById(int id)
		{
			return _DAO.FindById(id);
		}

		public System.Collections.Generic.IList<Presupuesto> FindAll()
		{
			return _DAO.FindAll();
		}

		public Presupuesto Update(Presupuesto entity)
		{
			return _DAO.Update(entity);
		}
		public Presupuesto UpdateSL(Presupuesto entity)
		{
			return _DAO.Update(entity);
		}

		public void Delete(Presupuesto entity)
		{
			_DAO.MakeTransient(entity);
		}

		#endregion

		#region // Servicios Adicionales //
		
		/// <summary>
		/// Each row is an array of id, year, Tipo enum name or number, annual amount and table id.
		/// Rows with id &gt; 0 update the matching entry; only rows with id exactly 0 are appended.
		/// For example, list {5, 7} and row ids {5, 0} update 5, add one entry and then remove 7,
		/// provided 7 arrived with Actualizado false.
		/// </summary>
		public void ObtenerPresupuestosPorArrary(Array presupuestos, IList<Presupuesto> listaActual)
		{
			Presupuesto presupuesto;
			IList<Presupuesto> lista;

			int id, anio;

			foreach (Array item in presupuestos)
			{
				presupuesto=new Presupuesto();
				lista = new List<Presupuesto>();

				id = Convert.ToInt32(item.GetValue(0).ToString());
				anio = Convert.ToInt32(item.GetValue(1).ToString());
				if (id>0)
				{
					lista = listaActual.Where(f => f.Id == id).ToList();
					if (lista.Count>0)
					{
						presupuesto = lista[0];
					}else
					{
						presupuesto = null;
					}
					if (presupuesto==null)
					{
						presupuesto = new Presupuesto();
					}
				}else
				{
					// Year 0 becomes the current year only for rows without a positive id; an
					// existing row given year 0 stores 0.
					if (anio==0)
					{
						anio = DateTime.Now.Year;
					}
				}
				presupuesto.Anio = anio;
				presupuesto.Tipo = (enumTipoPresupuesto)Enum.Parse(typeof(enumTipoPresupuesto), item.GetValue(2).ToString());
				presupuesto.PresupuestoAnual = Convert.ToInt32(item.GetValue(3).ToString());
				int idTabla = Convert.ToInt32(item.GetValue(4).ToString());
				// A table id of 0 or less leaves the current table reference as it is.
				if (idTabla > 0)
				{
					presupuesto.TablaPresupuestoAnual = new TablaPresupuestoAnual() { Id = idTabla };
				}
				presupuesto.Actualizado = true;

				if (id == 0)
				{
					listaActual.Add(presupuesto);
				}
			}

			// Entries never touched by a row keep Actualizado false and are pruned; ToList copies
			// them first so removing does not disturb the enumeration.
			IList<Presupuesto> eliminar = listaActual.Where(f => f.Actualizado == false).ToList();
			foreach (var item in eliminar)
			{
				listaActual.Remove(item);
			}
		}

		#endregion
	}
}
