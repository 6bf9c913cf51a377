/*
 * Looks up ArticuloCliente rows, which link a customer to an article, through HQL text built with
 * string.Format and run by the inherited FindObjectsByQuery. Every method filters by customer id
 * plus an article key. The methods that return a single value take the first row found, with no
 * ordering, when several rows match.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class ArticuloClienteDAO : GenericNHibernateDAO<ArticuloCliente, long>, IArticuloClienteDAO
	{
		public ArticuloClienteDAO(string sf) : base(sf) { }

		public ArticuloServicio ObtenerArticulo(int idCliente, string claveArticuloCliente)
		{
			ArticuloServicio art = null;
			// Single quotes in the key are doubled so it stays one HQL string literal, and a null
			// key is searched as the empty string; the result is null when no row matches.
			var consulta = string.Format("from ArticuloCliente as ac where ac.Cliente.Id = {0} and ac.Clave = '{1}' ", idCliente, (claveArticuloCliente ?? "").Replace("'", "''"));
			var son = FindObjectsByQuery(consulta).Cast<ArticuloCliente>().ToList();
			if(son.Count > 0)
			{
				art = son[0].Articulo;
			}
			return art;
		}

		public IList<ArticuloCliente> ObtenerArticuloCliente(int idCliente, int idArticulo)
		{
			var consulta = string.Format("from ArticuloCliente as ac where ac.Cliente.Id = {0} and ac.Articulo.Id = {1} ", idCliente, idArticulo);
			var son = FindObjectsByQuery(consulta).Cast<ArticuloCliente>().ToList();
			return son;
		}

		/// <summary>
		/// Busca la clave del articulo para un cliente, si no la encuentra regresa vacio.
		/// </summary>
		/// <param name="idCliente"></param>
		/// <param name="claveArticulo"></param>
		/// <returns></returns>
		public string ObtenerClaveArticuloCliente(int idCliente, string claveArticulo)
		{
			var clave = "";
			// Matches on the article's own Clave but returns the customer's Clave from the first
			// row, so article key A1 mapped to customer key X9 yields X9.
			var consulta = string.Format("from ArticuloCliente as ac where ac.Cliente.Id = {0} and ac.Articulo.Clave = '{1}' ", idCliente, (claveArticulo ?? "").Replace("'", "''"));
			var son = FindObjectsByQuery(consulta).Cast<ArticuloCliente>().ToList();
			if(son.Count > 0)
			{
				clave = son[0].Clave;
			}
			return clave;
		}

		/// <summary>
		/// Returns true when at least one row links the customer id and the article id, using the
		/// same filter as ObtenerArticuloCliente.
		/// </summary>
		public bool ObteneridCliente(int idCliente, int idArticulo)
		{
			var son = false;
			var consulta = string.Format("from ArticuloCliente as ac where ac.Cliente.Id = {0} and ac.Articulo.Id = {1}", idCliente, idArticulo);
			var sfi = FindObjectsByQuery(consulta).Cast<ArticuloCliente>().ToList();
			if(sfi.Count > 0)
			{
				son = true;
			}
			return son;
		}
	}
}
