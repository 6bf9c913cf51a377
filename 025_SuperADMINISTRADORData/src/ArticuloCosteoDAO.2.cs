/*
 * Builds, as SQL Server text that is returned rather than run, an inventory existence report over
 * the movements in tblArticuloCosteo for a cutoff date and filters on company, branch, account,
 * line, category, supplier, type and article. Most filters are first gathered into an NHibernate
 * criteria object that is not executed here. Its string form is pasted in as part of the where
 * clause. The existence kind then chooses between two queries. One is a grouped query whose
 * select, group by and order by come from the ordering option. The other is a separate query over
 * tblArticulos that lists articles whose net balance is zero.
 */
namespace SuperADMINISTRADOR.Data {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using NHibernate.Criterion;
    using NHibernate.SqlCommand;
    using NHibernate.Transform;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO {
        #region Reportes
        /// <summary>
        /// Only text is produced and nothing is executed. tipoExistencias 1 keeps positive
        /// balances, 2 keeps negative ones, 3 switches to the zero-balance article query, and any
        /// other value keeps every group. _orderByy 1 to 4 chooses the grouping: print line with
        /// lot rows, line with parent level, category, or supplier plus category.
        /// </summary>
        public string ObtenerQueryParaListadeExistenciasLotesPedimentosPorParametrosSQL (string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal,
            string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int _orderByy = 1,
            string proveedorAsignado = "", string nombreArticulo = "", bool obtenerCosto = false, bool sqlCalculo = false, string todasLasLineas = "" , string tipoArticulo = "") {
            List<ArticuloExistencia> resultado = new List<ArticuloExistencia>();
            var queryParams = new List<object>();
            int orderByy = _orderByy;
            ArrayList lstParam = new ArrayList();

            // Convert.ToDateTime parses with the current culture, so fechaInicial must be valid
            // under it. A malformed string throws FormatException, and null yields
            // DateTime.MinValue.
            DateTime fechaInicialTEMP = System.Convert.ToDateTime(fechaInicial);

            // The cutoff is the day after fechaInicial, written as yyyyMMdd. Every date test
            // renders its column with convert style 112, which is also yyyyMMdd, so a plain string
            // "<" compares in date order. As a result, every movement of fechaInicial itself is
            // kept whatever its time of day: for a date D, a row at 23:59 on D renders as D and
            // passes, while a row on D+1 does not.
            string fechaInicialString = fechaInicialTEMP.AddDays(1).ToString("yyyyMMdd");
            string where = string.Empty;

            // The criteria needs a session bound to the current context and serves only to collect
            // restrictions, whose text becomes a where fragment. The aliases used with it (EM, SU,
            // CU, TA, PA, LI, AR, PRO, CA) therefore have to match the table aliases written in
            // the hand-built FROM clauses below.
            var criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            // Each range filter hands GenerarExpressionRangos the alias-qualified key column and
            // the raw filter text. An empty or null filter adds nothing, so leaving it out means
            // no restriction on that column.
            if (!string.IsNullOrEmpty(idEmpresa)) {
                GenerarExpressionRangos("EM.Clave", idEmpresa, criteria, false);
            }
            if (!string.IsNullOrEmpty(idSucursal)) {
                GenerarExpressionRangos("SU.Clave", idSucursal, criteria, false);
            }
            if (!string.IsNullOrEmpty(idCuentaInventario)) {
                GenerarExpressionRangos("CU.Clave", idCuentaInventario, criteria, false);
            }
            if (!string.IsNullOrEmpty(tipoArticulo)) {
                GenerarExpressionRangos("TA.Clave", tipoArticulo, criteria, false);
            }
            string lineasWhere = string.Empty;
            bool esPrimeraDescomposicion = true;
            // A '~'-separated todasLasLineas takes precedence over linea and subLinea, which the
            // grouped query then ignores. Each non-empty piece filters the level column matching
            // its position, and empty pieces still count toward positions. For example, "A~~C"
            // produces conditions on lin.lineaNivel1 with A and lin.lineaNivel3 with C, leaving
            // level 2 unfiltered.
            if (!string.IsNullOrEmpty(todasLasLineas)) {
                // Lineas con descomposicion
                string[] descomposicionLineas = todasLasLineas.Split('~');
                if (descomposicionLineas.Length > 0) {
                    int posDescomposicion = 0;
                    foreach (var descomposicionLinea in descomposicionLineas) {
                        posDescomposicion++;
                        if (!string.IsNullOrEmpty(descomposicionLinea)) {
                            // Each condition starts with " and " so the accumulated string can be
                            // appended directly after existing conditions.
                            lineasWhere += " and " + FiltroQuery ("lin.lineaNivel" + posDescomposicion.ToString (), descomposicionLinea, "");

                        }
                    }

                }
            } else {
                // Without the level decomposition, linea filters on the parent-level alias PA and
                // subLinea on the article's own level alias LI.
                esPrimeraDescomposicion = true;
                if (!string.IsNullOrEmpty(linea)) {
                    GenerarExpressionRangos("PA.Clave", linea, criteria, false);
                }
                if (!string.IsNullOrEmpty(subLinea)) {
                    GenerarExpressionRangos("LI.Clave", subLinea, criteria, false);
                }
            }
            // A value without commas is compared with the article key AR.Clave, wrapped in quotes
            // with any embedded quote doubled. A comma-separated value is instead compared with
            // AR.Id, so "5" and "5,7" test different columns. A trailing comma, as in "5,", also
            // takes the Id path.
            if (!string.IsNullOrEmpty(idArticulo)) {
                if (idArticulo.Split(',').Length <= 1) {
                    criteria.Add(Restrictions.Eq("AR.Clave", "'" + idArticulo.Replace("'", "''") + "'"));
                } else {
                    criteria.Add(Restrictions.In("AR.Id", idArticulo.Split(',')));
                }
            }
            if (!string.IsNullOrEmpty(proveedorAsignado)) {
                GenerarExpressionRangosInt64("PRO.Clave", proveedorAsignado, criteria);
            }
            if (!string.IsNullOrEmpty(idCategoria)) {
                GenerarExpressionRangos("CA.Clave", idCategoria, criteria, false);
            }
            // Each space-separated word adds its own Like restriction, with the word placed
            // between % signs. Two adjacent spaces produce an empty word, whose pattern is just
            // %%.
            if (!string.IsNullOrEmpty(nombreArticulo)) {
                string[] filtrosDescripcion = nombreArticulo.Split(' ');
                foreach (string filtrosDescripcionActual in filtrosDescripcion) {
                    criteria.Add(Restrictions.Like("AR.Nombre", "'%" + filtrosDescripcionActual.Replace("'", "''") + "%'"));
                }

            }

            where = criteria.ToString();
            // The base conditions drop articles whose class key is 2, along with every movement on
            // or after the cutoff. When the criteria text is not empty, it is joined after these
            // conditions with " and ".
            string strCondicionesIniciales = "where  CLA.Clave != 2 and convert(varchar,AC.Fecha,112) < '" + fechaInicialString + "' ";
            if (!string.IsNullOrEmpty(where)) {
                strCondicionesIniciales += " and " + where;
            }

            ArrayList parametros = new ArrayList();

            // This branch handles every existence kind except 3 with one grouped query over the
            // costing movements. existencia is total charges minus total credits, and Importe sums
            // each movement's net quantity times that movement's own final cost. For example, a
            // charge of 10 at cost 5 and a credit of 4 at cost 6 give existencia 6 and Importe 50
            // - 24 = 26.
            if (tipoExistencias != 3) {
                string orderByVariante = string.Empty;
                string havingSQL = string.Empty;
                string consultaSQL = string.Empty;
                string varOriginalSumCol = string.Empty;
                string costoPromedio = string.Empty;
                string groupByVariante = string.Empty;
                // This correlated subquery returns the final cost of the latest movement before
                // the cutoff for the same company, branch, account and article. Id DESC breaks
                // ties between movements sharing a Fecha, so exactly one row is picked. The
                // subquery is spliced into every select variant.
                string costoFinalCalculadoVariante = "( Select top 1 acc.CostoFinal " +
                    " From tblArticuloCosteo acc  with(nolock) " +
                    " where acc.IdEmpresa = EM.Id and acc.IdSucursal =SU.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id "+
                " and convert(varchar,acc.Fecha,112) < '" + fechaInicialString + "'" +
                "    order by acc.Fecha DESC, acc.Id DESC " +
                ") as CostoFinal";
                // Each case sets a matching select, group by and order by. The leading select
                // columns keep the same positions in every case, with absent data filled by 0 or
                // '' placeholders. Order 1 appends the lot-table and tblInformacionAduanera
                // columns at the end. For an ordering outside 1 to 4, all three strings stay empty
                // and the returned text holds only the conditions.
                if (esPrimeraDescomposicion) {
                    switch (orderByy) {
                        // Order 1 groups by print line and adds detail from tblLotesdeInventario,
                        // joining one row per lot of the article in that company, branch and
                        // account. Each movement row is repeated once per lot, and each lot forms
                        // its own group, so every lot row carries the article's full existencia
                        // and Importe rather than a share. An article with no qualifying lot gives
                        // one row with null lot columns.
                        case 1:
                            groupByVariante = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,"+
                                "LI.Id, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,  "+
                                "UMU.Abreviacion, AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, "+
                                "AR.OpcionConversion1, AR.OpcionConversion2,"+
                                "AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id , "+
                                " loti.identificador,loti.id, loti.saldo,AR.capacidadCodigo        ";
                            orderByVariante = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre ";
                            // SaldoLotes sums the saldo of lot rows last moved before the cutoff,
                            // and SaldoPedimentos sums existencia in tblInformacionAduanera
                            // entered before it. Both are scoped to the row's company, branch,
                            // account and article, and each is null when no rows match, since SUM
                            // over no rows is null. The lot date test sits in the join's
                            // on-clause, so articles with no lot still keep their movements.
                            varOriginalSumCol = " select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre," +
                                "       0 paClave,''        paNombre,  LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre," +
                                "(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, " +
                                "AVG(AC.CostoFinal), " +
                                "sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, LI.Id as idLinea , " +
                                "UMU.Abreviacion, '', '', '', '' ," +
                                "AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,"+
                                "AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2," +
                                "0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id," +
                                costoFinalCalculadoVariante +
                                "   ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'',"+
                                "( Select sum(lot.saldo) " +
                                " From tblLotesdeInventario lot  with(nolock) " +
                                " where lot.IdEmpresa = EM.Id and lot.IdSucursal =SU.Id and lot.IdCuentaInventario = CU.Id and lot.idArticulo = AR.Id "+
                                " and convert(varchar,lot.fechaUltimoMovimiento,112) < '" + fechaInicialString + "'" +
                                "      ) as SaldoLotes   "+
                                " ,  ( Select sum(lot.existencia) " +
                                " From tblInformacionAduanera lot with(nolock) " +
                                " where lot.IdEmpresa = EM.Id and lot.IdSucursal =SU.Id and lot.IdCuentaInventario = CU.Id and lot.idArticulo = AR.Id "+
                                " and convert(varchar,lot.fechaEntrada,112) < '" + fechaInicialString + "'" +
                                "      ) as SaldoPedimentos," +
                                " loti.identificador, loti.saldo saldoIndLotes," +
                                "AR.capacidadCodigo,loti.id " +
                                "   from  tblArticuloCosteo  AC  " +
                                "   inner join tblArticulos  AR on AR.id = AC.idArticuloServicio " +
                                "   left join tblNiveles LI on LI.id = AR.idLinea " +
                                "   left join tblLineas lin on lin.idNivel = LI.id " +
                                "   inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria "+
                                "   inner join tblEmpresas  EM on EM.id = AC.idEmpresa " +
                                "   inner join tblSucursales  SU  on SU.id = AC.idSucursal " +
                                "   inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario " +
                                "   inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno " +
                                "   left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado " +
                                "   inner join tblClasesArticulo CLA on CLA.id = AR.idClase   " +
                                "   left join tblTiposArticulo TA on TA.id = AR.idTipo "+
                                "   left join tblLotesdeInventario loti on loti.idArticulo = ar.id "+
                                "       and loti.idCuentaInventario = ac.idCuentaInventario and loti.idSucursal = ac.idSucursal and loti.idEmpresa = ac.idEmpresa "+
                                " and convert(varchar,loti.fechaUltimoMovimiento,112) < '" + fechaInicialString + "'" +
                                "   "+ lineasWhere;
                            break;
                        case 2:
                            // Order 2 groups by the article's level LI and its parent PA, reached
                            // through tblLineas.idPadreNivel. Further ancestors pa1 and pa2 are
                            // joined but not selected. The four conversion-unit abbreviations come
                            // from left joins, so an article missing a conversion still appears
                            // with nulls there.
                            groupByVariante = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2 ,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            orderByVariante = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                            // The with(nolock) hints make SQL Server read these tables without
                            // shared locks, so movements from transactions still in progress can
                            // be counted.
                            varOriginalSumCol = " select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,PA.Clave paClave,PA.Nombre paNombre,  LI.LineaImpresion, LI.Clave liClave,LI.Nombre liNombre,AR.Clave arClave,AR.Nombre arNombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe, LI.Id as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,0        caClave,''        caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  " + costoFinalCalculadoVariante + " ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,'' "+
                                "  from  tblArticuloCosteo  AC  with(nolock)"+
                                " inner join tblArticulos  AR with(nolock) on AR.id = AC.idArticuloServicio " +
                                " left join tblNiveles LI with(nolock) on LI.id = AR.idLinea " +
                                " left join tblLineas li1 with(nolock) on li1.idNivel = LI.id " +
                                " left join tblNiveles pa with(nolock) on pa.id = li1.idPadreNivel " +
                                " left join tblLineas lipa with(nolock) on lipa.idNivel = pa.id " +
                                " left join tblNiveles pa1 with(nolock) on pa1.id = lipa.idPadreNivel " +
                                " left join tblLineas lipa1 with(nolock) on lipa1.idNivel = pa1.id " +
                                " left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel " +
                                " left join tblLineas lipa2 on lipa2.idNivel = pa2.id " +
                                " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria " +
                                " inner join tblEmpresas  EM on EM.id = AC.idEmpresa " +
                                " inner join tblSucursales  SU  on SU.id = AC.idSucursal " +
                                " inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario " +
                                " inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno " +
                                " left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1 " +
                                " left join  tblUnidadesMedida UMC2  on UMC2.id = AR.idConversion2 " +
                                " left join  tblUnidadesMedida UMC3  on UMC3.id = AR.idConversion3 " +
                                " left join  tblUnidadesMedida UMC4  on UMC4.id = AR.idConversion4 " +
                                " left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado " +
                                "inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "+
                                "   left join tblTiposArticulo TA on TA.id = AR.idTipo "+
                                " ";
                            break;
                        // Order 3 groups by category instead of line. The line slots are filled
                        // with '' and 0, and CA.Clave and CA.Nombre fill the category slots.
                        case 3:
                            groupByVariante = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,AR.Minimo, AR.Maximo, AR.Reorden  , AR.Id  , EM.Id, SU.Id,CU.Id  ";
                            orderByVariante = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            varOriginalSumCol = " select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  " + costoFinalCalculadoVariante + " ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,0,''"+
                                "  from  tblArticuloCosteo  AC  inner join tblArticulos  AR on AR.id = AC.idArticuloServicio "+
                                " left join tblNiveles LI on LI.id = AR.idLinea " +
                                " left join tblLineas li1 on li1.idNivel = LI.id " +
                                " left join tblNiveles pa on pa.id = li1.idPadreNivel " +
                                " left join tblLineas lipa on lipa.idNivel = pa.id " +
                                " left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel " +
                                " left join tblLineas lipa1 on lipa1.idNivel = pa1.id " +
                                " left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel " +
                                " left join tblLineas lipa2 on lipa2.idNivel = pa2.id " +
                                " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria " +
                                " inner join tblEmpresas  EM on EM.id = AC.idEmpresa " +
                                " inner join tblSucursales  SU  on SU.id = AC.idSucursal " +
                                " inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario " +
                                " inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno " +
                                " left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1 " +
                                " left join  tblUnidadesMedida UMC2  on UMC2.id = AR.idConversion2 " +
                                " left join  tblUnidadesMedida UMC3  on UMC3.id = AR.idConversion3 " +
                                " left join  tblUnidadesMedida UMC4  on UMC4.id = AR.idConversion4 " +
                                " left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado "+
                                "inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "+
                                "   left join tblTiposArticulo TA on TA.id = AR.idTipo "+
                                " ";
                            break;
                        // Order 4 adds the supplier to the grouping and sorts by company and
                        // branch first, then supplier, then account. The supplier key and name
                        // take the place of the last two placeholders. Because the supplier join
                        // is a left join, articles without a supplier are kept and grouped under
                        // null.
                        case 4:
                            groupByVariante = "  group by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre, UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2, PRO.Clave,PRO.Nombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id , EM.Id, SU.Id,CU.Id  ";
                            orderByVariante = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,PRO.Clave,PRO.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                            varOriginalSumCol = " select EM.Clave empClave,EM.Nombre emNombre,SU.Clave suclave,SU.Nombre suNombre,CU.Clave cuClave,CU.Nombre cuNombre,       0 paClave,''        paNombre,                 '',       0  liClave,      ''  liNombre,AR.Clave arClave,AR.Nombre arNombre,(sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) as existencia, AVG(AC.CostoFinal), sum((AC.CantidadCargo-AC.CantidadAbono)*AC.CostoFinal) as Importe,     0 as idLinea , UMU.Abreviacion, UMC1.Abreviacion, UMC2.Abreviacion, UMC3.Abreviacion, UMC4.Abreviacion ,AR.ValorConversion1 ,AR.ValorConversion2 ,AR.ValorConversion3 ,AR.ValorConversion4, AR.OpcionConversion1, AR.OpcionConversion2,CA.Clave caClave,CA.Nombre caNombre,AR.Minimo, AR.Maximo, AR.Reorden , AR.Id, EM.Id, SU.Id,CU.Id,  " + costoFinalCalculadoVariante + " ,AR.Maximo maximo,AR.Maximo maximo,AR.reOrden reOrden ,em.id,0,PRO.Clave,PRO.Nombre "+
                                " from  tblArticuloCosteo  AC  inner join tblArticulos  AR on AR.id = AC.idArticuloServicio "+
                                " left join tblNiveles LI on LI.id = AR.idLinea " +
                                " left join tblLineas li1 on li1.idNivel = LI.id " +
                                " left join tblNiveles pa on pa.id = li1.idPadreNivel " +
                                " left join tblLineas lipa on lipa.idNivel = pa.id " +
                                " left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel " +
                                " left join tblLineas lipa1 on lipa1.idNivel = pa1.id " +
                                " left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel " +
                                " left join tblLineas lipa2 on lipa2.idNivel = pa2.id " +
                                " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria " +
                                " inner join tblEmpresas  EM on EM.id = AC.idEmpresa " +
                                " inner join tblSucursales  SU  on SU.id = AC.idSucursal " +
                                " inner join tblCuentasInventario AS CU  on CU.id = AC.idCuentaInventario " +
                                " inner join tblUnidadesMedida UMU   on UMU.id = AR.idUnidadMedidaUno " +
                                " left join  tblUnidadesMedida UMC1  on UMC1.id = AR.idConversion1 " +
                                " left join  tblUnidadesMedida UMC2  on UMC2.id = AR.idConversion2 " +
                                " left join  tblUnidadesMedida UMC3  on UMC3.id = AR.idConversion3 " +
                                " left join  tblUnidadesMedida UMC4  on UMC4.id = AR.idConversion4 " +
                                " left join  tblProveedores PRO on PRO.id = AR.proveedorAsignado " +
                                "inner join tblClasesArticulo CLA on CLA.id = AR.idClase   "+
                                "   left join tblTiposArticulo TA on TA.id = AR.idTipo "+
                                " ";
                            break;
                    }//fin switch
                }

                // The line-level conditions are appended after the base conditions and criteria
                // text, where their leading " and " joins them to the where clause.
                if (!string.IsNullOrEmpty(lineasWhere)) {
                    strCondicionesIniciales += lineasWhere;
                }
                // The query is assembled first with an empty having. That is the final text for
                // existence kinds other than 1 and 2, such as 0, and it returns every group
                // whatever its balance.
                consultaSQL = varOriginalSumCol + strCondicionesIniciales + groupByVariante + havingSQL + orderByVariante;
                // Kind 1 keeps only groups whose net quantity is above zero. The having clause
                // must sit between the group by and the order by, so the whole text is rebuilt.
                if (tipoExistencias == 1) {
                    havingSQL = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) > 0 ";
                    consultaSQL = varOriginalSumCol + strCondicionesIniciales + groupByVariante + havingSQL + orderByVariante;
                }
                // Kind 2 keeps only negative balances. A group at exactly zero passes neither kind
                // 1 nor kind 2.
                if (tipoExistencias == 2) {
                    havingSQL = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) < 0 ";
                    consultaSQL = varOriginalSumCol + strCondicionesIniciales + groupByVariante + havingSQL + orderByVariante;
                }
                return consultaSQL;
            } else {

                // Kind 3 ignores the criteria text, the cutoff date and todasLasLineas, so its
                // balances count every movement regardless of date.
                if(tipoExistencias == 3)
                {
                    //cuando se consulta aticulos sin existencia
                    StringBuilder query = new StringBuilder();
                    // The three key lists become lists of quoted literals. An empty filter becomes
                    // the single literal '' rather than being dropped, so here it does not mean
                    // all values as it does in the grouped query.
                    string listaEmpresas = ListaValoresSQL(idEmpresa);
                    string listaSucursales = ListaValoresSQL(idSucursal);
                    string listaCuentas = ListaValoresSQL(idCuentaInventario);
                    query.Append(" select  ");
                    // These header columns are scalar subqueries, so each key list must resolve to
                    // a single row. SQL Server raises an error when a scalar subquery returns more
                    // than one value, for example when two company keys match.
                    query.Append(" (select convert(varchar(3),em.clave)+ ' ' + em.nombre from tblEmpresas em with(nolock) where em.clave in ( " + listaEmpresas+") ) Empresa, ");
                    query.Append(" (select convert(varchar(3),su.clave)+ ' ' + su.nombre from tblSucursales su with(nolock) inner join tblEmpresas empsuc with(nolock) on empsuc.id = su.idEmpresa where su.clave in (" + listaSucursales+") and empsuc.clave in ( " + listaEmpresas+")  ) Sucursal, ");
                    query.Append(" (select convert(varchar(4),ci.clave)+ ' ' + ci.nombre from tblCuentasInventario ci with(nolock) where ci.clave  in ( " + listaCuentas+")  ) CuentaInventario, ");
                    query.Append(" lin.lineaImpresion linimp,lin.nombre linnombre,art.clave Artclave, art.nombre artNombre ,art.minimo, art.maximo,art.reOrden, ca.clave caClave, ca.nombre caNombre, prv.clave proClave, prv.nombre proNombre,");
                    // The balance is charges minus credits, with ISNULL turning a missing sum or a
                    // missing group into 0. It is grouped per company, branch and account, so the
                    // selected keys must produce at most one such group for the subquery to stay
                    // scalar.
                    query.Append(" ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))   from tblArticuloCosteo ac with(nolock)  inner join tblEmpresas emp1 with(nolock) on emp1.id = ac.idEmpresa  inner join tblSucursales suc1 with(nolock) on suc1.id = ac.idSucursal  inner join tblCuentasInventario cui1 with(nolock) on cui1.id = ac.idCuentaInventario  where ac.idArticuloServicio = art.id and emp1.clave  in (" + listaEmpresas +") and suc1.clave  in (" + listaSucursales + ")  and cui1.clave  in (" + listaCuentas+")  group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) as existencia  ");

                    query.Append(" from tblArticulos art with(nolock)  left join tblNiveles lin with(nolock) on lin.id = art.idLinea  left join tblCategoriasArticulos ca with(nolock) on ca.id = art.idCategoria  left join tblProveedores prv with(nolock) on prv.id = art.proveedorAsignado  left join tblTiposArticulo TA with(nolock) on TA.id = ART.idTipo  ");
                    // Class is tested here by id, while the grouped query excludes by the class
                    // key CLA.Clave.
                    query.Append(" where art.idClase = 1  ");


                    if(!string.IsNullOrEmpty(proveedorAsignado)){
                        query.Append(" and prv.Clave in ("+ListaValoresSQL(proveedorAsignado)+") ");
                    }

                    if (!string.IsNullOrEmpty(idCategoria))
                    {
                        query.Append(" and ca.Clave in ( " + ListaValoresSQL(idCategoria) + ")");
                    }
                    if (!string.IsNullOrEmpty(tipoArticulo))
                    {
                        query.Append(" and TA.Clave in ( " + ListaValoresSQL(tipoArticulo) + ")");
                    }

                    if (!string.IsNullOrEmpty(nombreArticulo))
                    {
                        // Unlike the grouped query, the whole name text forms one pattern, so the
                        // words must appear together and in the given order.
                        query.Append(" and art.Nombre like ('%" + nombreArticulo.Replace("'", "''") + "%')");
                    }
                    if (!string.IsNullOrEmpty(idArticulo))
                    {
                        // The whole idArticulo string is matched as one article key; a
                        // comma-separated value is not split here.
                        query.Append(" and art.Clave = ('" + idArticulo.Replace("'", "''") + "')");
                    }

                    if (!string.IsNullOrEmpty(linea))
                    {
                        // linea and subLinea both test the article's own level key lin.Clave, so
                        // when both are given a level must appear in both lists.
                        query.Append(" and  lin.Clave in ("+ ListaValoresSQL(linea)+")");
                    }
                    if (!string.IsNullOrEmpty(subLinea))
                    {
                        query.Append(" and  lin.Clave in (" + ListaValoresSQL(subLinea) + ")");
                    }


                    // Only articles whose balance, computed as in the existencia column, equals 0
                    // are kept. An article with no movements under the selected keys counts as 0
                    // and is listed.
                    query.Append(" and ISNULL((select (ISNULL(sum(ac.cantidadCargo),0)-ISNULL(sum(cantidadAbono),0))  from tblArticuloCosteo ac with(nolock)  inner join tblEmpresas emp2 with(nolock) on emp2.id = ac.idEmpresa  inner join tblSucursales suc2 with(nolock) on suc2.id = ac.idSucursal  inner join tblCuentasInventario cui2 with(nolock) on cui2.id = ac.idCuentaInventario  where ac.idArticuloServicio = art.id and emp2.clave in (" + listaEmpresas +") and suc2.clave in (" + listaSucursales+")  and cui2.clave  in (" + listaCuentas + ")    group by ac.idEmpresa, ac.idSucursal,ac.idCuentaInventario ),0) = 0 " );
                    // These orderings mirror the grouped query's four options. Any other value
                    // adds no order by clause.
                    switch (orderByy){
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
                    return query.ToString();
                }
                else
                {
                    return "";
                }

            }
        }

        /// <summary>
        /// Turns a comma-separated value into a SQL list of quoted literals, trimming each piece
        /// and doubling embedded quotes. For example, " 1, O'B" becomes '1','O''B'. Null is treated
        /// as an empty string and yields the single empty literal ''.
        /// </summary>
        private static string ListaValoresSQL(string valores) {
            return string.Join(",", (valores ?? string.Empty).Split(',')
                .Select(v => "'" + v.Trim().Replace("'", "''") + "'").ToArray());
        }
        #endregion
    }
}
