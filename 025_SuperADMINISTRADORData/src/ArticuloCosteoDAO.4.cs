/*
 * Builds an inventory stock report for articles by putting together raw SQL Server text and
 * turning each result row into an ArticuloExistencia. Optional filters are first collected as
 * restrictions on an NHibernate criteria object. Its string form is spliced into the where clause
 * of one of four grouped queries, chosen by the ordering mode. A separate hand-written query
 * serves the mode that lists articles with zero balance. Rows come back as untyped object arrays,
 * so each mapping step reads fixed column positions that must match the select list of the query
 * that produced them, and the static ListaNumerica helper normalizes comma-separated numeric
 * filters before they are embedded in that zero-balance query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Text;
using System.Globalization;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// DAO para la entidad Articulo
    /// </summary>
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, System.Int64>, IArticuloCosteoDAO
    {

        /// <summary>
        /// Obtiene Lista de Existencias por categorias  
        /// </summary>
        /// <returns> una lista de objetos ArticuloExistencia con empresa, sucursal, cuenta de inventario, línea, artículo, existencia y costo </returns>
        public List<ArticuloExistencia> ObtenerListadeExistenciasPorParametros(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int _orderByy=1, string proveedorAsignado ="", string nombreArticulo ="", bool obtenerCosto =false, bool sqlCalculo =false)
        {
            // Collects the mapped items in the order the SQL returns them; the list is returned
            // empty when no row qualifies or the query yields null.
            List<ArticuloExistencia> articulosExistentes = new List<ArticuloExistencia>();
            List<Object> lstObjects = new List<Object>();
            ArrayList arlistaobjects;
            // Selects the query layout: 1 and 2 group by line (1 orders by print line, 2 by line
            // key), 3 by category, and 4 by supplier then category. Values outside 1 to 4 match no
            // case in either switch.
            int _orderBy = _orderByy;
            ArrayList conversiones = new ArrayList();
            // Parsed with the current culture's date rules; a string that cannot be parsed throws
            // FormatException before any query runs.
            System.DateTime fecha = System.Convert.ToDateTime(fechaInicial);
            // For a day D this yields D plus one day as yyyyMMdd text. Comparing the style-112
            // text of AC.Fecha with "<" then keeps every movement up to the end of D, including
            // those with a time of day. Style 112 is yyyyMMdd, so string order equals date order.
            string date = fecha.AddDays(1).ToString("yyyyMMdd");
            string criteriaRangos = string.Empty;
            // The criteria is never executed here. It only collects restrictions whose text is
            // read back below and pasted into hand-written SQL.
            NHibernate.ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));


            // Each non-empty filter adds a restriction on an alias that the SQL queries define
            // (EM, SU, CU, PA, LI, AR, PRO, CA). These column names must stay in step with those
            // queries, because the restrictions end up as raw where-clause text.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("EM.Id", idEmpresa, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("SU.Id", idSucursal, criteria, false);
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("CU.Id", idCuentaInventario, criteria, false);
            }

            if (!string.IsNullOrEmpty(linea))
            {
                // linea filters the parent level key PA.Clave, while subLinea below filters
                // LI.Clave, the article's own level.
                GenerarExpressionRangos("PA.Clave", linea, criteria, false);
            }

            if (!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                // Article id and supplier key use the Int64 variant of the helper; the other
                // filters use the variant with the extra false argument.
                GenerarExpressionRangosInt64("AR.Id", idArticulo, criteria);
            }

            if (!string.IsNullOrEmpty(proveedorAsignado))
            {
                GenerarExpressionRangosInt64("PRO.Clave", proveedorAsignado, criteria);
            }

            if (!string.IsNullOrEmpty(idCategoria))
            {
                GenerarExpressionRangos("CA.Clave", idCategoria, criteria, false);
            }

            if (!string.IsNullOrEmpty(nombreArticulo))
            {
                // Every word becomes its own Like restriction, so a name must contain all the
                // words, in any order. Single quotes are doubled and the pattern carries its own
                // quotes because it is emitted as SQL text. Two consecutive spaces give an empty
                // word, whose pattern '%%' matches any name.
                string[] spPalabrasNombre = nombreArticulo.Split(' ');
                foreach (string item in spPalabrasNombre)
                {
                    criteria.Add(Restrictions.Like("AR.Nombre", "'%" + item.Replace("'", "''") + "%'"));
                }
            }

            // The criteria's string form becomes the extra SQL condition; an empty string means no
            // optional filter was set, and then nothing is appended.
            criteriaRangos = criteria.ToString();

            // Base condition shared by the four grouped queries. It excludes articles whose class
            // key is 2 and keeps only movements dated before the cutoff built above.
            string filtro = "where  CLA.Clave != 2 and convert(varchar,AC.Fecha,112) < '" + date + "' ";

            if (!string.IsNullOrEmpty(criteriaRangos)) filtro = filtro + " and " + criteriaRangos;

            arlistaobjects = new ArrayList();
            // tipoExistencias 1 keeps positive balances, 2 keeps negative ones, 3 runs only the
            // separate zero-balance query, and any other value runs the grouped query with no
            // having filter.
            if (tipoExistencias != 3)
            {
                string sqlConsulta = string.Empty;
                string stringSQLGroupBy = string.Empty; string stringSQLOrderBy = string.Empty;
                string stringSQL = string.Empty;
                string stringSQLHaving = string.Empty;
                string stringSQLExistencia = string.Empty;
                // Correlated subquery that returns the most recent CostoFinal for the same
                // company, branch, inventory account and article before the cutoff. It is appended
                // as the last select column: position 35 for orders 1 and 2, 37 for order 3 and 39
                // for order 4. The cost mapping below relies on these positions.
                stringSQLExistencia = "( Select top 1 acc.CostoFinal  From tblArticuloCosteo  acc WITH(NOLOCK)    where acc.IdEmpresa = EM.Id and acc.IdSucursal =SU.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id  and convert(varchar,acc.Fecha,112) < '" + date + "'    order by acc.Fecha DESC ) as CostoFinal";
          
                // All four layouts share positions 0 to 27: company, branch, account, line,
                // article, balance, average cost, amount, units and conversion data. Orders 1 and
                // 2 then put minimum, maximum, reorder point and article id at 28 to 31. Order 3
                // inserts category key and name at 28 and 29, and order 4 adds supplier key and
                // name at 30 and 31.
                switch (_orderBy)
                {
                    //lins
                    case 1:
                        {
                            // The group by must list every non-aggregated select column, so a
                            // column added to the select text needs adding here too, or SQL Server
                            // rejects the query.
                            stringSQLGroupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id    ";
                            stringSQLOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre ";
                            // Only this layout carries WITH(NOLOCK) hints on most joined tables.
                            // The balance is the sum of charges minus the sum of credits for each
                            // group.
                            stringSQL = "select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,PA.Clave paClave,PA.Nombre paNombre,  LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id  , EM.Id, SU.Id,CU.Id,  " + stringSQLExistencia + " from  tblArticuloCosteo  AC   WITH(NOLOCK) inner join tblArticulos  AR  WITH(NOLOCK) on AR.id = AC.idArticuloServicio left join tblNiveles LI  WITH(NOLOCK) on LI.id = AR.idLinea left join tblLineas li1  WITH(NOLOCK) on li1.idNivel = LI.id left join tblNiveles pa   WITH(NOLOCK) on pa.id = li1.idPadreNivel left join tblLineas lipa  WITH(NOLOCK)   on lipa.idNivel = pa.id left join tblNiveles pa1   WITH(NOLOCK) on pa1.id = lipa.idPadreNivel left join tblLineas lipa1   WITH(NOLOCK) on lipa1.idNivel = pa1.id left join tblNiveles pa2   WITH(NOLOCK) on pa2.id = lipa1.idPadreNivel left join tblLineas lipa2   WITH(NOLOCK) on lipa2.idNivel = pa2.id inner join tblCategoriasArticulos CA   WITH(NOLOCK) on CA.id = AR.idCategoria inner join tblEmpresas  EM  WITH(NOLOCK)  on EM.id = AC.idEmpresa inner join tblSucursales  SU   WITH(NOLOCK)  on SU.id = AC.idSucursal inner join tblCuentasInventario AS CU    WITH(NOLOCK) on CU.id = AC.idCuentaInventario inner join tblUnidadesMedida UMU    WITH(NOLOCK)  on UMU.id = AR.idUnidadMedidaUno left join  tblUnidadesMedida UMC1   WITH(NOLOCK)  on UMC1.id = AR.idConversion1 left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2 left join  tblUnidadesMedida UMC3  WITH(NOLOCK)   on UMC1.id = AR.idConversion3 left join  tblUnidadesMedida UMC4   WITH(NOLOCK)  on UMC1.id = AR.idConversion4 left join  tblProveedores PRO   WITH(NOLOCK) on PRO.id = AR.proveedorAsignado inner join tblClasesArticulo CLA  WITH(NOLOCK)  on CLA.id = AR.idClase    ";
                        }
                        break;
                    //linAlm
                    case 2:
                        {
                            stringSQLGroupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2 ,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            // Same grouping and select as order 1, but sorted by line key instead
                            // of print line.
                            stringSQLOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                            stringSQL = "select  EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,PA.Clave paClave,PA.Nombre paNombre,  LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id,  " + stringSQLExistencia + "   from  tblArticuloCosteo  AC  inner join tblArticulos  AR on AR.id = AC.idArticuloServicio left join tblNiveles LI on LI.id = AR.idLinea left join tblLineas li1 on li1.idNivel = LI.id left join tblNiveles pa on pa.id = li1.idPadreNivel left join tblLineas lipa on lipa.idNivel = pa.id left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel left join tblLineas lipa1 on lipa1.idNivel = pa1.id left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel left join tblLineas lipa2 on lipa2.idNivel = pa2.id inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria inner join tblEmpresas  EM on EM.id = AC.idEmpresa inner join tblSucursales  SU  on SU.id = AC.idSucursal inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1 left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2 left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3 left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4 left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado inner join tblClasesArticulo CLA on CLA.id = AR.idClase   ";
                        }
                        break;

                    //Cat
                    case 3:
                        {
                            stringSQLGroupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id  , EM.Id, SU.Id,CU.Id  ";
                            stringSQLOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            // Line columns 6 to 10 and idLinea are filled with the literals 0 and
                            // '' so later positions stay aligned with the line layouts. Mapping
                            // therefore yields line key 0 and empty line names for this order.
                            stringSQL = "select  EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,0,'',  '', 0,'',AR.Clave arClave,AR.Nombre arNombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, 0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id ,  " + stringSQLExistencia + "  from  tblArticuloCosteo  AC  inner join tblArticulos  AR on AR.id = AC.idArticuloServicio left join tblNiveles LI on LI.id = AR.idLinea left join tblLineas li1 on li1.idNivel = LI.id left join tblNiveles pa on pa.id = li1.idPadreNivel left join tblLineas lipa on lipa.idNivel = pa.id left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel left join tblLineas lipa1 on lipa1.idNivel = pa1.id left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel left join tblLineas lipa2 on lipa2.idNivel = pa2.id inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria inner join tblEmpresas  EM on EM.id = AC.idEmpresa inner join tblSucursales  SU  on SU.id = AC.idSucursal inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1 left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2 left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3 left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4 left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado inner join tblClasesArticulo CLA on CLA.id = AR.idClase  ";
                        }
                        break;

                    case 4:
                        {
                            stringSQLGroupBy = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2, PRO.Clave,PRO.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            // Supplier key and name join the group by because they are selected;
                            // the ordering puts supplier before inventory account.
                            stringSQLOrderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            stringSQL = "select  EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,0,'',  '', 0,'',AR.Clave arClave,AR.Nombre arNombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, 0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,PRO.Clave proClave,PRO.Nombre proNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id ,  " + stringSQLExistencia + "  from  tblArticuloCosteo  AC  inner join tblArticulos  AR on AR.id = AC.idArticuloServicio left join tblNiveles LI on LI.id = AR.idLinea left join tblLineas li1 on li1.idNivel = LI.id left join tblNiveles pa on pa.id = li1.idPadreNivel left join tblLineas lipa on lipa.idNivel = pa.id left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel left join tblLineas lipa1 on lipa1.idNivel = pa1.id left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel left join tblLineas lipa2 on lipa2.idNivel = pa2.id inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria inner join tblEmpresas  EM on EM.id = AC.idEmpresa inner join tblSucursales  SU  on SU.id = AC.idSucursal inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1 left join  tblUnidadesMedida UMC2  on UMC1.id = AR.idConversion2 left join  tblUnidadesMedida UMC3  on UMC1.id = AR.idConversion3 left join  tblUnidadesMedida UMC4  on UMC1.id = AR.idConversion4 left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado inner join tblClasesArticulo CLA on CLA.id = AR.idClase  ";
                        }
                        break;
                }

                // Built once with an empty having clause; the two branches below rebuild it when a
                // sign filter applies.
                sqlConsulta = stringSQL + filtro + stringSQLGroupBy + stringSQLHaving + stringSQLOrderBy;

                //Existencia negativa o positiva
                if (tipoExistencias == 1)
                {
                    // The having clause filters on the group's net balance after aggregation, so a
                    // group with charges 5 and credits 5 is dropped.
                    stringSQLHaving = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) > 0 ";
                    sqlConsulta = stringSQL + filtro + stringSQLGroupBy + stringSQLHaving + stringSQLOrderBy;
                }

                if (tipoExistencias == 2)
                {
                    stringSQLHaving = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) < 0 ";
                    sqlConsulta = stringSQL + filtro + stringSQLGroupBy + stringSQLHaving + stringSQLOrderBy;
                }


                // Runs the text as a native SQL query with no parameters. Each element is an
                // object array in select-list order.
                arlistaobjects = (ArrayList)FindObjectsBySQLQuery(sqlConsulta, new string[0], new object[0]);
                // numConver is shared across the whole loop and only grows. Each added item
                // therefore receives the highest conversion index seen up to and including its
                // row, not only its own.
                int numConver = 0;
                if (arlistaobjects != null)
                {
                    foreach (object obj in arlistaobjects)
                    {
                        object[] arreglo = (object[])obj;
                        ArticuloExistencia articulosExisten = new ArticuloExistencia();
                        // Keys are read with int.Parse on the value's text, so a null key or a
                        // non-integer text throws and ends the whole mapping.
                        articulosExisten.IdEmpresaClave = int.Parse(arreglo.GetValue(0).ToString());
                        articulosExisten.IdEmpresaNombre = arreglo.GetValue(1).ToString();
                        articulosExisten.IdSucursalClave = int.Parse(arreglo.GetValue(2).ToString());
                        articulosExisten.IdSucursalNombre = arreglo.GetValue(3).ToString();
                        articulosExisten.IdCuentaInventarioClave = int.Parse(arreglo.GetValue(4).ToString());
                        articulosExisten.IdCuentaInventarioNombre = arreglo.GetValue(5).ToString();
                        // idLinea comes from position 16, while the line key and name come from
                        // the parent level columns 6 and 7, and the print line name from position
                        // 10.
                        articulosExisten.idLinea = int.Parse(arreglo.GetValue(16).ToString());
                        articulosExisten.LineaClave = int.Parse(arreglo.GetValue(6).ToString());
                        articulosExisten.LineaNombre = arreglo.GetValue(7).ToString();
                        articulosExisten.LineaImpresion = arreglo.GetValue(8).ToString();
                        articulosExisten.LineaImpresionNombre = arreglo.GetValue(10).ToString();
                        articulosExisten.ArticuloClave = arreglo.GetValue(11).ToString();
                        articulosExisten.ArticuloNombre = arreglo.GetValue(12).ToString();

                        // Stock limits and the article id are mapped only for order 1; other
                        // orders leave these properties at their defaults.
                        if (_orderBy == 1)
                        {
                            if (arreglo.GetValue(28) != null && !string.IsNullOrEmpty(arreglo.GetValue(28).ToString())) { articulosExisten.MinimoStock = decimal.Parse(arreglo.GetValue(28).ToString()); }
                            if (arreglo.GetValue(29) != null && !string.IsNullOrEmpty(arreglo.GetValue(29).ToString())) { articulosExisten.MaximoStock = decimal.Parse(arreglo.GetValue(29).ToString()); }
                            if (arreglo.GetValue(30) != null && !string.IsNullOrEmpty(arreglo.GetValue(30).ToString())) { articulosExisten.PuntodeReOrden = decimal.Parse(arreglo.GetValue(30).ToString()); }
                            if (arreglo.GetValue(31) != null && !string.IsNullOrEmpty(arreglo.GetValue(31).ToString())) { articulosExisten.Articulo = int.Parse(arreglo.GetValue(31).ToString()); }
                        }

                        // Category is mapped only for order 3, and only when the key at position
                        // 28 is present.
                        if (_orderBy == 3 && arreglo.GetValue(28) != null && !string.IsNullOrEmpty(arreglo.GetValue(28).ToString()))
                        {
                            articulosExisten.CategoriaClave = int.Parse(arreglo.GetValue(28).ToString());
                            articulosExisten.CategoriaNombre = arreglo.GetValue(29).ToString();
                        }

                        // Supplier is mapped only for order 4, from positions 30 and 31.
                        if (_orderBy == 4 && arreglo.GetValue(30) != null && !string.IsNullOrEmpty(arreglo.GetValue(30).ToString()))
                        {
                            articulosExisten.ProveedorClave  = int.Parse(arreglo.GetValue(30).ToString());
                            articulosExisten.ProveedorNombre = arreglo.GetValue(31).ToString();
                        }

                        
                        // The balance at position 13 is net charges minus credits; for example,
                        // charges of 15 and credits of 5 give 10.
                        articulosExisten.Existencia = decimal.Parse(arreglo.GetValue(13).ToString());
                        // A zero balance forces cost and amount to zero. Such rows are also
                        // dropped at the end of the loop.
                        if (articulosExisten.Existencia == 0) { articulosExisten.Costo = 0; articulosExisten.Importe = 0;}
                        else if(obtenerCosto) {
                            decimal calcGet = 0;   
                            switch (_orderBy)
                            {
                                case 1:
                                    {
                                        if (arreglo.GetValue(35)!= null) {calcGet =decimal.Parse(arreglo.GetValue(35).ToString()); }
                                    }
                                    break;

                                case 2:
                                    {
                                        if (arreglo.GetValue(35) != null) { calcGet = decimal.Parse(arreglo.GetValue(35).ToString()); }
                                    }
                                    break;

                                case 3:
                                    {
                                        if (arreglo.GetValue(37) != null) { calcGet = decimal.Parse(arreglo.GetValue(37).ToString()); }
                                    }
                                    break;

                                case 4:
                                    {
                                        if (arreglo.GetValue(39) != null) { calcGet = decimal.Parse(arreglo.GetValue(39).ToString()); }
                                    }
                                    break;
                            }
                            articulosExisten.Costo = calcGet;
                            // The amount is recomputed as balance times the chosen cost, for
                            // example 10 units at 2.5 give 25. The SQL amount column at position
                            // 15 is not read.
                            articulosExisten.Importe = articulosExisten.Existencia * articulosExisten.Costo;
                        }else {
                          
                            // Otherwise position 14 is used, the plain average of CostoFinal over
                            // the group's movement rows, not weighted by quantity.
                            articulosExisten.Costo  = decimal.Parse(arreglo.GetValue(14).ToString());
                            articulosExisten.Importe = articulosExisten.Existencia * articulosExisten.Costo;
                        }

                        // Position 17 is the base unit abbreviation and feeds both unit
                        // properties.
                        if (!string.IsNullOrEmpty(arreglo.GetValue(17).ToString())) { articulosExisten.UnidadMedidaAbreviada = arreglo.GetValue(17).ToString(); }
                        if (!string.IsNullOrEmpty(arreglo.GetValue(17).ToString())) { articulosExisten.UnidadMedida1 = arreglo.GetValue(17).ToString(); }
                        // Conversion unit abbreviations come from left joins and may be null,
                        // hence the null checks.
                        if (arreglo.GetValue(18) != null) { articulosExisten.UnidadMedidaConver1 = arreglo.GetValue(18).ToString(); }
                        if (arreglo.GetValue(19) != null) { articulosExisten.UnidadMedidaConver2 = arreglo.GetValue(19).ToString(); }
                        if (arreglo.GetValue(20) != null) { articulosExisten.UnidadMedidaConver3 = arreglo.GetValue(20).ToString(); }
                        if (arreglo.GetValue(21) != null) { articulosExisten.UnidadMedidaConver4 = arreglo.GetValue(21).ToString(); }
                        // The conversion option flags arrive as booleans and are converted back
                        // from their text form ("True" or "False").
                        if (arreglo.GetValue(26) != null) { articulosExisten.OpcionConversion1 = System.Convert.ToBoolean(arreglo.GetValue(26).ToString()); }
                        if (arreglo.GetValue(27) != null) { articulosExisten.OpcionConversion2 = System.Convert.ToBoolean(arreglo.GetValue(27).ToString()); }
                        // A non-zero ValorConversion marks that conversion as present and raises
                        // numConver to its index. OpcionConversion1 multiplies the balance by the
                        // factor and OpcionConversion2 divides by it; when both are set, the
                        // division wins because it runs second. Example: a balance of 10 and a
                        // factor of 12 give 120 with option 1, or about 0.8333 with option 2.
                        if (arreglo.GetValue(22) != null && decimal.Parse(arreglo.GetValue(22).ToString()) != 0)
                        {
                            if (numConver < 1) { numConver = 1; }
                            articulosExisten.SiHayConver1 = true;
                            if (articulosExisten.OpcionConversion1) { articulosExisten.ExistenciaConver1 = articulosExisten.Existencia * decimal.Parse(arreglo.GetValue(22).ToString()); }
                            if (articulosExisten.OpcionConversion2) { articulosExisten.ExistenciaConver1 = articulosExisten.Existencia / decimal.Parse(arreglo.GetValue(22).ToString()); }
                        }
                        if (arreglo.GetValue(23) != null && decimal.Parse(arreglo.GetValue(23).ToString()) != 0)
                        {
                            if (numConver < 2) { numConver = 2; }
                            articulosExisten.SiHayConver2 = true;
                            if (articulosExisten.OpcionConversion1) { articulosExisten.ExistenciaConver2 = articulosExisten.Existencia * decimal.Parse(arreglo.GetValue(23).ToString()); }
                            if (articulosExisten.OpcionConversion2) { articulosExisten.ExistenciaConver2 = articulosExisten.Existencia / decimal.Parse(arreglo.GetValue(23).ToString()); }
                        }
                        if (arreglo.GetValue(24) != null && decimal.Parse(arreglo.GetValue(24).ToString()) != 0)
                        {
                            if (numConver < 3) { numConver = 3; }
                            articulosExisten.SiHayConver3 = true;
                            if (articulosExisten.OpcionConversion1) { articulosExisten.ExistenciaConver3 = articulosExisten.Existencia * decimal.Parse(arreglo.GetValue(24).ToString()); }
                            if (articulosExisten.OpcionConversion2) { articulosExisten.ExistenciaConver3 = articulosExisten.Existencia / decimal.Parse(arreglo.GetValue(24).ToString()); }
                        }
                        if (arreglo.GetValue(25) != null && decimal.Parse(arreglo.GetValue(25).ToString()) != 0)
                        {
                            if (numConver < 4) { numConver = 4; }
                            articulosExisten.SiHayConver4 = true;
                            if (articulosExisten.OpcionConversion1) { articulosExisten.ExistenciaConver4 = articulosExisten.Existencia * decimal.Parse(arreglo.GetValue(25).ToString()); }
                            if (articulosExisten.OpcionConversion2) { articulosExisten.ExistenciaConver4 = articulosExisten.Existencia / decimal.Parse(arreglo.GetValue(25).ToString()); }
                        }

                        // Zero-balance rows are never added from the grouped queries, whatever
                        // tipoExistencias is.
                        if (articulosExisten.Existencia != 0)
                        {
                            articulosExisten.NumeroMaximodeConversiones = numConver;
                            articulosExistentes.Add(articulosExisten);
                        }
                    }
                }
            }

            // Lists class 1 articles whose net balance across the selected company, branch and
            // account is zero, including articles with no movement at all. This query uses neither
            // the date cutoff nor the criteria text built above.
            if (tipoExistencias == 3)
            {
                #region ObtenerArticulosSinMovimiento

                var stringSQL3 = new StringBuilder();
                // These three lists are embedded directly in in lists and scalar subqueries. They
                // must be non-empty, and the scalar subqueries below must each return a single
                // row, so one id per list is expected.
                string empresas = ListaNumerica(idEmpresa);
                string sucursales = ListaNumerica(idSucursal);
                string cuentasInventario = ListaNumerica(idCuentaInventario);

  
                stringSQL3.Append(" select  ");
                // Each scalar subquery returns "key name" as one string; the mapping below splits
                // it on spaces to recover key and name.
                stringSQL3.Append(" (select convert(varchar(3),em.clave)+ ' ' + em.nombre from tblEmpresas em with(nolock) where em.id in ( " + empresas + ") ) Empresa, ");
                stringSQL3.Append(" (select convert(varchar(3),su.clave)+ ' ' + su.nombre from tblSucursales su with(nolock) where su.id in ( " + sucursales + ") ) Sucursal, ");
                stringSQL3.Append(" (select convert(varchar(4),ci.clave)+ ' ' + ci.nombre from tblCuentasInventario ci with(nolock) where ci.id  in ( " + cuentasInventario + ")  ) CuentaInventario, ");
                stringSQL3.Append(" lin.lineaImpresion linimp,lin.nombre linnombre,art.clave Artclave, art.nombre artNombre ,art.minimo, art.maximo,art.reOrden, ca.clave caClave, ca.nombre caNombre, prv.clave proClave, prv.nombre proNombre,");
                // Net balance of the article for the chosen company, branch and account. ISNULL
                // turns "no movements" into 0, so such articles also pass the zero-balance
                // condition.
                stringSQL3.Append(" ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))   from tblArticuloCosteo ac  with(nolock)  where ac.idArticuloServicio = art.id and ac.idEmpresa in (" + empresas + ") and ac.idSucursal  in (" + sucursales + ")  and ac.idCuentaInventario  in (" + cuentasInventario + ")  group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) as existencia ");
                stringSQL3.Append(" from tblArticulos art with(nolock)  left join tblNiveles lin  with(nolock) on lin.id = art.idLinea  left join tblCategoriasArticulos ca with(nolock) on ca.id = art.idCategoria  left join tblProveedores prv with(nolock) on prv.id = art.proveedorAsignado ");
                stringSQL3.Append(" where art.idClase = 1  ");
                // Supplier, category, line and subline filters go through ListaNumerica, so a
                // non-numeric entry throws instead of reaching the SQL.
                if (!string.IsNullOrEmpty(proveedorAsignado)) { stringSQL3.Append(" and prv.Clave in ("+ListaNumerica(proveedorAsignado)+") "); }
                if (!string.IsNullOrEmpty(idCategoria)) { stringSQL3.Append(" and ca.Clave in ( " + ListaNumerica(idCategoria) +")"); }
                // Here the whole name is a single pattern, unlike the word-by-word match of the
                // grouped queries.
                if (!string.IsNullOrEmpty(nombreArticulo)) { stringSQL3.Append(" and art.Nombre like ('%" + nombreArticulo.Replace("'", "''") + "%')"); }
                // idArticulo is matched against the article key as quoted text, not against AR.Id
                // as in the grouped queries.
                if (!string.IsNullOrEmpty(idArticulo)) { stringSQL3.Append(" and art.Clave = ('" + idArticulo.Replace("'", "''") + "')"); }
                // linea and subLinea both filter lin.Clave, the article's own level, so when both
                // are set a key must appear in both lists.
                if (!string.IsNullOrEmpty(linea)) {stringSQL3.Append(" and  lin.Clave in ("+ListaNumerica(linea)+")");}
                if (!string.IsNullOrEmpty(subLinea)) {stringSQL3.Append(" and  lin.Clave in ("+ListaNumerica(subLinea) +")");}
                //Esto sobra porque son articulos sin movimientos
                stringSQL3.Append(" and ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))  from tblArticuloCosteo ac  with(nolock)  where ac.idArticuloServicio = art.id and ac.idEmpresa in (" + empresas + ") and ac.idSucursal  in (" + sucursales + ")  and ac.idCuentaInventario  in (" + cuentasInventario + ")   group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) = 0 ");


                // The orderings follow the grouped modes: print line, line key, category, or
                // supplier then category, each followed by article key and name.
                switch (_orderBy)
                {
                   case 1:
                      {
                          stringSQL3.Append(" order by lin.lineaImpresion,art.Clave,art.Nombre ");
                      }
                        break;
                   
                    case 2:
                      {
                          stringSQL3.Append(" order by lin.Clave,art.Clave,art.Nombre ");
                      }
                        break;

                    case 3:
                      {
                          stringSQL3.Append(" order by ca.Clave,art.Clave,art.Nombre ");
                      }
                        break;

                    case 4:
                      {
                          stringSQL3.Append(" order by prv.Clave,ca.Clave,art.Clave,art.Nombre ");
                      }
                        break;

                }
                    
                // Result positions: 0 to 2 are the combined company, branch and account texts; 3
                // and 4 are print line and line name; 5 and 6 are article key and name; 7 to 9 are
                // minimum, maximum and reorder point; 10 and 11 are category; 12 and 13 are
                // supplier; 14 is the balance.
                arlistaobjects = (ArrayList)FindObjectsBySQLQuery(stringSQL3.ToString(), new string[0], new object[0]);
                // This query returns no conversion data, so every item gets a conversion count of
                // 0.
                int numConver = 0;
                if (arlistaobjects != null)
                {
                    foreach (object obj in arlistaobjects)
                    {
                        object[] arreglo = (object[])obj;
                        ArticuloExistencia articulosExisten = new ArticuloExistencia();
                        // Split(' ')[1] keeps only the first word after the key; for example, "7
                        // Main Store" gives key 7 and name "Main".
                        articulosExisten.IdEmpresaClave = int.Parse(arreglo.GetValue(0).ToString().Split(' ')[0]);
                        articulosExisten.IdEmpresaNombre = arreglo.GetValue(0).ToString().Split(' ')[1];
                        articulosExisten.IdSucursalClave = int.Parse(arreglo.GetValue(1).ToString().Split(' ')[0]);
                        articulosExisten.IdSucursalNombre = arreglo.GetValue(1).ToString().Split(' ')[1];
                        articulosExisten.IdCuentaInventarioClave = int.Parse(arreglo.GetValue(2).ToString().Split(' ')[0]);
                        articulosExisten.IdCuentaInventarioNombre = arreglo.GetValue(2).ToString().Split(' ')[1];
                        // A null print line, for an article without a level, skips all line
                        // fields. If the text contains a space, its first token is parsed as both
                        // idLinea and line key; otherwise those keep their defaults.
                        if(arreglo.GetValue(3) != null){
                        if (arreglo.GetValue(3).ToString().Split(' ').Length > 1)
                        {
                            articulosExisten.idLinea = int.Parse(arreglo.GetValue(3).ToString().Split(' ')[0]);
                            articulosExisten.LineaClave = int.Parse(arreglo.GetValue(3).ToString().Split(' ')[0]);
                        }
                        articulosExisten.LineaNombre = arreglo.GetValue(4).ToString();
                        articulosExisten.LineaImpresion = arreglo.GetValue(3).ToString();
                        articulosExisten.LineaImpresionNombre = arreglo.GetValue(4).ToString();
                        }
                        articulosExisten.ArticuloClave = arreglo.GetValue(5).ToString();
                        articulosExisten.ArticuloNombre = arreglo.GetValue(6).ToString();

                        // As in the grouped mapping, limits are read only for order 1, here from
                        // positions 7 to 9; the article id is not mapped in this branch.
                        if (_orderBy == 1)
                        {
                            if (arreglo.GetValue(7) != null && !string.IsNullOrEmpty(arreglo.GetValue(7).ToString())) { articulosExisten.MinimoStock = decimal.Parse(arreglo.GetValue(7).ToString()); }
                            if (arreglo.GetValue(8) != null && !string.IsNullOrEmpty(arreglo.GetValue(8).ToString())) { articulosExisten.MaximoStock = decimal.Parse(arreglo.GetValue(8).ToString()); }
                            if (arreglo.GetValue(9) != null && !string.IsNullOrEmpty(arreglo.GetValue(9).ToString())) { articulosExisten.PuntodeReOrden = decimal.Parse(arreglo.GetValue(9).ToString()); }
                        }

                        if (_orderBy == 3 && arreglo.GetValue(10) != null && !string.IsNullOrEmpty(arreglo.GetValue(10).ToString()))
                        {
                            articulosExisten.CategoriaClave = int.Parse(arreglo.GetValue(10).ToString());
                            articulosExisten.CategoriaNombre = arreglo.GetValue(11).ToString();
                        }

                        if (_orderBy == 4 && arreglo.GetValue(12) != null && !string.IsNullOrEmpty(arreglo.GetValue(12).ToString()))
                        {
                            articulosExisten.ProveedorClave = int.Parse(arreglo.GetValue(12).ToString());
                            articulosExisten.ProveedorNombre = arreglo.GetValue(13).ToString();
                        }
                        // The balance is set to zero because the query returns only zero-balance
                        // articles, which makes cost and amount 0.
                        articulosExisten.Existencia = decimal.Parse("0");
                        if (articulosExisten.Existencia == 0)
                        {
                            articulosExisten.Costo = 0;
                            articulosExisten.Importe = 0;
                        }
                        else
                        {
                            articulosExisten.Costo = decimal.Parse(arreglo.GetValue(14).ToString());
                            articulosExisten.Importe = articulosExisten.Existencia * articulosExisten.Costo;
                        }

                        if (articulosExisten.Existencia == 0)
                        {
                            articulosExisten.NumeroMaximodeConversiones = numConver;
                            articulosExistentes.Add(articulosExisten);
                        }
                    }
                }

                #endregion
            }
            // Items from only one branch are returned: the grouped queries when tipoExistencias is
            // not 3, or the zero-balance query when it is 3.
            return articulosExistentes;
        }

        /// <summary>
        /// Normalizes a comma-separated list of integers into text for an SQL in list. Null or
        /// empty input returns an empty string.
        /// </summary>
        private static string ListaNumerica(string valores)
        {
            if (string.IsNullOrEmpty(valores)) return string.Empty;
            List<string> partes = new List<string>();
            foreach (string parte in valores.Split(','))
            {
                string p = parte.Trim();
                if (p.Length == 0) continue;
                // Each item is trimmed, empty items are skipped, and the rest are reparsed as
                // Int64 with the invariant culture, so " 1, 02,,3" becomes "1,2,3". A non-numeric
                // or out-of-range item throws, so only digits and an optional sign reach the SQL
                // built from the result.
                partes.Add(Int64.Parse(p, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", partes.ToArray());
        }
    }
}
