/*
 * Builds column-per-branch reports from ArticuloCosteo movements. One report gives each article's
 * stock balance up to a cutoff day; the other gives the quantity or amount sold over a date range.
 * The two report builders first pass their filter arguments to GenerarExpressionRangos on
 * NHibernate criteria and use only the criteria's text, which they splice into hand-built HQL.
 * They then read the branch list and add one correlated subquery column per branch, in Clave
 * order. FindObjectsByQuery runs the branch query and the main grouped query, and each result row,
 * an object array, is read by position into a report object. The accumulated sales variant only
 * moves the start date to January 1st and delegates to the range version.
 */
namespace SuperADMINISTRADOR.Data
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using NHibernate;
	using NHibernate.Criterion;
	using NHibernate.Engine;
	using NHibernate.Transaction;
	using VelleLio.Infraestructure;  
	using VelleLio.Infraestructure.Core.DataInterfaces;
	using VelleLio.Infraestructure.Data;
	using SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.DataInterfaces;
	
	public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, Int64>, IArticuloCosteoDAO
	{


		/// <summary>
		/// Stock report: one row per company, inventory account, line and article with a balance
		/// column per branch, a latest purchase cost and the stock value at that cost. Rows and
		/// branch columns are both built from cargo minus abono sums on ArticuloCosteo up to the
		/// day after fechaInicial.
		/// </summary>
		public List<ArticuloExistenciaPorColumna> ObtenerListadeExistenciasPorSucursalEnColumna(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "")
		{
			List<ArticuloExistenciaPorColumna> lista = new List<ArticuloExistenciaPorColumna>();
			List<object>            listaFiltro = new List<object>();
			ArrayList objectsFilterCriteria = new ArrayList();
			// fechaInicial is parsed with the current culture and moved one day forward, then
			// formatted as yyyyMMdd so it can be compared against SQL Server's convert style 112
			// text.
			DateTime fechaInicioDesdeEnCalendario = Convert.ToDateTime(fechaInicial);  
            DateTime fechaInicioHastaEnCalendario = fechaInicioDesdeEnCalendario.AddDays(1);
			string fechaInicio = fechaInicioHastaEnCalendario.ToString("yyyyMMdd");
			string filtro = String.Empty;

			// These criteria are only used as text holders here: GenerarExpressionRangos adds
			// restrictions to them, and their ToString output becomes part of the HQL where
			// clauses below.
			ICriteria sucFiltro = this._sf.GetCurrentSession().CreateCriteria(typeof(Sucursal));
 	   		ICriteria artFiltro = this._sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));


			// Property paths are written with the aliases of the HQL they end up in (AC, PA, LI,
			// CA, PRO), so the rendered criterion text can be pasted into that query unchanged.
			if(!String.IsNullOrEmpty(idEmpresa))
				GenerarExpressionRangos("AC.IdEmpresa.Id", idEmpresa, artFiltro, false);

			// The branch filter goes to its own criteria because it restricts only the list of
			// branch columns, not the main grouped rows.
			if(!String.IsNullOrEmpty(idSucursal))
				GenerarExpressionRangos("Id", idSucursal, sucFiltro, false);
			
			if(!string.IsNullOrEmpty(idCuentaInventario))
				GenerarExpressionRangos("AC.IdCuentaInventario.Id", idCuentaInventario, artFiltro, false);

			if(!String.IsNullOrEmpty(linea))
				GenerarExpressionRangos("PA.Clave", linea, artFiltro, false);

			if(!String.IsNullOrEmpty(subLinea))
				GenerarExpressionRangos("LI.Clave", subLinea, artFiltro, false);
				
			if(!string.IsNullOrEmpty(idArticulo))
				GenerarExpressionRangosInt64("AC.Articulo.Id", idArticulo, artFiltro);
				
			if(!string.IsNullOrEmpty(proveedorAsignado))
				GenerarExpressionRangosInt64("PRO.Clave", proveedorAsignado, artFiltro);		
				
			if(!string.IsNullOrEmpty(idCategoria))
				GenerarExpressionRangos("CA.Clave", idCategoria, artFiltro, false);
			
			
			// Empty when no filter argument was given, in which case only the date condition is
			// applied.
			filtro = artFiltro.ToString();
			       
			// Style 112 yields yyyyMMdd text, so comparing it as a string orders days
			// chronologically; with <= the cutoff includes every movement up to and including the
			// day after the requested date.
			string strWhereClassic = "where  convert(varchar,Fecha,112) <= '" + fechaInicio + "'";  

			if( !String.IsNullOrEmpty(filtro) )
			   strWhereClassic = strWhereClassic + " and " + filtro;
			   
			// tipoExistencias selects the rows by net balance: 1 keeps articles with positive
			// stock, 2 keeps negative stock, and any other value applies no having clause and
			// keeps all.
			string strHaving = string.Empty;
			if( tipoExistencias == 1 )
			   strHaving = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) > 0 ";

			if( tipoExistencias == 2 )
			   strHaving = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) < 0 ";
			   
			string filtroSucursal = string.Empty;
			// Without a branch filter every branch becomes a column.
			if( !String.IsNullOrEmpty(idSucursal) )
			{
				filtroSucursal = " where " + sucFiltro.ToString() ;
			}
			
			string strSQLSucursales = "Select id, Clave, Nombre From Sucursal " + filtroSucursal + "Order by Clave";
			List<string> nombreEncabezado = new List<string>();
			// Each row is [id, Clave, Nombre]; Clave is placed unquoted into the subquery and into
			// the column alias, so it is used as a numeric key.
			ArrayList bagSucursales = (ArrayList)FindObjectsByQuery(strSQLSucursales, 1);	

			StringBuilder sbQuerySucursales = new StringBuilder();
			// For every branch, appends one correlated subquery column that computes that branch's
			// balance for the outer row's article (matched by AR.Clave) up to the same cutoff. The
			// subquery matches only on branch key, article key and date. The order of this loop
			// fixes the order of result columns from index 14 onward.
			foreach (object[] pair in bagSucursales)
			{
				sbQuerySucursales.Append(", "); 
				sbQuerySucursales.Append(String.Format( "(SELECT (sum(ACC.CantidadCargo)-sum(ACC.CantidadAbono)) FROM ArticuloCosteo ACC inner join ACC.Articulo  ARR inner join ARR.Linea  LII  inner join LII.Padre PAA inner join ACC.IdEmpresa  EMM inner join ACC.IdSucursal  SUU inner join ACC.IdCuentaInventario  CUU WHERE SUU.Clave = {1} AND ARR.Clave = AR.Clave  AND  convert(varchar,ACC.Fecha,112) <= '{2}' ) AS  EXI_SUC{1} ", pair.GetValue(0), pair.GetValue(1), fechaInicio)) ;
				
				// Header names are cut to eight characters: a twelve-character name keeps its
				// first eight characters, and a five-character name is kept whole.
				int limite = pair.GetValue(2).ToString().Length ;
				if( limite > 8 )
					limite = 8;
				
				nombreEncabezado.Add( pair.GetValue(2).ToString().Substring(0, limite) );
			}
		    
		    string strSQLSelectFinal = String.Empty;
		    
		    // _orderByy picks the sort after company, branch and account: 1 by print line, 2 by
		    // line key, 3 by CA, 4 by PRO; any other value leaves the result unordered.
		    switch( _orderByy )
		    {
		        case 1:
					strSQLSelectFinal = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre ";
					break;
				case 2:
					strSQLSelectFinal = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
					break;
				case 3:
					strSQLSelectFinal = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
					break;
				case 4:
					strSQLSelectFinal = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,AR.Clave,AR.Nombre ";
					break; 
				default:
					break;
		    }
		    
		    // Select positions matter to the reader below: 0–2 company key, name and Id; 3–5
		    // account key, name and Id; 6–7 parent line key and name; 8–10 print line, line key
		    // and name; 11–13 article key, name and Id; then one column per branch.
		    string strSQL = "select EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id " + sbQuerySucursales.ToString() + " from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM  inner join AC.IdCuentaInventario AS CU " + strWhereClassic + "  group by EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id  " + strHaving + strSQLSelectFinal;
		    
		    ArrayList bag = (ArrayList)FindObjectsByQuery(strSQL, 1);
			
			// Int32.Parse throws if a company, account or parent line key is not an integer
			// string.
			if (bag != null)
			{	
				foreach (object item in bag)
				{			         
					object[]    itemArray = (object[])item;
					ArticuloExistenciaPorColumna listaAdicion = new ArticuloExistenciaPorColumna();
					
					listaAdicion.IdEmpresaClave					= Int32.Parse( itemArray.GetValue(0).ToString());
					listaAdicion.IdEmpresaNombre				= itemArray.GetValue(1).ToString();
					listaAdicion.IdCuentaInventarioClave		= Int32.Parse( itemArray.GetValue(3).ToString());
					listaAdicion.IdCuentaInventarioNombre		= itemArray.GetValue(4).ToString();		
					
					listaAdicion.LineaClave						= Int32.Parse( itemArray.GetValue(6).ToString());
					listaAdicion.LineaNombre					= itemArray.GetValue(7).ToString();
					listaAdicion.LineaImpresion					= itemArray.GetValue(8).ToString();
					// LineaClave and LineaNombre come from the parent line (PA), while the print
					// fields come from the article's own line (LI).
					listaAdicion.LineaImpresionNombre			= itemArray.GetValue(10).ToString();
					
					listaAdicion.ArticuloClave					= itemArray.GetValue(11).ToString();
					listaAdicion.ArticuloNombre					= itemArray.GetValue(12).ToString();	
							   
					// Branch columns map by position to C1 through C7, so only the first seven
					// branches in Clave order reach the report; a null subquery result (no
					// movements in that branch) leaves the field at its default.
					if( itemArray.Length >= 15 && itemArray.GetValue(14) != null) { listaAdicion.C1_Existencia = decimal.Parse(itemArray.GetValue(14).ToString()); } 
					if( itemArray.Length >= 16 && itemArray.GetValue(15) != null) { listaAdicion.C2_Existencia = decimal.Parse(itemArray.GetValue(15).ToString());} 
					if( itemArray.Length >= 17 && itemArray.GetValue(16) != null) { listaAdicion.C3_Existencia = decimal.Parse(itemArray.GetValue(16).ToString());} 
					if( itemArray.Length >= 18 && itemArray.GetValue(17) != null) { listaAdicion.C4_Existencia = decimal.Parse(itemArray.GetValue(17).ToString());} 
					if( itemArray.Length >= 19 && itemArray.GetValue(18) != null) { listaAdicion.C5_Existencia = decimal.Parse(itemArray.GetValue(18).ToString());}
					if( itemArray.Length >= 20 && itemArray.GetValue(19) != null) { listaAdicion.C6_Existencia = decimal.Parse(itemArray.GetValue(19).ToString());}
					if( itemArray.Length >= 21 && itemArray.GetValue(20) != null) { listaAdicion.C7_Existencia = decimal.Parse(itemArray.GetValue(20).ToString());}

					// The cost lookup receives company Id (index 2), 0, account Id (index 5) and
					// article Id (index 13), all re-parsed from the row's text.
					listaAdicion.Costo = ObtenerUltimoCostoCompra(Int32.Parse(itemArray.GetValue(2).ToString()), 0, Int32.Parse(itemArray.GetValue(5).ToString()), Int64.Parse(itemArray.GetValue(13).ToString()), null);
					// The same list instance is assigned to every row, so changing one row's
					// headers changes them for all rows.
					listaAdicion.NombreEncabezado = nombreEncabezado;
					
					// Total adds C1 through C12; fields this method never sets keep their
					// defaults. Example: balances 4, 0 and 6 in three branches give a total of 10.
					listaAdicion.TotalExistencia = listaAdicion.C1_Existencia + listaAdicion.C2_Existencia + listaAdicion.C3_Existencia + listaAdicion.C4_Existencia;
					listaAdicion.TotalExistencia = listaAdicion.TotalExistencia + listaAdicion.C5_Existencia + listaAdicion.C6_Existencia + listaAdicion.C7_Existencia
												 + listaAdicion.C8_Existencia + listaAdicion.C9_Existencia + listaAdicion.C10_Existencia + listaAdicion.C11_Existencia + listaAdicion.C12_Existencia;
					
					// Example: a cost of 12.5 and a total of 10 give an amount of 125.
					listaAdicion.ImporteACosto = listaAdicion.Costo * listaAdicion.TotalExistencia;
										
					lista.Add(listaAdicion);
				}
			}
			return lista;
		}
	
		/// <summary>
		/// The per-branch column report accumulated over the year: from January 1st of the final date's year up to
		/// the final date (fechaInicial only names the period the caller asked for).
		/// </summary>
		public List<ArticuloVentaPorCantidadEnColumna> ObtenerListadeVentaporCantidadPorSucursalEnColumnaAcumulado(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, bool porImportes = false)
		{
			string inicioAnio = new DateTime(Convert.ToDateTime(fechaFinal).Year, 1, 1).ToString("yyyy-MM-dd");
			return ObtenerListadeVentaporCantidadPorSucursalEnColumna(inicioAnio, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, porImportes);
		}

		/// <summary>
		/// Sales report: one row per company, account, line and article, with a sold column per
		/// branch. The row set comes from movements linked to an inventory movement detail and its
		/// concept; each branch column sums abono quantities, or quantity times real sale price
		/// when porImportes is true.
		/// </summary>
		public List<ArticuloVentaPorCantidadEnColumna> ObtenerListadeVentaporCantidadPorSucursalEnColumna(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, bool porImportes = false)
		{
			List<ArticuloVentaPorCantidadEnColumna> lista = new List<ArticuloVentaPorCantidadEnColumna>();
			List<object>            listaFiltro = new List<object>();
			ArrayList objectsFilterCriteria = new ArrayList();
			
			List<object>            listaFiltroSuc = new List<object>();
			ArrayList objectsFilterCriteriaSuc = new ArrayList();
			
			// The range is half-open on formatted days: the start day is included, and the end is
			// the day after fechaFinal, so every movement on fechaFinal is still counted.
			DateTime fechaInicioDesdeEnCalendario = Convert.ToDateTime(fechaInicial);
            string fechaInicio = fechaInicioDesdeEnCalendario.ToString("yyyyMMdd");
            DateTime fechaFinalHastaEnCalendario = Convert.ToDateTime(fechaFinal);
            DateTime fechaFinalHastaEnCalendarioOK = fechaFinalHastaEnCalendario.AddDays(1);
            string fechaFin = fechaFinalHastaEnCalendarioOK.ToString("yyyyMMdd");
			string filtro = String.Empty;

			// Two criteria are kept: artFiltro drives both the main query and the per-branch
			// subqueries, while sucFiltro only decides which branches become columns.
			ICriteria artFiltro = this._sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
			ICriteria sucFiltro = this._sf.GetCurrentSession().CreateCriteria(typeof(Sucursal));
   			
   			
			if(!String.IsNullOrEmpty(idEmpresa))
				GenerarExpressionRangos("AC.IdEmpresa.Id", idEmpresa, artFiltro, false);

			if(!String.IsNullOrEmpty(idSucursal))
				GenerarExpressionRangos("AC.IdSucursal.Id", idSucursal, artFiltro, false);
			
			if(!string.IsNullOrEmpty(idCuentaInventario))
				GenerarExpressionRangos("AC.IdCuentaInventario.Id", idCuentaInventario, artFiltro, false);

			// The concept filter uses the CES alias, which exists in the main query; the
			// subqueries use CESS instead.
			if(!String.IsNullOrEmpty(conceptoVenta))
				GenerarExpressionRangos("CES.Clave", conceptoVenta, artFiltro, false);

			if(!string.IsNullOrEmpty(idArticulo))
				GenerarExpressionRangosInt64("AC.Articulo.Id", idArticulo, artFiltro);
			
			
			filtro = artFiltro.ToString();
			       
			// strWhereClassic uses the outer aliases (AC) and strWheNHibernate the subquery
			// aliases (ACC), so each branch subquery applies the same date range independently of
			// the outer row.
			string strWhereClassic = "where convert(varchar,AC.Fecha,112) >= '" + fechaInicio + "' and convert(varchar,AC.Fecha,112) < '" + fechaFin + "'";  
			string strWheNHibernate = "where convert(varchar,ACC.Fecha,112) >= '" + fechaInicio + "' and convert(varchar,ACC.Fecha,112) < '" + fechaFin + "'";  

			if( !String.IsNullOrEmpty(filtro) )
			{
			   strWhereClassic = strWhereClassic + " and " + filtro;
			   // The rendered criterion text is rewritten alias by alias for the subquery, and
			   // this depends on the exact property paths given to GenerarExpressionRangos above;
			   // changing one of those paths means changing the matching Replace too.
			   strWheNHibernate = strWheNHibernate + " and " + filtro.Replace("CES.", "CESS.");
			   
			   strWheNHibernate = strWheNHibernate.Replace("AC.IdEmpresa.Id", "EMM.Id");
			   strWheNHibernate = strWheNHibernate.Replace("AC.IdSucursal.Id", "SUU.Id");
			   strWheNHibernate = strWheNHibernate.Replace("AC.IdCuentaInventario.Id", "CUU.Id");
			   strWheNHibernate = strWheNHibernate.Replace("AC.Articulo.Id", "ARR.Id");
			}
			
			// The first seven characters of linea are dropped and the rest is appended as a raw
			// HQL condition to the main query only, so the branch columns ignore it; a null linea
			// throws on Length.
			if( linea.Length > 7 )
				strWhereClassic = strWhereClassic + " and " + linea.Substring(7);
							   
			string strHaving = string.Empty;
			string filtroSucursal = string.Empty;
			// Branch columns can be limited by branch Id and by company Id, through the suc and
			// emp aliases of the branch query.
			if( !String.IsNullOrEmpty(idSucursal) )			
				GenerarExpressionRangos("suc.Id", idSucursal, sucFiltro, false);
			
			
			if( !String.IsNullOrEmpty(idEmpresa) )			
				GenerarExpressionRangos("emp.Id", idEmpresa, sucFiltro, false);
			
			
			
			// When the branch criteria render to text, that text becomes the where clause of the
			// branch list; otherwise all branches are listed.
			if( !String.IsNullOrEmpty(filtroSucursal) )
			{
				filtroSucursal = " and " + sucFiltro.ToString() ;
			}
			else if(!string.IsNullOrEmpty( sucFiltro.ToString() ))
			{
				filtroSucursal = " where " + sucFiltro.ToString() ;
			}
			
			string strSQLSucursales = "Select suc.id, suc.Clave, suc.Nombre From Sucursal as suc inner join suc.Empresa as emp " + filtroSucursal + "   Order by suc.Clave";
			List<string> nombreEncabezado = new List<string>();
			ArrayList bagSucursales = (ArrayList)FindObjectsByQuery(strSQLSucursales, 1);	
			
			

			StringBuilder sbQuerySucursales = new StringBuilder();
			// One correlated subquery per branch, matched on branch key and on the outer article
			// key AR.Clave, with both ranges filtered by the rewritten where text.
			foreach (object[] pair in bagSucursales)
			{
				sbQuerySucursales.Append(", "); 
				
				// porImportes switches the summed value from abono quantity to abono quantity
				// multiplied by MIDAA.PrecioVentaReal; the column alias stays VENTA_SUC plus the
				// branch key either way.
				if( !porImportes )
				   sbQuerySucursales.Append(String.Format( "(SELECT sum(ACC.CantidadAbono) as CantidadVendida FROM ArticuloCosteo ACC inner join ACC.Articulo AS ARR inner join ARR.Linea AS LII  inner join LII.Padre PAA inner join ACC.IdEmpresa AS EMM inner join ACC.IdSucursal AS SUU inner join ACC.IdCuentaInventario AS CUU  inner join ACC.MovimientoInventarioDetalleAfecta MIDAA inner join MIDAA.ConceptoEntradaSalida CESS  " + strWheNHibernate + " AND SUU.Clave = {1} AND ARR.Clave = AR.Clave ) AS VENTA_SUC{1} ", pair.GetValue(0), pair.GetValue(1), filtroSucursal)) ;
				else
                   sbQuerySucursales.Append(String.Format( "(SELECT sum(ACC.CantidadAbono*MIDAA.PrecioVentaReal) as CantidadVendida FROM ArticuloCosteo ACC inner join ACC.Articulo AS ARR inner join ARR.Linea AS LII  inner join LII.Padre PAA inner join ACC.IdEmpresa AS EMM inner join ACC.IdSucursal AS SUU inner join ACC.IdCuentaInventario AS CUU  inner join ACC.MovimientoInventarioDetalleAfecta MIDAA inner join MIDAA.ConceptoEntradaSalida CESS  " + strWheNHibernate + " AND SUU.Clave = {1} AND ARR.Clave = AR.Clave ) AS VENTA_SUC{1} ", pair.GetValue(0), pair.GetValue(1), filtroSucursal)) ;
				
				// Same eight-character header truncation as in the stock report.
				int limite = pair.GetValue(2).ToString().Length ;
				if( limite > 8 )
					limite = 8;
				
				nombreEncabezado.Add( pair.GetValue(2).ToString().Substring(0, limite) );
			}
		    
		    // Same positions as the stock report for 0–13, plus the unit abbreviation at 14, so
		    // branch columns start at index 15. The inner joins to the movement detail and concept
		    // keep only cost rows that have both.
		    string strSQL = "select EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre, LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id ,UN.Abreviacion " + sbQuerySucursales.ToString() + " from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.UnidadMedidaUno UN inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM  inner join AC.IdCuentaInventario AS CU inner join AC.MovimientoInventarioDetalleAfecta MIDA inner join MIDA.ConceptoEntradaSalida CES  " + strWhereClassic + "   group by EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id,UN.Abreviacion   " + strHaving + " order by EM.Clave,EM.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre";
		    
			ArrayList bag = (ArrayList)FindObjectsByQuery(strSQL, 1);
			
			if (bag != null)
			{	
				foreach (object item in bag)
				{			         
					object[]    itemArray = (object[])item;
					ArticuloVentaPorCantidadEnColumna listaAdicion = new ArticuloVentaPorCantidadEnColumna();
					
					listaAdicion.IdEmpresaClave					= Int32.Parse( itemArray.GetValue(0).ToString());
					listaAdicion.IdEmpresaNombre				= itemArray.GetValue(1).ToString();
					listaAdicion.IdCuentaInventarioClave		= Int32.Parse( itemArray.GetValue(3).ToString());
					listaAdicion.IdCuentaInventarioNombre		= itemArray.GetValue(4).ToString();		
					
					listaAdicion.LineaClave						= Int32.Parse( itemArray.GetValue(6).ToString());
					listaAdicion.LineaNombre					= itemArray.GetValue(7).ToString();
					listaAdicion.LineaImpresion					= itemArray.GetValue(8).ToString();
					listaAdicion.LineaImpresionNombre			= itemArray.GetValue(10).ToString();
					
					listaAdicion.ArticuloClave					= itemArray.GetValue(11).ToString();
					listaAdicion.ArticuloNombre					= itemArray.GetValue(12).ToString();
							   
					// Throws NullReferenceException if the unit abbreviation comes back null,
					// because ToString is called on the value directly.
					listaAdicion.UnidaddeMedidaNombreCorto		= itemArray.GetValue(14).ToString();
							   
					// Up to 24 branch columns map by position to C1 through C24; branches past the
					// 24th are read by the query but not stored, and a null sum leaves the field
					// at its default.
					if( itemArray.Length >= 16 && itemArray.GetValue(15) != null) { listaAdicion.C1_CantidadVendida = decimal.Parse(itemArray.GetValue(15).ToString()); } 
					if( itemArray.Length >= 17 && itemArray.GetValue(16) != null) { listaAdicion.C2_CantidadVendida = decimal.Parse(itemArray.GetValue(16).ToString());} 
					if( itemArray.Length >= 18 && itemArray.GetValue(17) != null) { listaAdicion.C3_CantidadVendida = decimal.Parse(itemArray.GetValue(17).ToString());} 
					if( itemArray.Length >= 19 && itemArray.GetValue(18) != null) { listaAdicion.C4_CantidadVendida = decimal.Parse(itemArray.GetValue(18).ToString());} 
					if( itemArray.Length >= 20 && itemArray.GetValue(19) != null) { listaAdicion.C5_CantidadVendida = decimal.Parse(itemArray.GetValue(19).ToString());}
					if( itemArray.Length >= 21 && itemArray.GetValue(20) != null) { listaAdicion.C6_CantidadVendida = decimal.Parse(itemArray.GetValue(20).ToString());}
					if( itemArray.Length >= 22 && itemArray.GetValue(21) != null) { listaAdicion.C7_CantidadVendida = decimal.Parse(itemArray.GetValue(21).ToString());}
					if( itemArray.Length >= 23 && itemArray.GetValue(22) != null) { listaAdicion.C8_CantidadVendida = decimal.Parse(itemArray.GetValue(22).ToString());}
					if( itemArray.Length >= 24 && itemArray.GetValue(23) != null) { listaAdicion.C9_CantidadVendida = decimal.Parse(itemArray.GetValue(23).ToString());}
					if( itemArray.Length >= 25 && itemArray.GetValue(24) != null) { listaAdicion.C10_CantidadVendida = decimal.Parse(itemArray.GetValue(24).ToString());}
					if( itemArray.Length >= 26 && itemArray.GetValue(25) != null) { listaAdicion.C11_CantidadVendida = decimal.Parse(itemArray.GetValue(25).ToString());}
					if( itemArray.Length >= 27 && itemArray.GetValue(26) != null) { listaAdicion.C12_CantidadVendida = decimal.Parse(itemArray.GetValue(26).ToString());}
					if( itemArray.Length >= 28 && itemArray.GetValue(27) != null) { listaAdicion.C13_CantidadVendida = decimal.Parse(itemArray.GetValue(27).ToString());}
					if( itemArray.Length >= 29 && itemArray.GetValue(28) != null) { listaAdicion.C14_CantidadVendida = decimal.Parse(itemArray.GetValue(28).ToString());}
					if( itemArray.Length >= 30 && itemArray.GetValue(29) != null) { listaAdicion.C15_CantidadVendida = decimal.Parse(itemArray.GetValue(29).ToString());}
					if( itemArray.Length >= 31 && itemArray.GetValue(30) != null) { listaAdicion.C16_CantidadVendida = decimal.Parse(itemArray.GetValue(30).ToString());}
					if( itemArray.Length >= 32 && itemArray.GetValue(31) != null) { listaAdicion.C17_CantidadVendida = decimal.Parse(itemArray.GetValue(31).ToString());}
					if( itemArray.Length >= 33 && itemArray.GetValue(32) != null) { listaAdicion.C18_CantidadVendida = decimal.Parse(itemArray.GetValue(32).ToString());}
					if( itemArray.Length >= 34 && itemArray.GetValue(33) != null) { listaAdicion.C19_CantidadVendida = decimal.Parse(itemArray.GetValue(33).ToString());}
					if( itemArray.Length >= 35 && itemArray.GetValue(34) != null) { listaAdicion.C20_CantidadVendida = decimal.Parse(itemArray.GetValue(34).ToString());}
					if( itemArray.Length >= 36 && itemArray.GetValue(35) != null) { listaAdicion.C21_CantidadVendida = decimal.Parse(itemArray.GetValue(35).ToString());}
					if( itemArray.Length >= 37 && itemArray.GetValue(36) != null) { listaAdicion.C22_CantidadVendida = decimal.Parse(itemArray.GetValue(36).ToString());}
					if( itemArray.Length >= 38 && itemArray.GetValue(37) != null) { listaAdicion.C23_CantidadVendida = decimal.Parse(itemArray.GetValue(37).ToString());}
					if( itemArray.Length >= 39 && itemArray.GetValue(38) != null) { listaAdicion.C24_CantidadVendida = decimal.Parse(itemArray.GetValue(38).ToString());}
					
					// Shared list instance, as in the stock report.
					listaAdicion.NombreEncabezado = nombreEncabezado;
					
					// The total adds all 24 branch fields. Example: 3 units in one branch and 7 in
					// another give 10; with porImportes the same addition totals amounts instead
					// of units.
					listaAdicion.TotalCantidadVendida = listaAdicion.C1_CantidadVendida + listaAdicion.C2_CantidadVendida + listaAdicion.C3_CantidadVendida + listaAdicion.C4_CantidadVendida;
					listaAdicion.TotalCantidadVendida = listaAdicion.TotalCantidadVendida + listaAdicion.C5_CantidadVendida + listaAdicion.C6_CantidadVendida + listaAdicion.C7_CantidadVendida
												 + listaAdicion.C8_CantidadVendida + listaAdicion.C9_CantidadVendida + listaAdicion.C10_CantidadVendida + listaAdicion.C11_CantidadVendida + listaAdicion.C12_CantidadVendida;

					listaAdicion.TotalCantidadVendida = listaAdicion.TotalCantidadVendida + listaAdicion.C13_CantidadVendida + listaAdicion.C14_CantidadVendida + listaAdicion.C15_CantidadVendida + listaAdicion.C16_CantidadVendida;
					listaAdicion.TotalCantidadVendida = listaAdicion.TotalCantidadVendida + listaAdicion.C17_CantidadVendida + listaAdicion.C18_CantidadVendida + listaAdicion.C19_CantidadVendida + listaAdicion.C20_CantidadVendida;
					listaAdicion.TotalCantidadVendida = listaAdicion.TotalCantidadVendida + listaAdicion.C21_CantidadVendida + listaAdicion.C22_CantidadVendida + listaAdicion.C23_CantidadVendida + listaAdicion.C24_CantidadVendida;


					lista.Add(listaAdicion);
				}
			}
			return lista;
		}
  

	
	}
}
