/*
 * Handles document series and folio numbering. It finds the series configured for a company,
 * branch and document type, checks whether sales already use a series, and finds the highest folio
 * issued. Series lookups use NHibernate criteria on the current session. The sales queries build
 * HQL over Venta with string.Format, doubling single quotes in series text and passing any branch
 * filter through FormatearFiltroSucursales before it reaches an in clause.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
	public class SerieFolioDocumentoDAO : GenericNHibernateDAO<SerieFolioDocumento, int>, ISerieFolioDocumentoDAO
	{
		public SerieFolioDocumentoDAO(string sf)
			: base(sf)
		{
		}

		public SerieFolioDocumento ObtenerSeriePorEmpresaSucursal(
			int empresa, int sucursal, int documento, String serie)
		{
			ICriterion restriccionSerie;
			// A null or empty series means no series and matches rows whose Serie is either the
			// empty string or null.
			if(String.IsNullOrEmpty(serie))
			{
				restriccionSerie = Restrictions.Or(
					Restrictions.Eq("Serie", ""),
					Restrictions.IsNull("Serie"));
			}
			else
			{
				restriccionSerie = Restrictions.Eq("Serie", serie);
			}

			var v = _sf.GetCurrentSession().CreateCriteria<SerieFolioDocumento>()
				.CreateAlias("Empresa", "emp")
				.CreateAlias("Sucursal", "suc")
				.CreateAlias("TipoComprobante", "tipoDocto")
				.Add(Restrictions.Eq("emp.Id", empresa))
				.Add(Restrictions.Eq("suc.Id", sucursal))
				.Add(Restrictions.Eq("tipoDocto.Id", documento))
				.Add(restriccionSerie);

			// UniqueResult returns null when no row matches and throws when more than one row
			// matches.
			return v.UniqueResult<SerieFolioDocumento>();
		}

		public SerieFolioDocumento ObtenerPorEmpresaTipoDocumento(
			int claveEmpresa, int claveTipoDocumento)
		{
			var criteria = _sf.GetCurrentSession().CreateCriteria<SerieFolioDocumento>()
				.CreateAlias("Empresa", "emp")
				.CreateAlias("TipoDocto", "tipoDocto")
				.Add(Restrictions.Eq("emp.Clave", claveEmpresa))
				.Add(Restrictions.Eq("tipoDocto.Clave", claveTipoDocumento));

			// This method matches company and document type by their Clave values rather than
			// their ids, and it ignores branch and series.
			return criteria.UniqueResult<SerieFolioDocumento>();
		}
		
 		public bool EsquemaSerieUtilizada(SerieFolioDocumento serie)
 		{
 			IList cantidad = null;
 
			// Counts sales with this series' company, branch, document type and series text. A
			// null Serie is searched as the empty string, so sales stored with a null series are
			// not counted.
			string queryVentas = "select count(v.Id) from Venta v inner join v.Empresa e inner join v.Sucursal s inner join v.TipoComprobanteVenta tcv where " +
				string.Format("e.Id = {0} and s.Id = {1} and tcv.Id = {2} and v.Serie ='{3}' ",
				serie.Empresa.Id,
				serie.Sucursal.Id,
				serie.TipoComprobante.Id,
				(serie.Serie ?? "").Replace("'", "''"));

 			cantidad = _sf.GetCurrentSession().CreateQuery(queryVentas).List();
 			// The count always yields one row, and comparing its text with "0" works whatever
 			// numeric type the count comes back as.
 			if(cantidad[0].ToString() == "0")
 			{
 				return false;
 			}
 			return true;
		}

		/// <summary>
		/// Runs the same count as the overload above, but takes the keys as plain values.
		/// </summary>
		public bool EsquemaSerieUtilizada(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
		{
			IList cantidad = null;
		
			string queryVentas = "select count(v.Id) from Venta v inner join v.Empresa e inner join v.Sucursal s inner join v.TipoComprobanteVenta tcv where " +
					   string.Format("e.Id = {0} and s.Id = {1} and tcv.Id = {2} and v.Serie ='{3}' ",
						idEmpresa,
						idSucursal,
						idTipoComprobante,
						(serie ?? "").Replace("'", "''"));

			cantidad = _sf.GetCurrentSession().CreateQuery(queryVentas).List();

			if(cantidad[0].ToString() == "0")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Picks one of four queries, depending on whether a series and a branch filter are given,
		/// each listing folios of sales with a non-negative total, highest first. A missing series
		/// matches only sales whose Serie is null, and the filter is a comma list of branch Clave
		/// values that replaces the single branch id.
		/// </summary>
		public long ObtenerFolioMayor(int emp, int suc, int doc, String serie, String filtroSucursales = "",
			bool tomarEncuentaLaFechaDeEmision = false)
 		{
 			var query = "";
 			long folios = 0;
 			if(string.IsNullOrEmpty(serie))
 			{
 				if(string.IsNullOrEmpty(filtroSucursales))
 				{
 					// With the flag set, sales are ordered by emission day first, since style 112
 					// renders the date as yyyymmdd text without the time. For example, folio 12
 					// issued a day before folio 10 yields 10 with the flag and 12 without it.
 					query = string.Format("select v.Folio from Venta v where v.Empresa.Id ={0} " + 
						"and v.Sucursal.Id = {1} and v.TipoComprobanteVenta.Id = {2} and v.Serie is null and v.TotalComprobante >= 0 order by " +
 						(tomarEncuentaLaFechaDeEmision?"convert(varchar,v.FechaEmision,112) desc,":" ") + 
 						"  v.Folio desc", emp, suc, doc);
 				}
 				else
 				{
 					query = string.Format("select v.Folio from Venta v where v.Empresa.Id ={0} and v.Sucursal.Clave in({1}) " +
						"and v.TipoComprobanteVenta.Id = {2} and v.Serie is null and v.TotalComprobante >= 0 order by " + 
						(tomarEncuentaLaFechaDeEmision ? "convert(varchar,v.FechaEmision,112) desc," : " ") + 
						" v.Folio desc ", emp, FormatearFiltroSucursales(filtroSucursales), doc);
 				}
				
 			}
 			else
 			{
 				if(string.IsNullOrEmpty(filtroSucursales))
 				{
					query = string.Format("select v.Folio from Venta v where v.Empresa.Id ={0} " + 
						"and v.Sucursal.Id = {1} and v.TipoComprobanteVenta.Id = {2} " + 
						"and v.Serie = '{3}' and v.TotalComprobante >= 0 " +
						"order by " + (tomarEncuentaLaFechaDeEmision ? "convert(varchar,v.FechaEmision,112) desc," : " ") +
						" v.Folio desc ", emp, suc, doc, serie.Replace("'", "''"));
 				}
 				else
 				{
					query =
						string.Format(
							"select v.Folio from Venta v where v.Empresa.Id ={0} and v.Sucursal.Clave in({1}) " + 
							"and v.TipoComprobanteVenta.Id = {2} " + 
							"and v.Serie = '{3}' and v.TotalComprobante >= 0 " + 
							"order by " + (tomarEncuentaLaFechaDeEmision ? "convert(varchar,v.FechaEmision,112) desc," : " ") +
							" v.Folio desc ", emp, FormatearFiltroSucursales(filtroSucursales), doc, serie.Replace("'", "''"));
 				}
 			}
 			IQuery q = _sf.GetCurrentSession().CreateQuery(query);
 			// Limiting the query to one row lets UniqueResult return the top folio instead of
 			// throwing. When no sale matches, it returns null, which leaves the result at 0 and
 			// requires Folio to unbox as a long otherwise.
 			q.SetMaxResults(1);
 			object folio = (q.UniqueResult());
 			if(folio != null)
 			{
 				folios = (long) folio;
 			}
 			return folios;
		}
		/// <summary>
		/// Rebuilds the comma-separated filter token by token, so only integers and quoted strings
		/// reach the in clause; for example, " 3, '07'" becomes "3,'07'", while "3,,4" throws
		/// ArgumentException.
		/// </summary>
		private static string FormatearFiltroSucursales(string filtroSucursales)
		{
			var partes = new List<string>();
			foreach(var elemento in filtroSucursales.Split(','))
			{
				var token = elemento.Trim();
				if(token.Length >= 2 && token[0] == '\'' && token[token.Length - 1] == '\'')
				{
					var interior = token.Substring(1, token.Length - 2);
					// Inside a quoted token every quote must be doubled: 'a''b' passes, 'a'b'
					// throws.
					if(interior.Replace("''", "").Contains("'"))
					{
						throw new ArgumentException("Filtro de sucursales no válido.", "filtroSucursales");
					}
					partes.Add("'" + interior + "'");
				}
				else
				{
					long valor;
					// NumberStyles.Integer allows surrounding spaces and a leading sign, so "+5"
					// becomes 5, and the invariant culture keeps parsing and output the same on
					// every machine.
					if(!long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out valor))
					{
						throw new ArgumentException("Filtro de sucursales no válido.", "filtroSucursales");
					}
					partes.Add(valor.ToString(CultureInfo.InvariantCulture));
				}
			}
			return string.Join(",", partes);
		}

		/// <summary>
		/// Lists every series configured for a company, branch and document type, or an empty list
		/// when none is configured.
		/// </summary>
		public IList<SerieFolioDocumento> ObtenerSeriesxEmpSucDo(int iEmpresa, int iSucursal, int iDocumento)
		{
			var criteria = _sf.GetCurrentSession().CreateCriteria<SerieFolioDocumento>()
				.Add(Restrictions.Eq("Empresa.Id", iEmpresa))
				.Add(Restrictions.Eq("Sucursal.Id", iSucursal))
				.Add(Restrictions.Eq("TipoComprobante.Id", iDocumento));

			return criteria.List<SerieFolioDocumento>();
		}
	}
}
