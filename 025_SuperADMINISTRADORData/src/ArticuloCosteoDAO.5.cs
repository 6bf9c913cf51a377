/*
 * Builds an inventory stock report as a list of ArticuloExistencia objects, in one of two ways
 * chosen by tipoExistencias. For any value other than 3, it sums the costing movements in
 * ArticuloCosteo up to a cutoff date with an HQL query. Those sums are grouped by empresa,
 * sucursal, inventory account and article, and filtered by restrictions collected in an NHibernate
 * criteria object that is rendered to text. The rows are then mapped by column position, including
 * stock shown in up to four conversion units. For value 3 it runs native SQL instead, listing
 * class-1 articles whose net stock over the chosen empresas, sucursales and accounts is zero. In
 * both paths orderByy picks the grouping, the ordering and which optional columns are read, so the
 * query text and the index-based mapping must change together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Returns one ArticuloExistencia per stock row and never null; the list is empty when
        /// nothing matches. tipoExistencias 1 keeps positive stock, 2 keeps negative stock, 3 lists
        /// zero-stock articles, and any other value keeps all non-zero stock. Each filter string is
        /// passed on as range or list text, and a null or empty filter is skipped. fechaInicial is
        /// used only outside the tipoExistencias 3 path.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadeExistenciasPorParametros(string fechaInicial,int tipoExistencias, string idEmpresa, string idSucursal, 
            string idCuentaInventario, string linea, string subLinea, string idArticulo,bool asc = true,string idCategoria="",int _orderByy = 1,string proveedorAsignado="", string nombreArticulo="", bool obtenerCosto=false)
        {
            // The result collection is shared by both branches and returned at the end. A row is
            // only added after every column it needs has been parsed.
            List<ArticuloExistencia> lista = new List<ArticuloExistencia>();
            // Drives both the query layout switches and the index-based mapping in the loops. A
            // value other than 1 to 4 matches no case in either switch.
            int orderByy = _orderByy;
            ArrayList list = new ArrayList();
           
            // Convert.ToDateTime uses the current culture. Text that is not a date throws before
            // any query runs, while a null string gives DateTime.MinValue.
            DateTime fecha = Convert.ToDateTime(fechaInicial);
            // The cutoff is the day after fechaInicial, written as yyyyMMdd. Because the where
            // clause compares with "<", movements dated on fechaInicial itself are still counted
            // and those on the following day are not.
            string tolDate = fecha.AddDays(1).ToString("yyyyMMdd");
            
            string criteriaSQL = string.Empty;
            // This criteria object is never executed. It only collects restrictions whose text is
            // rendered into the HQL where clause after all filters have been added.
            ICriteria criteriabusqueda = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
            // Each non-empty filter passes an HQL property path and the raw filter text to a
            // helper together with the shared criteria. The paths use the aliases AC, PA, LI, PRO
            // and CA, which exist only because the HQL below declares them.
            if(!string.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("AC.IdEmpresa.Id", idEmpresa, criteriabusqueda, false);
            }
            if(!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("AC.IdSucursal.Id", idSucursal, criteriabusqueda, false);

            }
            if(!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("AC.IdCuentaInventario.Id", idCuentaInventario, criteriabusqueda, false);         
            }
            if(!string.IsNullOrEmpty(linea))
            {
                GenerarExpressionRangos("PA.Clave", linea, criteriabusqueda, false);
            }
            if(!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangos("LI.Clave", subLinea, criteriabusqueda, false);
            }
            // The article id and provider key filters go through the Int64 variant of the helper,
            // not the one used for the other keys.
            if(!string.IsNullOrEmpty(idArticulo))
            {
                GenerarExpressionRangosInt64("AC.Articulo.Id", idArticulo, criteriabusqueda);
            }
            if(!string.IsNullOrEmpty(proveedorAsignado))
            {
                GenerarExpressionRangosInt64("PRO.Clave", proveedorAsignado, criteriabusqueda);
            }

            if (!string.IsNullOrEmpty(idCategoria))
            {
                GenerarExpressionRangos("CA.Clave", idCategoria, criteriabusqueda, false);
            }
            // The article name is split on single spaces, and each word adds its own Like
            // restriction. All of them are combined on the same criteria, so every word must
            // match. Single quotes in each word are doubled.
            if (!string.IsNullOrEmpty(nombreArticulo))
            {
                string[] nombres = nombreArticulo.Split(' ');
                foreach (string str in nombres)
                {
                    criteriabusqueda.Add(Restrictions.Like("AC.Articulo.Nombre", "'%" + str.Replace("'", "''") + "%'"));
                }
            }
            
            

           

            // Renders the accumulated restrictions as text. It is appended after "and" only when
            // at least one restriction produced text.
            criteriaSQL = criteriabusqueda.ToString();

            string critEmpSuc;
            
            // Shared where clause. It drops articles whose class key is 2 and compares each
            // movement date, converted with SQL Server style 112 (yyyyMMdd), against the cutoff.
            // Both are fixed-width digit strings, so text order matches date order.
            string queryText = "where  AR.ClaseArticulo.Clave != 2 and convert(varchar,Fecha,112) < '" + tolDate + "'";
            if (!string.IsNullOrEmpty(criteriaSQL))
            {
                queryText = queryText + " and " + criteriaSQL;               
            }
            
            // Resets the untyped result holder before either branch fills it from a query.
            list = new ArrayList();

                // Everything except tipoExistencias 3 uses the aggregated HQL path. Value 3 uses
                // the native SQL path in the else block.
                if (tipoExistencias != 3)
                {

                    #region ExistenciasGenerales
                    critEmpSuc = string.Empty;
                    string queryString = string.Empty;
                    string groupBy = string.Empty;
                    string orderBy = string.Empty;

                    // Each layout sets the select, group by and order by texts together. Column
                    // positions 0 to 27 are the same in all four layouts, so the common mapping in
                    // the loop works for every case.
                    switch (orderByy)
                    {
                        // Layout 1 groups by line and parent line and orders by print line.
                        // Positions 28 to 31 hold Minimo, Maximo, Reorden and the article id, and
                        // the loop reads them only for this layout.
                        case 1:
                            groupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id    ";
                            orderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre ";
                            queryString = "select EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id  , EM.Id, SU.Id,CU.Id  from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU  inner join AR.UnidadMedidaUno UMU   left join AR.Conversion1 UMC1  left join AR.Conversion2 UMC2  left join AR.Conversion3 UMC3 left join AR.Conversion4 UMC4 left join AR.ProveedorAsignado PRO   ";
                            break;
                        // Layout 2 has the same select and grouping as layout 1 but orders by the
                        // line key instead of the print line. The loop reads none of positions 28
                        // to 31 for it.
                        case 2:
                            groupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2 ,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            orderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                            queryString = "select EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id  from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA inner join AC.IdEmpresa AS EM inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU  inner join AR.UnidadMedidaUno UMU   left join AR.Conversion1 UMC1  left join AR.Conversion2 UMC2  left join AR.Conversion3 UMC3 left join AR.Conversion4 UMC4  left join AR.ProveedorAsignado PRO  ";
                            break;
                        // Layout 3 fills positions 6 to 10 and 16 with constants (0 or empty text)
                        // so later indexes keep their place. It adds the category key and name at
                        // 28 and 29, which moves Minimo, Maximo and Reorden to 30 to 32.
                        case 3:
                            groupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id  , EM.Id, SU.Id,CU.Id  ";
                            orderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            queryString = "select EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,0,'',  '', 0,'',AR.Clave,AR.Nombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, 0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,CA.Clave,CA.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id  from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR inner join AR.Linea AS LI  inner join LI.Padre PA  inner join AR.Categoria AS CA inner join AC.IdEmpresa AS EM inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU  inner join AR.UnidadMedidaUno UMU   left join AR.Conversion1 UMC1  left join AR.Conversion2 UMC2  left join AR.Conversion3 UMC3 left join AR.Conversion4 UMC4   left join AR.ProveedorAsignado PRO ";
                            break;
                        // Layout 4 adds the category at 28 and 29 and the provider key and name at
                        // 30 and 31. Its ordering puts the provider right after the sucursal.
                        case 4:
                            groupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2, PRO.Clave,PRO.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            orderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            queryString = "select EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,0,'',  '', 0,'',AR.Clave,AR.Nombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, 0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,CA.Clave,CA.Nombre,PRO.Clave,PRO.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id  from  ArticuloCosteo AS AC  inner join AC.Articulo AS AR  inner join AR.Linea AS LI  inner join LI.Padre PA inner join AR.Categoria AS CA inner join AC.IdEmpresa AS EM inner join AC.IdSucursal AS SU inner join AC.IdCuentaInventario AS CU  inner join AR.UnidadMedidaUno UMU   left join AR.Conversion1 UMC1  left join AR.Conversion2 UMC2  left join AR.Conversion3 UMC3 left join AR.Conversion4 UMC4   left join AR.ProveedorAsignado PRO ";
                            break;
                    }

                    // Parts are joined in the order select/from, where, group by, having, order
                    // by. critEmpSuc is empty here, so without a stock sign filter the query has
                    // no having clause.
                    string query = queryString + queryText + groupBy + critEmpSuc + orderBy;
                    // The having clause repeats the net-quantity expression because HQL cannot
                    // refer to the select alias. Value 1 keeps only groups with net stock above
                    // zero.
                    if (tipoExistencias == 1)
                    {
                        critEmpSuc = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) > 0 ";
                        query = queryString + queryText + groupBy + critEmpSuc + orderBy;
                    }
                    // Value 2 keeps only groups whose net stock is below zero.
                    if (tipoExistencias == 2)
                    {
                        critEmpSuc = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) < 0 ";
                        query = queryString + queryText + groupBy + critEmpSuc + orderBy;
                    }
                    // Runs the HQL and casts the result to ArrayList. Each element is then treated
                    // as an object array in select-column order.
                    list = (ArrayList)FindObjectsByQuery(query, 1);
                    // Shared by all rows and only ever raised. Each row gets the highest
                    // conversion count seen so far, including its own. For example, rows with 2, 1
                    // and 3 conversions receive 2, 2 and 3.
                    int maxNumeroConversiones = 0;
                    if (list != null)
                    {
                        foreach (object obj in list)
                        {

                            // Each row is read by position. Index 0 to 5 are empresa, sucursal and
                            // account key and name; 11 and 12 are the article key and name.
                            object[] arreglo = (object[])obj;
                            ArticuloExistencia artExis = new ArticuloExistencia();
                            artExis.IdEmpresaClave = int.Parse(arreglo.GetValue(0).ToString());
                            artExis.IdEmpresaNombre = arreglo.GetValue(1).ToString();

                            artExis.IdSucursalClave = int.Parse(arreglo.GetValue(2).ToString());
                            artExis.IdSucursalNombre = arreglo.GetValue(3).ToString();

                            artExis.IdCuentaInventarioClave = int.Parse(arreglo.GetValue(4).ToString());
                            artExis.IdCuentaInventarioNombre = arreglo.GetValue(5).ToString();

                            // idLinea comes from LI.Id at 16. LineaClave and LineaNombre come from
                            // the parent line at 6 and 7, LineaImpresion from 8, and
                            // LineaImpresionNombre from LI.Nombre at 10. In layouts 3 and 4 these
                            // positions are constants, so int.Parse reads "0".
                            artExis.idLinea = int.Parse(arreglo.GetValue(16).ToString());
                            artExis.LineaClave = int.Parse(arreglo.GetValue(6).ToString());
                            artExis.LineaNombre = arreglo.GetValue(7).ToString();
                            artExis.LineaImpresion = arreglo.GetValue(8).ToString();
                            artExis.LineaImpresionNombre = arreglo.GetValue(10).ToString();

                            artExis.ArticuloClave = arreglo.GetValue(11).ToString();
                            artExis.ArticuloNombre = arreglo.GetValue(12).ToString();
                            // Only layout 1 has stock limits and the article id at positions 28 to
                            // 31. Each value is copied only when it is present and non-empty, and
                            // otherwise the property keeps its default.
                            if (orderByy == 1)
                            {
                                if (arreglo.GetValue(28) != null && !string.IsNullOrEmpty(arreglo.GetValue(28).ToString()))
                                {
                                    artExis.MinimoStock = decimal.Parse(arreglo.GetValue(28).ToString());
                                }
                                if (arreglo.GetValue(29) != null && !string.IsNullOrEmpty(arreglo.GetValue(29).ToString()))
                                {
                                    artExis.MaximoStock = decimal.Parse(arreglo.GetValue(29).ToString());
                                }
                                if (arreglo.GetValue(30) != null && !string.IsNullOrEmpty(arreglo.GetValue(30).ToString()))
                                {
                                    artExis.PuntodeReOrden = decimal.Parse(arreglo.GetValue(30).ToString());
                                }
                                if (arreglo.GetValue(31) != null && !string.IsNullOrEmpty(arreglo.GetValue(31).ToString()))
                                {
                                    artExis.Articulo = int.Parse(arreglo.GetValue(31).ToString());
                                }
                            }
                            // In layout 3, positions 28 and 29 are the category key and name. The
                            // name is read only when the key is present.
                            if (orderByy == 3)
                            {
                                if (arreglo.GetValue(28) != null && !string.IsNullOrEmpty(arreglo.GetValue(28).ToString()))
                                {
                                    artExis.CategoriaClave = int.Parse(arreglo.GetValue(28).ToString());
                                    artExis.CategoriaNombre = arreglo.GetValue(29).ToString();
                                }
                            }

                            // In layout 4, positions 30 and 31 are the provider key and name. The
                            // provider is a left join, so a missing key leaves both properties
                            // unset.
                            if (orderByy == 4)
                            {
                                if (arreglo.GetValue(30) != null && !string.IsNullOrEmpty(arreglo.GetValue(30).ToString()))
                                {
                                    artExis.ProveedorClave = int.Parse(arreglo.GetValue(30).ToString());
                                    artExis.ProveedorNombre = arreglo.GetValue(31).ToString();
                                }
                            }
                            // Net quantity (charges minus credits) from position 13, parsed with
                            // the current culture.
                            artExis.Existencia = decimal.Parse(arreglo.GetValue(13).ToString());
                            // Zero stock forces cost and amount to zero without reading the cost
                            // column.
                            if (artExis.Existencia == 0)
                            {
                                artExis.Costo = 0;
                                artExis.Importe = 0;
                            }
                            else
                            {
                                // Both values of obtenerCosto take Costo from the average
                                // CostoFinal at position 14. Both recompute Importe as Existencia
                                // times Costo rather than reading the summed amount at 15; for
                                // example, 4 units at an average of 2.5 give 10.
                                if (obtenerCosto)
                                {
                                    artExis.Costo = decimal.Parse(arreglo.GetValue(14).ToString());
                                    artExis.Importe = artExis.Existencia * artExis.Costo;
                                   
                                }
                                else
                                {
                                    artExis.Costo = decimal.Parse(arreglo.GetValue(14).ToString());
                                    artExis.Importe = artExis.Existencia * artExis.Costo;
                                }
                               
                            }

                            // Position 17 is the base unit abbreviation from an inner join. The
                            // same text is copied into both UnidadMedidaAbreviada and
                            // UnidadMedida1.
                            if (!string.IsNullOrEmpty(arreglo.GetValue(17).ToString()))
                            {
                                artExis.UnidadMedidaAbreviada = arreglo.GetValue(17).ToString();
                            }

                            if (!string.IsNullOrEmpty(arreglo.GetValue(17).ToString()))
                            {
                                artExis.UnidadMedida1 = arreglo.GetValue(17).ToString();
                            }
                            // Positions 18 to 21 come from left joins on the conversion units and
                            // may be null, so each is copied only when present.
                            if (arreglo.GetValue(18) != null)
                            {
                                artExis.UnidadMedidaConver1 = arreglo.GetValue(18).ToString();
                            }
                            if (arreglo.GetValue(19) != null)
                            {
                                artExis.UnidadMedidaConver2 = arreglo.GetValue(19).ToString();
                            }
                            if (arreglo.GetValue(20) != null)
                            {
                                artExis.UnidadMedidaConver3 = arreglo.GetValue(20).ToString();
                            }
                            if (arreglo.GetValue(21) != null)
                            {
                                artExis.UnidadMedidaConver4 = arreglo.GetValue(21).ToString();
                            }
                            // Converts each boolean column through its text form ("True"/"False")
                            // into the two conversion-direction flags. Later steps rely on these
                            // flags being set first.
                            if (arreglo.GetValue(26) != null)
                            {
                                artExis.OpcionConversion1 = Convert.ToBoolean(arreglo.GetValue(26).ToString());
                            }
                            if (arreglo.GetValue(27) != null)
                            {
                                artExis.OpcionConversion2 = Convert.ToBoolean(arreglo.GetValue(27).ToString());
                            }
                            // A non-zero factor at 22 marks conversion 1 as present.
                            // OpcionConversion1 multiplies the stock by the factor and
                            // OpcionConversion2 divides by it; with 10 units and factor 12 that
                            // gives 120 or about 0.833. If both flags are set, the division runs
                            // second and wins.
                            if (arreglo.GetValue(22) != null && decimal.Parse(arreglo.GetValue(22).ToString()) != 0)
                            {
                                if (maxNumeroConversiones < 1)
                                {
                                    maxNumeroConversiones = 1;
                                }
                                artExis.SiHayConver1 = true;
                                if (artExis.OpcionConversion1)
                                {
                                    artExis.ExistenciaConver1 = artExis.Existencia * decimal.Parse(arreglo.GetValue(22).ToString());
                                }
                                if (artExis.OpcionConversion2)
                                {
                                    artExis.ExistenciaConver1 = artExis.Existencia / decimal.Parse(arreglo.GetValue(22).ToString());
                                }
                            }
                            // Conversion 2 follows the same rule using the factor at position 23,
                            // and raises the shared maximum to at least 2.
                            if (arreglo.GetValue(23) != null && decimal.Parse(arreglo.GetValue(23).ToString()) != 0)
                            {
                                if (maxNumeroConversiones < 2)
                                {
                                    maxNumeroConversiones = 2;
                                }
                                artExis.SiHayConver2 = true;
                                if (artExis.OpcionConversion1)
                                {
                                    artExis.ExistenciaConver2 = artExis.Existencia * decimal.Parse(arreglo.GetValue(23).ToString());
                                }
                                if (artExis.OpcionConversion2)
                                {
                                    artExis.ExistenciaConver2 = artExis.Existencia / decimal.Parse(arreglo.GetValue(23).ToString());
                                }
                            }
                            // Conversion 3 uses the factor at position 24 and raises the shared
                            // maximum to at least 3.
                            if (arreglo.GetValue(24) != null && decimal.Parse(arreglo.GetValue(24).ToString()) != 0)
                            {
                                if (maxNumeroConversiones < 3)
                                {
                                    maxNumeroConversiones = 3;
                                }
                                artExis.SiHayConver3 = true;
                                if (artExis.OpcionConversion1)
                                {
                                    artExis.ExistenciaConver3 = artExis.Existencia * decimal.Parse(arreglo.GetValue(24).ToString());
                                }
                                if (artExis.OpcionConversion2)
                                {
                                    artExis.ExistenciaConver3 = artExis.Existencia / decimal.Parse(arreglo.GetValue(24).ToString());
                                }
                            }
                            // Conversion 4 uses the factor at position 25 and raises the shared
                            // maximum to 4.
                            if (arreglo.GetValue(25) != null && decimal.Parse(arreglo.GetValue(25).ToString()) != 0)
                            {
                                if (maxNumeroConversiones < 4)
                                {
                                    maxNumeroConversiones = 4;
                                }
                                artExis.SiHayConver4 = true;
                                if (artExis.OpcionConversion1)
                                {
                                    artExis.ExistenciaConver4 = artExis.Existencia * decimal.Parse(arreglo.GetValue(25).ToString());
                                }
                                if (artExis.OpcionConversion2)
                                {
                                    artExis.ExistenciaConver4 = artExis.Existencia / decimal.Parse(arreglo.GetValue(25).ToString());
                                }
                            }
                            // Zero-stock groups are dropped here. With no having clause, this
                            // still leaves only non-zero stock, although such rows may already
                            // have raised the shared conversion maximum.
                            if (artExis.Existencia != 0)
                            {
                                artExis.NumeroMaximodeConversiones = maxNumeroConversiones;
                                lista.Add(artExis); 
                            }
                        }
                    }
                    #endregion

                }
                else
                {
                    #region ExistenciaporCategoriaArticulo
                    // The empresa, sucursal and account filters are turned into numeric list text
                    // and spliced into IN clauses. The same lists are reused by the header
                    // subqueries and both stock subqueries.
                    string listaEmpresas = ListaNumerica(idEmpresa);
                    string listaSucursales = ListaNumerica(idSucursal);
                    string listaCuentas = ListaNumerica(idCuentaInventario);
                    StringBuilder query = new StringBuilder();
                    // Native SQL over the base tables with NOLOCK hints. This path has no date
                    // cutoff, so stock covers all movements.
                    query.Append(" select  ");
                    // Each header subquery yields "key name" text, and the same value is repeated
                    // on every article row. The key is converted to at most 3 or 4 characters
                    // before the name is concatenated.
                    query.Append(" (select convert(varchar(3),em.clave)+ ' ' + em.nombre from tblEmpresas em with(nolock) where em.id in ( " + listaEmpresas+ ") ) Empresa, ");
                    query.Append(" (select convert(varchar(3),su.clave)+ ' ' + su.nombre from tblSucursales su with(nolock) where su.id in ( " + listaSucursales + ") ) Sucursal, ");
                    query.Append(" (select convert(varchar(4),ci.clave)+ ' ' + ci.nombre from tblCuentasInventario ci with(nolock) where ci.id  in ( " + listaCuentas + ")  ) CuentaInventario, ");
                    query.Append(" lin.lineaImpresion linimp,lin.nombre linnombre,art.clave Artclave, art.nombre artNombre ,art.minimo, art.maximo,art.reOrden, ca.clave caClave, ca.nombre caNombre, prv.clave proClave, prv.nombre proNombre,");
                    // Net stock per article across the chosen empresas, sucursales and accounts.
                    // ISNULL makes articles with no movements count as 0.
                    query.Append(" ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))   from tblArticuloCosteo ac  with(nolock)  where ac.idArticuloServicio = art.id and ac.idEmpresa in (" + listaEmpresas + ") and ac.idSucursal  in (" + listaSucursales + ")  and ac.idCuentaInventario  in (" + listaCuentas + ")  group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) as existencia ");
                    query.Append(" from tblArticulos art with(nolock)  left join tblNiveles lin  with(nolock) on lin.id = art.idLinea  left join tblCategoriasArticulos ca with(nolock) on ca.id = art.idCategoria  left join tblProveedores prv with(nolock) on prv.id = art.proveedorAsignado ");
                    // Only articles of class 1 are listed.
                    query.Append(" where art.idClase = 1  ");

                    // Provider, category, line and subline are matched by key through IN lists.
                    // Both linea and subLinea filter the same line key column.
                    if (!string.IsNullOrEmpty(proveedorAsignado))
                    {
                        query.Append(" and prv.Clave in (" + ListaNumerica(proveedorAsignado) + ") ");
                    }
                    if (!string.IsNullOrEmpty(idCategoria))
                    {
                        query.Append(" and ca.Clave in ( " + ListaNumerica(idCategoria) + ")");
                    }
                    // The whole name text is one Like pattern here, with single quotes doubled,
                    // unlike the word-by-word matching in the other path.
                    if (!string.IsNullOrEmpty(nombreArticulo))
                    {
                        query.Append(" and art.Nombre like ('%" + nombreArticulo.Replace("'", "''") + "%')");
                    }
                    // In this path idArticulo is compared to the article key as one quoted
                    // literal, not to the article id as a range.
                    if (!string.IsNullOrEmpty(idArticulo))
                    {
                        query.Append(" and art.Clave = ('" + idArticulo.Replace("'", "''") + "')");
                    }
                    if (!string.IsNullOrEmpty(linea))
                    {
                        query.Append(" and  lin.Clave in (" + ListaNumerica(linea) + ")");
                    }
                    if (!string.IsNullOrEmpty(subLinea))
                    {
                        query.Append(" and  lin.Clave in (" + ListaNumerica(subLinea) + ")");
                    }
                    // Repeats the stock subquery in the where clause and requires it to equal 0,
                    // so only articles with no net stock in the chosen scope are returned.
                    query.Append(" and ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))   from tblArticuloCosteo ac  with(nolock)  where ac.idArticuloServicio = art.id and ac.idEmpresa in (" + listaEmpresas + ") and ac.idSucursal  in (" + listaSucursales + ")  and ac.idCuentaInventario  in (" + listaCuentas + ")   group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) = 0 ");

                    // Ordering follows the same four layouts as the other path, applied to print
                    // line, line key, category or provider.
                    switch (orderByy)
                    {
                        case 1:
                            query.Append(" order by lin.lineaImpresion,art.Clave,art.Nombre ");
                            break;
                        case 2:
                            query.Append(" order by lin.Clave,art.Clave,art.Nombre ");
                            break;
                        case 3:
                            query.Append(" order by ca.Clave,art.Clave,art.Nombre ");
                            break;
                        case 4:
                            query.Append(" order by prv.Clave,ca.Clave,art.Clave,art.Nombre ");
                            break;
                    }

                    // Runs the SQL with no parameters. Each row is an object array whose positions
                    // follow the select order from Empresa at 0 to existencia at 14.
                    list = (ArrayList)FindObjectsBySQLQuery(query.ToString(), new string[] { }, new object[] { });
                    int maxNumeroConversiones = 0;

                    if (list != null)
                    {
                        foreach (object obj in list)
                        {
                            object[] arreglo = (object[])obj;
                            ArticuloExistencia artExis = new ArticuloExistencia();
                            //obtengo el empresa
                            artExis.IdEmpresaClave = int.Parse(arreglo.GetValue(0).ToString().Split(' ')[0]);
                            // The header text is split on spaces, with the first token taken as
                            // the key and only the next word as the name. For example, "12 Almacen
                            // Central" gives 12 and "Almacen".
                            artExis.IdEmpresaNombre = arreglo.GetValue(0).ToString().Split(' ')[1];
                            //obtengo el sucursal
                            artExis.IdSucursalClave = int.Parse(arreglo.GetValue(1).ToString().Split(' ')[0]);
                            artExis.IdSucursalNombre = arreglo.GetValue(1).ToString().Split(' ')[1];
                            //obtengo el idcuentainventario
                            artExis.IdCuentaInventarioClave = int.Parse(arreglo.GetValue(2).ToString().Split(' ')[0]);
                            artExis.IdCuentaInventarioNombre = arreglo.GetValue(2).ToString().Split(' ')[1];
                            //obtengo losdatos de la linea
                            if (arreglo.GetValue(3) != null)
                            {
                                // The line id and key are parsed from the first token of the
                                // print-line text only when that text contains a space. Otherwise
                                // both keep their default.
                                if (arreglo.GetValue(3).ToString().Split(' ').Length > 1)
                                {
                                    artExis.idLinea = int.Parse(arreglo.GetValue(3).ToString().Split(' ')[0]);//LineaImpresion
                                    artExis.LineaClave = int.Parse(arreglo.GetValue(3).ToString().Split(' ')[0]);

                                }

                                // The line name at position 4 fills both the line name and the
                                // print-line name, and the raw print-line text is kept as is.
                                artExis.LineaNombre = arreglo.GetValue(4).ToString();
                                artExis.LineaImpresion = arreglo.GetValue(3).ToString();
                                artExis.LineaImpresionNombre = arreglo.GetValue(4).ToString();
                            }
                            //obtengo los datos del articulo
                            artExis.ArticuloClave = arreglo.GetValue(5).ToString();
                            // The article key and name are at positions 5 and 6.
                            artExis.ArticuloNombre = arreglo.GetValue(6).ToString();
                            // Layout 1 reads Minimo, Maximo and Reorden from positions 7 to 9 when
                            // they are non-empty. This path has no article id column.
                            if (orderByy == 1)
                            {
                                if (arreglo.GetValue(7) != null && !string.IsNullOrEmpty(arreglo.GetValue(7).ToString()))
                                {
                                    artExis.MinimoStock = decimal.Parse(arreglo.GetValue(7).ToString());
                                }
                                if (arreglo.GetValue(8) != null && !string.IsNullOrEmpty(arreglo.GetValue(8).ToString()))
                                {
                                    artExis.MaximoStock = decimal.Parse(arreglo.GetValue(8).ToString());
                                }
                                if (arreglo.GetValue(9) != null && !string.IsNullOrEmpty(arreglo.GetValue(9).ToString()))
                                {
                                    artExis.PuntodeReOrden = decimal.Parse(arreglo.GetValue(9).ToString());
                                }
                            }
                            //obtengo los datos de la categoria articulo 
                            if (orderByy == 3)
                            {
                                // In layout 3 the category key and name come from positions 10 and
                                // 11, and the name is read only when the key is present.
                                if (arreglo.GetValue(10) != null && !string.IsNullOrEmpty(arreglo.GetValue(10).ToString()))
                                {
                                    artExis.CategoriaClave = int.Parse(arreglo.GetValue(10).ToString());
                                    artExis.CategoriaNombre = arreglo.GetValue(11).ToString();
                                }
                            }
                            //obtengo los datos del proveedor
                            if (orderByy == 4)
                            {
                                // In layout 4 the provider key and name come from positions 12 and
                                // 13.
                                if (arreglo.GetValue(12) != null && !string.IsNullOrEmpty(arreglo.GetValue(12).ToString()))
                                {
                                    artExis.ProveedorClave = int.Parse(arreglo.GetValue(12).ToString());
                                    artExis.ProveedorNombre = arreglo.GetValue(13).ToString();
                                }
                            }
                            // Every row in this path gets Existencia 0, so Costo and Importe are
                            // set to 0 and the row is always added.
                            artExis.Existencia = 0;
                            if (artExis.Existencia == 0)
                            {
                                artExis.Costo = 0;
                                artExis.Importe = 0;
                            }
                            else
                            {
                                artExis.Costo = decimal.Parse(arreglo.GetValue(14).ToString());
                                artExis.Importe = artExis.Existencia * artExis.Costo;
                            }

                            if (artExis.Existencia == 0)
                            {
                                // No conversions are computed in this path, so every row gets
                                // NumeroMaximodeConversiones 0.
                                artExis.NumeroMaximodeConversiones = maxNumeroConversiones;
                                lista.Add(artExis);
                            }
                        }
                    }
                    #endregion
                    
                    
                }
                // Returns the list built by whichever branch ran, in the query's order.
                return lista;
            }

        }
}
