/*
 * Builds an inventory report with one row per article, inventory account, branch and company. Each
 * row spreads the quantities moved in a date range across columns, one per entry/exit concept, and
 * carries an opening balance, a running balance and a cost amount. The SQL runs through
 * serviciosBaseDatos on the transaction of the current database. One query loads the concept
 * catalogue, a second totals balances before the start date, and a third sums quantities per
 * concept inside the range. Rows from the third query become report rows first; rows from the
 * second are added only for keys with no movement and a non-zero opening value.
 * ListaClavesNumericas normalises the comma-separated numeric key lists spliced into the WHERE
 * text, and the merged list is sorted and passed to ExportarControlGlobalaEXCEL before it is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data.SqlClient;

using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;

using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Data;
using System.Globalization;
using NHibernate.Dialect.Function;
using ClosedXML.Excel;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        #region
        /// <summary>
        /// Returns the report rows for the given filters. idEmpresa, idSucursal,
        /// idCuentaInventario, _idCategorias, linea, idArticulo and _idConceptoES must not be null,
        /// because each is trimmed before its empty check. An empty filter string adds no
        /// condition. The two dates are spliced into the SQL as text.
        /// </summary>
        public List<EntradasySalidasConSaldosEnColumna> ObtenerListadeSaldosEntradasySalidasEnColumnaPorCANTIDAD(
            string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal,
            string idCuentaInventario, string linea, string subLinea, string _idCategorias, string _idConceptoES, string idArticulo)
        {
            // The services are resolved by name from the Spring application context on each call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal ss = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            // This one transaction is passed to every ObtenerDataTable call and to ObtenerDiversos
            // below, so those reads run within it.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<EntradasySalidasConSaldosEnColumna> listConSa = new List<EntradasySalidasConSaldosEnColumna>();

            string where = string.Empty, Subquerycampos = string.Empty;
            List<String> ListaTitulosE = new List<string>();
            List<string> ListaTitulosEl = new List<string>();
            List<int> ListaTitulosEnum = new List<int>();
            List<decimal> ListaVariosSaldos = new List<decimal>();
            List<object> Lista = new List<object>();
            List<object> ListaFraccionesArticulo1 = new List<object>();
            List<int> ListaTitulosEnum2 = new List<int>();
            List<int> ListaParaOrdenar = new List<int>();

            if (!string.IsNullOrEmpty(_idConceptoES))
            {
                // The same key list also filters the movement query further down, through
                // CES.clave.
                Subquerycampos = "where clave in (" + ListaClavesNumericas(_idConceptoES) + ")";
            }

            string queryConSa = "Select id, Clave, Nombre,NombreCorto From ConceptoEntradaSalida   " + Subquerycampos + "  Order by Clave";
            ArrayList AryCS = (ArrayList)_DAO.FindObjectsByQuery(queryConSa, 1);
            // ListaTitulosE and ListaTitulosEnum are filled in step, so index i of both describes
            // the same concept. Column 3 gives the short name (SinNombreCorto when it is null) and
            // column 1 gives the numeric key.
            foreach (object[] oe in AryCS)
            {
                if (oe.GetValue(3) != null)
                {
                    ListaTitulosE.Add(oe.GetValue(3).ToString());
                }
                else
                {
                    ListaTitulosE.Add("SinNombreCorto");
                }
                ListaTitulosEnum.Add(int.Parse(oe.GetValue(1).ToString()));
            }

            // Each filter appends an AND condition. The numeric lists pass through
            // ListaClavesNumericas, so parsed numbers rather than the raw text reach the SQL.
            if (!string.IsNullOrEmpty(idEmpresa.Trim()))
            {
                where = " and EM.Clave in (" + ListaClavesNumericas(idEmpresa) + ") ";
            }
            if (!string.IsNullOrEmpty(idSucursal.Trim()))
            {
                where = where + " and  SU.Clave in (" + ListaClavesNumericas(idSucursal) + ") ";
            }
            if (!string.IsNullOrEmpty(idCuentaInventario.Trim()))
            {
                where = where + " and  CI.Clave in (" + ListaClavesNumericas(idCuentaInventario) + ") ";
            }
            if (!string.IsNullOrEmpty(_idCategorias.Trim()))
            {
                where = where + " and  CAT.Clave in (" + ListaClavesNumericas(_idCategorias) + ") ";
            }
            // linea arrives as a ready-made condition: its first seven characters are dropped and
            // the rest is appended unchanged. A non-empty value shorter than seven characters
            // throws ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(linea.Trim()))
            {
                where = where + " and " + linea.Substring(7);
            }
            // Article keys are text, so each is quoted: quotes are doubled and every comma becomes
            // a quote-comma-quote separator. For example, A1,B2 becomes ('A1','B2'). Spaces after
            // the commas stay inside the keys.
            if (!string.IsNullOrEmpty(idArticulo.Trim()))
            {
                where = where + " and  AR.Clave in ('" + idArticulo.Trim().Replace("'", "''").Replace(",", "','") + "') ";
            }
            if (!string.IsNullOrEmpty(_idConceptoES.Trim()))
            {
                where = where + " and  CES.clave in (" + ListaClavesNumericas(_idConceptoES) + ") ";
            }

            // Both queries compare dates as text, with only single quotes doubled; a null date
            // becomes an empty string.
            string fechaInicialSql = (fechaInicial ?? string.Empty).Replace("'", "''");
            string fechaFinalSql = (fechaFinal ?? string.Empty).Replace("'", "''");

            #region
            // Computes the opening balance per article, account, branch and company from costing
            // rows dated before fechaInicial: the quantity is charges minus credits, and columns
            // 10 and 11 both take the latest costoFinal before that date. Columns read below: 0
            // company id, 1 company key, 2 branch id, 3 branch key, 4 account id, 5 account key, 7
            // article key, 8 article name, 9 quantity, 12 to 16 parent level and line, 17 to 19
            // category, 20 account name. Dates use CONVERT style 121 text.
            string queryCargos =
             " select em.id emID, em.clave emClave, su.id suID, su.Clave suclave,  ci.id ciID, ci.clave ciClave, ar.id aiID, ar.clave arCLave, ar.nombre arNombre," +
            "(isnull(SUM(aco.cantidadCargo),0) - isnull(SUM(aco.cantidadAbono),0)) existenciaAnt , (Select top 1 costoFinal  from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,121) < '" + fechaInicialSql + "' " +
            "order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) ImporteCosto, " +
            "(Select top 1 costoFinal  from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,121) < '" + fechaInicialSql + "' " +
            "order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) CostoFinal  , PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,CAT.clave,CAT.nombre,CAT.id, ci.Nombre ciNombre " +
            "from tblArticuloCosteo aco " +
            "INNER JOIN tblMovimientosInventariosDetalle mid on mid.id = aco.idMovimientoInventarioDetalle " +
            "INNER JOIN tblArticulos AR ON AR.id = MID.idArticuloServicio  " +
            "INNER JOIN tblConceptoEntradaSalida CES ON CES.ID = MID.idConceptoEntradaSalida  " +
            "INNER JOIN tblMovimientosInventarios MI ON MI.id = MID.idMovimiento  " +
            "INNER JOIN tblEmpresas EM ON EM.id = MI.idEmpresa  " +
            "INNER JOIN tblSucursales SU ON SU.id = MI.idSucursal  " +
            "INNER JOIN tblCuentasInventario CI ON CI.id = MID.idCuentaInventario  " +
            "inner join tblNiveles LI on LI.id = AR.idLinea   " +
            "inner join tblLineas L on L.idNivel = AR.idLinea    " +
            "left join tblNiveles PA on PA.id = L.idPadreNivel  " +
            "INNER JOIN tblCategoriasArticulos CAT ON CAT.id = AR.idCategoria   " +
            "WHERE   ar.idClase <> 2 and " +
            "CONVERT(varchar,aco.fecha,121) < '" + fechaInicialSql + "' " + where + " GROUP BY  EM.clave,EM.nombre,EM.Id,MI.idEmpresa, SU.clave,SU.nombre,SU.Id,mi.idSucursal,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,mid.idCuentaInventario,ar.id,  AR.clave,AR.nombre,MID.idArticuloServicio  " +
            "ORDER BY  EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.clave,AR.nombre  ";

            DataTable dtCargos = serviciosBaseDatos.ObtenerDataTable(transaction, queryCargos);
            #endregion

            #region
            // Sums quantities per concept inside the range, one row per article, account, branch,
            // company and concept key, ordered so that the concept rows of one article and account
            // are adjacent. Columns read below: 0 to 5 company, branch and account key and name; 7
            // and 8 parent level; 9 and 11 print line and name; 12 and 13 article; 15 and 16
            // concept key and short name; 17 summed cantidadVenta; 18 balance before fechaInicial;
            // 19 to 21 category; 22 and 23 company and branch ids; 24 latest costoFinal times
            // existencia; 25 latest non-zero costoFinal. Dates use CONVERT style 112 text.
            string queryCantidades =
            "SELECT EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,PA.Clave,PA.Nombre,LI.LineaImpresion,LI.Clave,LI.Nombre,AR.clave,AR.nombre,MID.idArticuloServicio, CES.clave, CES.nombreCorto, SUM(MID.cantidadVenta) Cantidad," +
            "(( Select (isnull(SUM(cantidadCargo),0) - isnull(SUM(cantidadAbono),0)) existencia from tblArticuloCosteo   with(NoLock)  where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) < '" + fechaInicialSql + "'  )) SaldoAnterior," +
            "CAT.clave,CAT.nombre,CAT.id, EM.Id,SU.Id,(Select top 1 costoFinal*existencia  from tblArticuloCosteo  with(NoLock)  where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) <= '" + fechaFinalSql + "' " +
            "order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) ImporteCosto, " +
            "(Select top 1 costoFinal  from tblArticuloCosteo  with(NoLock)   where costoFinal <> 0 and idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) <= '" + fechaFinalSql + "' " +
            "order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) CostoFinal , ISNULL(SUM(ACO.cantidadCargo * ACO.Costo),0) + ISNULL(SUM(ACO.CantidadAbono*ACO.costo),0) AS ImporteCosto " +
            " FROM tblMovimientosInventariosDetalle MID  with(NoLock)  INNER JOIN tblArticulos AR  with(NoLock)  ON AR.id = MID.idArticuloServicio " +
            "INNER JOIN tblConceptoEntradaSalida CES  with(NoLock)  ON CES.ID = MID.idConceptoEntradaSalida " +
            "INNER JOIN tblMovimientosInventarios MI  with(NoLock)   ON MI.id = MID.idMovimiento " +
            "INNER JOIN tblEmpresas EM  with(NoLock)   ON EM.id = MI.idEmpresa " +
            "INNER JOIN tblSucursales SU  with(NoLock)   ON SU.id = MI.idSucursal " +
            "INNER JOIN tblCuentasInventario CI  with(NoLock)   ON CI.id = MID.idCuentaInventario" +
            " inner join tblNiveles LI  with(NoLock)   on LI.id = AR.idLinea  inner join tblLineas L  with(NoLock)   on L.idNivel = AR.idLinea " +
            "left join tblNiveles PA  with(NoLock)   on PA.id = L.idPadreNivel INNER JOIN tblCategoriasArticulos CAT   with(NoLock)   ON CAT.id = AR.idCategoria " +
            "INNER JOIN tblArticuloCosteo ACO  with(NoLock)  ON ACO.idMovimientoInventarioDetalle = MID.id WHERE ar.idClase <> 2 and  " +
            "CONVERT(varchar,ACO.fecha,112) between '" + fechaInicialSql + "' and '" + fechaFinalSql + "' " + where + " " +
            "GROUP BY  EM.clave,EM.nombre,EM.Id,MI.idEmpresa, SU.clave,SU.nombre,SU.Id,mi.idSucursal,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,mid.idCuentaInventario, AR.clave,AR.nombre,MID.idArticuloServicio,CES.clave, CES.nombreCorto  " +
            "ORDER BY  EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.clave,AR.nombre, CES.clave, CES.nombreCorto  ";
            DataTable dtConsultaPrincipal = serviciosBaseDatos.ObtenerDataTable(transaction, queryCantidades);
            #endregion
            #region
            // The session must hold idUsuario, otherwise ToString throws here. The parsed number
            // is then used to read the user's branch list, taking column 2 of
            // tblUsuarioSucursales.
            int usuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());
            bool permiso = false;
            dynamic obj = serviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaction);
            if (obj != null)
            {
                permiso = Convert.ToBoolean(obj.ToString());
            }
            List<int> listaSucursalesenPermiso = new List<int>();
            DataTable dtConsulta = serviciosBaseDatos.ObtenerDataTable(transaction, "Select * from tblUsuarioSucursales where idUsuario = " + usuario.ToString());
            foreach (DataRow dr in dtConsulta.Rows)
            {
                listaSucursalesenPermiso.Add(int.Parse(dr[2].ToString()));
            }
            #endregion

            List<string> ListaArticulos = new List<string>();
            List<string> NombreEncabezado = new List<string>();
            // With no movements in range, no rows are built here: ListaArticulos stays empty, and
            // NombreEncabezado stays an empty list for the opening-balance rows added later.
            if (dtConsultaPrincipal.Rows.Count > 0)
            {
                int contenido2 = 1;
                // First pass: collects the distinct concept keys from column 15 in order of first
                // appearance. Nothing is collected when the catalogue came back empty.
                foreach (DataRow dr in dtConsultaPrincipal.Rows)
                {
                    if (dr.ItemArray.Length >= 17)
                    {
                        Decimal CantidadRenglon = decimal.Parse(dr[17].ToString());
                        int renglonID = int.Parse(dr[15].ToString());

                        if (ListaTitulosEnum.Count > 0)
                        {
                            if (ListaTitulosEnum2.IndexOf(renglonID) == -1)// si no contiene el concepto se lo agrega
                            {
                                ListaTitulosEnum2.Add(renglonID);
                            }
                        }
                    }
                }


                // Concept 201 is placed first and the rest follow in ascending order, which fixes
                // the column order. For example, keys seen as 105, 201, 3 give ListaParaOrdenar
                // 201, 3, 105.
                int PosicionEnConceptosparaPoderMover = ListaTitulosEnum2.IndexOf(201);
                if (PosicionEnConceptosparaPoderMover != -1)//se encontro 201=Inv Ini
                {
                    ListaTitulosEnum2.Remove(201);// ya no lo procesamos en el ciclo
                    ListaParaOrdenar.Add(201);
                }
                ListaTitulosEnum2.Sort();
                ListaParaOrdenar.AddRange(ListaTitulosEnum2);

                // Builds the header names in that same column order by looking each key up in the
                // catalogue. A key absent from ListaTitulosEnum gives index -1, and the indexer
                // throws.
                foreach (int NumRenglon in ListaParaOrdenar)
                {
                    int PosicionEnConceptos = ListaTitulosEnum.IndexOf(NumRenglon);
                    ListaTitulosEl.Add(ListaTitulosE[PosicionEnConceptos]);
                }

                string articuloDescripcionx = string.Empty;
                int sucursalx = 0;
                int contenido = 1;

                EntradasySalidasConSaldosEnColumna des = new EntradasySalidasConSaldosEnColumna();
                int contador = 0;
                // Second pass: consecutive rows with the same article key (column 12) and account
                // key (column 4) fill one report row. This relies on the query's ORDER BY. Each
                // change closes the previous row and starts a new one.
                foreach (DataRow dr in dtConsultaPrincipal.Rows)
                {
                    #region rebote
                    contador++;
                    if (articuloDescripcionx == string.Empty || //datos diferentes

                         articuloDescripcionx != dr[12].ToString() ||
                         sucursalx == 0 ||
                        sucursalx != int.Parse(dr[4].ToString()))
                    {
                        // Skipped on the first data row, when no report row has been started yet.
                        // Every closed row shares the single ListaTitulosEl list as its header.
                        if (!string.IsNullOrEmpty(articuloDescripcionx))
                        {
                            des.NombreEncabezado = ListaTitulosEl;
                            NombreEncabezado = ListaTitulosEl;
                            listConSa.Add(des);
                        }

                        des = new EntradasySalidasConSaldosEnColumna();
                        des.IdEmpresaClave = int.Parse(dr[0].ToString());
                        des.IdEmpresaNombre = (dr[1].ToString());
                        des.IdEmpresa = int.Parse(dr[22].ToString());
                        des.IdSucursalClave = int.Parse(dr[2].ToString());
                        des.IdSucursalNombre = (dr[3].ToString());
                        des.IdSucursal = int.Parse(dr[23].ToString());
                        // sucursalx holds the inventory account key from column 4, not the branch
                        // key, and forms the second half of the break test.
                        sucursalx = int.Parse(dr[4].ToString());
                        des.IdCuentaInventarioClave = int.Parse(dr[4].ToString());
                        des.IdCuentaInventarioNombre = (dr[5].ToString());
                        des.IdCategoriaClave = int.Parse(dr[19].ToString());
                        des.IdCategoriaNombre = (dr[20].ToString());
                        des.IdCategoria = int.Parse(dr[21].ToString());
                        // Null columns from the left join arrive as DBNull, whose ToString is
                        // empty, so the empty-string test is what skips them. The line fields then
                        // keep their defaults.
                        if (dr[7] != null)
                        {
                            if (dr[7].ToString() != "")
                            {
                                des.LineaClave = int.Parse(dr[7].ToString());
                            }
                        }
                        if (dr[8] != null)
                        {
                            if (dr[8].ToString() != "")
                            {
                                des.LineaNombre = dr[8].ToString();
                            }
                        }
                        if (dr[9] != null)
                        {
                            if (dr[9].ToString() != "")
                            {
                                des.LineaImpresion = dr[9].ToString();
                            }
                        }
                        if (dr[11] != null)
                        {
                            if (dr[11].ToString() != "")
                            {
                                des.LineaImpresionNombre = dr[11].ToString();
                            }
                        }
                        des.ArticuloClave = dr[12].ToString();
                        des.ArticuloNombre = (dr[13].ToString());
                        des.IdConceptoESClave = int.Parse(dr[15].ToString());
                        des.IdConceptoESNombre = (dr[16].ToString());
                        //valores iniciales de los datos
                        articuloDescripcionx = dr[12].ToString();
                        // This key is used later to match opening-balance rows: article|account
                        // padded to 4|branch padded to 2|company padded to 2. For example, article
                        // A10, account 3, branch 1 and company 2 give A10|0003|01|02.
                        ListaArticulos.Add(articuloDescripcionx + "|" + des.IdCuentaInventarioClave.ToString().PadLeft(4, '0') + "|" +
                            des.IdSucursalClave.ToString().PadLeft(2, '0') + "|" + des.IdEmpresaClave.ToString().PadLeft(2, '0'));
                        contenido = 1;

                        // The running balance starts from the balance before the range. When
                        // column 18 is empty, both stay at their defaults.
                        if (!string.IsNullOrEmpty(dr[18].ToString()))// Existencia Anterior
                        {
                            des.SaldoAnterior = decimal.Parse(dr[18].ToString());
                            des.SaldoActual = des.SaldoAnterior;
                        }

                        if (!string.IsNullOrEmpty(dr[24].ToString()))// Importe Costo
                        {
                            des.ImporteCostoActual = decimal.Parse(dr[24].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[25].ToString()))// Costo Promedio
                        {
                            des.CostoPromedio = decimal.Parse(dr[25].ToString());
                        }
                        if (des.ImporteCostoActual != decimal.Parse(dr[24].ToString()))
                        {
                            des.ImporteCostoActual = des.SaldoActual * des.CostoPromedio;
                        }
                    }
                    #endregion
                    #region
                    Decimal CantidadRenglon = decimal.Parse(dr[17].ToString());
                    int renglonID = int.Parse(dr[15].ToString());
                    // The column number is the concept's 1-based position in ListaParaOrdenar. For
                    // example, with order 201, 3, 105, concept 105 goes to C3_Cantidad.
                    contenido = ListaParaOrdenar.IndexOf(renglonID) + 1;
                    // Only 20 columns exist: a concept at position 21 or beyond gets no column,
                    // but it still counts in the totals below.
                    switch (contenido)
                    {
                        case 1:
                            des.C1_Cantidad = CantidadRenglon;
                            break;
                        case 2:
                            des.C2_Cantidad = CantidadRenglon; break;
                        case 3:
                            des.C3_Cantidad = CantidadRenglon; break;
                        case 4:
                            des.C4_Cantidad = CantidadRenglon; break;
                        case 5:
                            des.C5_Cantidad = CantidadRenglon; break;
                        case 6:
                            des.C6_Cantidad = CantidadRenglon; break;
                        case 7:
                            des.C7_Cantidad = CantidadRenglon; break;
                        case 8:
                            des.C8_Cantidad = CantidadRenglon; break;
                        case 9:
                            des.C9_Cantidad = CantidadRenglon; break;
                        case 10:
                            des.C10_Cantidad = CantidadRenglon; break;
                        case 11:
                            des.C11_Cantidad = CantidadRenglon; break;
                        case 12:
                            des.C12_Cantidad = CantidadRenglon; break;
                        case 13:
                            des.C13_Cantidad = CantidadRenglon; break;
                        case 14:
                            des.C14_Cantidad = CantidadRenglon; break;
                        case 15:
                            des.C15_Cantidad = CantidadRenglon; break;
                        case 16:
                            des.C16_Cantidad = CantidadRenglon; break;
                        case 17:
                            des.C17_Cantidad = CantidadRenglon; break;
                        case 18:
                            des.C18_Cantidad = CantidadRenglon; break;
                        case 19:
                            des.C19_Cantidad = CantidadRenglon; break;
                        case 20:
                            des.C20_Cantidad = CantidadRenglon; break;
                    }

                    // Concept keys up to 100, plus 201, count as entries; all others count as
                    // exits. The cost amount is recomputed from the running balance after each
                    // row. For example, opening 10, entry 5, exit 3 and CostoPromedio 4 give
                    // SaldoActual 12, TotalEntradas 5, TotalSalidas 3 and ImporteCostoActual 48.
                    if (renglonID <= 100 || renglonID == 201)
                    {
                        des.TotalEntradas += CantidadRenglon;
                        des.SaldoActual += CantidadRenglon;
                        des.ImporteCostoActual = des.SaldoActual * des.CostoPromedio;
                    }
                    else
                    {
                        des.SaldoActual -= CantidadRenglon;
                        des.TotalSalidas += CantidadRenglon;
                        des.ImporteCostoActual = des.SaldoActual * des.CostoPromedio;
                    }

                    #endregion
                }
                // The loop closes a row only when the next one starts, so the last row is added
                // here.
                if (!string.IsNullOrEmpty(articuloDescripcionx))
                {
                    des.NombreEncabezado = ListaTitulosEl;
                    NombreEncabezado = ListaTitulosEl;
                    listConSa.Add(des);
                }
            }

            // Adds rows for keys that had a balance before the range but no movement inside it.
            if (dtCargos.Rows.Count > 0)
            {
                EntradasySalidasConSaldosEnColumna des = new EntradasySalidasConSaldosEnColumna();
                foreach (DataRow dr in dtCargos.Rows)
                {
                    des = new EntradasySalidasConSaldosEnColumna();
                    // caclulamos la posicion en la lista de los articulos, sucursales y cta inventario
                    long posi = ListaArticulos.IndexOf(dr[7].ToString() + "|" + dr[5].ToString().PadLeft(4, '0') + "|" + dr[3].ToString().PadLeft(2, '0') + "|" + dr[1].ToString().PadLeft(2, '0'));
                    if (posi == -1)//si no se encontro el dato
                    {
                        #region datos
                        des.IdEmpresa = int.Parse(dr[0].ToString());
                        des.IdEmpresaClave = int.Parse(dr[1].ToString());
                        des.IdSucursal = int.Parse(dr[2].ToString());
                        des.IdSucursalClave = int.Parse(dr[3].ToString());
                        des.IdCuentaInventario = int.Parse(dr[4].ToString());
                        des.IdCuentaInventarioClave = int.Parse(dr[5].ToString());
                        des.IdCuentaInventarioNombre = (dr[20].ToString());
                        des.IdCategoriaClave = int.Parse(dr[17].ToString());
                        des.IdCategoriaNombre = (dr[18].ToString());
                        des.IdCategoria = int.Parse(dr[19].ToString());
                        if (dr[12] != null)
                        {
                            if (dr[12].ToString() != "")
                            {
                                des.LineaClave = int.Parse(dr[12].ToString());
                            }
                        }
                        if (dr[13] != null)
                        {
                            if (dr[13].ToString() != "")
                            {
                                des.LineaNombre = dr[13].ToString();
                            }
                        }
                        if (dr[14] != null)
                        {
                            if (dr[14].ToString() != "")
                            {
                                des.LineaImpresion = dr[14].ToString();
                            }
                        }
                        if (dr[16] != null)
                        {
                            if (dr[16].ToString() != "")
                            {
                                des.LineaImpresionNombre = dr[16].ToString();
                            }
                        }
                        des.ArticuloClave = dr[7].ToString();
                        des.ArticuloNombre = (dr[8].ToString());
                        // saldo inicial
                        if (!string.IsNullOrEmpty(dr[9].ToString()))// Existencia Anterior
                        {
                            // Here SaldoAnterior is the opening quantity times the latest cost
                            // from column 10 (for example, 8 units at 2.5 give 20), and
                            // SaldoActual starts from it.
                            des.SaldoAnterior = decimal.Parse(dr[9].ToString()) * decimal.Parse(dr[10].ToString());
                            des.SaldoActual = des.SaldoAnterior;
                        }
                        if (!string.IsNullOrEmpty(dr[10].ToString()))// Importe Costo
                        {
                            des.ImporteCostoActual = decimal.Parse(dr[10].ToString());
                        }
                        if (!string.IsNullOrEmpty(dr[11].ToString()))// Costo Promedio
                        {
                            des.CostoPromedio = decimal.Parse(dr[11].ToString());
                        }
                        // Keys whose computed opening value is zero are left out. Kept rows carry
                        // the header list of the last movement row, or an empty list when there
                        // were none.
                        if (des.SaldoAnterior != 0)
                        {
                            des.NombreEncabezado = NombreEncabezado;
                            listConSa.Add(des);
                        }
                        #endregion
                    }
                }
            }

            // The final order interleaves both kinds of rows by company key, branch key, account
            // key, print line and article key.
            listConSa = listConSa.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).
                                                                      ThenBy(p => p.LineaImpresion).ThenBy(p => p.ArticuloClave).ToList();

            // The export receives the list after sorting, so it sees the rows in the same order
            // the caller gets them.
            ExportarControlGlobalaEXCEL(listConSa);

            return listConSa;

        }

        /// <summary>
        /// Turns a comma-separated key list into digits-only text for an SQL IN list. Each item is
        /// trimmed of spaces and single quotes, empty items are dropped, and each item is parsed as
        /// a long and written back in invariant culture. For example, " 1, '02',,3" gives 1,2,3. A
        /// non-numeric item throws FormatException, an item beyond the long range throws
        /// OverflowException, and a list of only commas gives an empty string.
        /// </summary>
        private static string ListaClavesNumericas(string valores)
        {
            IEnumerable<string> claves = valores
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(v => v.Trim().Trim('\''))
                .Where(v => v.Length > 0)
                .Select(v => long.Parse(v, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            return string.Join(",", claves);
        }
        #endregion
    }
}
