/*
 * Reads branch data for other layers. It can read a branch's address, its DTO form, the branches
 * of a company, a few projected columns, a branch count, or only the deactivation date. Queries
 * that take outside values mostly bind named parameters through the inherited FindObjectByQuery;
 * the rest format integer ids into HQL or use criteria on the current session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class SucursalDAO : GenericNHibernateDAO<Sucursal, int>, ISucursalDAO
	{
		public SucursalDAO(string sf)
			: base(sf)
		{
		}

		/// <summary>
		///     Metodo para obtener la direccion de la sucursal a partir de su id
		/// </summary>
		/// <param name="ID_SUCURSAL"></param>
		/// <returns></returns>
		public Direccion ObtenerDireccionSucursal(int ID_SUCURSAL)
		{
			const string queryDireccionSucursal = "select sucursal.Direccion from Sucursal as sucursal where sucursal.Id=:ID_SUCURSAL";

			string[] parameters = { "ID_SUCURSAL" };
			// The parameter name in the array pairs with ID_SUCURSAL by position. A null result
			// means no branch with that id, and a non-Direccion value would make the cast throw.
			var direccionSucursal = (Direccion) FindObjectByQuery(queryDireccionSucursal, parameters, ID_SUCURSAL);
			if(direccionSucursal != null)
			{
				return direccionSucursal;
			}
			return null;
		}

		public SucursalDTO ObtenerSucursalDTOById(int id)
		{
			const string query = "select sucursal from SucursalDTO as sucursal where sucursal.Id =:id";

			string[] parameters = { "id" };
			var sucursal = (SucursalDTO) FindObjectByQuery(query, parameters, id);
			if(sucursal != null)
			{
				return sucursal;
			}
			return null;
		}


		/// <summary>
		/// Obtiene una lista de sucursales que pertenecen a una empresa.
		/// </summary>
		/// <param name="idEmpresa"></param>
		/// <returns>Lista de sucursales</returns>
		public List<Sucursal> ObtenerListaSucursalesPorIdEmpresa(int idEmpresa)
		{
			// The id is an int, so the formatted HQL can only receive digits and an optional minus
			// sign.
			string hql = string.Format(" from Sucursal s where s.Empresa.Id={0}",idEmpresa.ToString());
			IList sucursalesXEmpresa = FindObjectsByQuery(hql);
			return sucursalesXEmpresa.Cast<Sucursal>().ToList();
		}


		public Array ObtenerExpedidorPorEmpresa(int iEmpresa, int iSucursal)
		{
			// Returns the projected row as an object array in the order Id, Nombre, Empresa,
			// EsEmpDom, or null when the branch does not belong to that company.
			var v = _sf.GetCurrentSession().CreateCriteria<Sucursal>()
				   .CreateAlias("Empresa", "emp")
				   .Add(Restrictions.Eq("Id", iSucursal))
				   .Add(Restrictions.Eq("emp.Id", iEmpresa))
				   .SetProjection(Projections.ProjectionList()
															.Add(Projections.Property("Id"))
															.Add(Projections.Property("Nombre"))
															.Add(Projections.Property("Empresa"))
															.Add(Projections.Property("EsEmpDom")));

			return (v.UniqueResult() as Array);
		}


		public int TotalSucursalesPorEmpresa(int iEmpresa)
		{
			const string query =
				"select count(s.Id) from Sucursal s where s.Empresa.Id = :iEmpresa";

			string[] parameters = { "iEmpresa" };

			// The count result is read through its text, so int.Parse throws if a company ever had
			// more branches than an int can hold.
			var total = int.Parse(FindObjectByQuery(query, parameters, iEmpresa).ToString());

			return total;
		}

		public Sucursal ObtenerSucursalSQL(int idSucursal)
		{
			// Loads only InformacionGenerica.Baja, so the returned Sucursal is built here rather
			// than taken from the session, and all its other members keep default values; Baja is
			// null when no branch matches.
			const string query = "select InformacionGenerica.Baja from Sucursal s where s.Id = :idSucursal";
			string[] parameters = { "idSucursal" };

			var date = (DateTime?) FindObjectByQuery(query, parameters, idSucursal);

			return new Sucursal
			{
				InformacionGenerica = new InformacionGenerica
				{
					Baja = date
				}
			};
		}
	}
}
