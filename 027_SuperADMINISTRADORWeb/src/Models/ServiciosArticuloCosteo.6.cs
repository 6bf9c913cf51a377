/*
 * Builds an inventory movement report for a date range, with one record per article and inventory
 * account and each entry or exit concept's amount in its own numbered column. One SQL query gets
 * opening balances before the start date. A second query sums costing amounts per concept inside
 * the range. Both queries share the same filter text, built from comma-separated key lists, and
 * run in the current transaction. Range rows are folded into records whose concept columns follow
 * a header list built from the concepts that appear, and articles that only have an opening
 * balance are added from the first query. The combined list is sorted, handed to
 * ExportarControlGlobalaEXCEL and returned, while EscaparTexto and SoloListaNumerica clean the
 * values placed into the SQL text.
 */
using Bytescout.XLS;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Web.Controllers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI.WebControls;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Returns one EntradasySalidasConSaldosEnColumna per article and inventory account. Every
        /// string parameter except the dates is a comma-separated list, where empty means no
        /// filter. idEmpresa, idSucursal, idCuentaInventario, _idCategorias, linea and idArticulo
        /// are trimmed before use, so a null value for any of them throws NullReferenceException.
        /// fechaInicial and fechaFinal are compared as text against SQL Server converted dates, so
        /// their format has to match the conversion style used in each query.
        /// </summary>
        public List<EntradasySalidasConSaldosEnColumna> ObtenerListadeSaldosEntradasySalidasEnColumnaPorImportes(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string _idCategorias, string _idConceptoES, string idArticulo)
        {
            // The base-data and branch services are resolved by object name from the Spring
            // application context, and each cast throws if the registered object does not
            // implement the interface.
            var localctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos localServiciosBaseDatos = (IServiciosBaseDatos)localctx.GetObject("ServiciosBaseDatos");
            IServiciosSucursal localServiciosSucursal = (IServiciosSucursal)localctx.GetObject("ServiciosSucursal");
            // Both report queries and the lookups below run inside the transaction that
            // NHibernateHelper returns for the name given by sm.currentDataBase.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Filled first with records built from the range query, then with opening-balance-only
            // records, and reordered just before returning.
            List<EntradasySalidasConSaldosEnColumna> lrHistorialDeRolPagosDatosVariablesDatosFijosNombres = new List<EntradasySalidasConSaldosEnColumna>();

            String filtro = String.Empty;

            String filtroConceptos = string.Empty;

            // Keys of the records built from the range query, in "article|account|branch|company"
            // form, used later to tell which opening-balance rows already have a record.
            List<string> OrdenAU = new List<string>();


            // NombresConceptos and Conceptos are parallel lists: the short name at index i belongs
            // to the concept clave at index i, which is how the headers are looked up later.
            List<string> NombresConceptos = new List<string>();
            List<int> Conceptos = new List<int>();

            List<decimal> Cantidades = new List<decimal>();
            List<object> dtcAnterior = new List<object>();
            List<object> dtc = new List<object>();


            // Columnas collects the distinct concept claves seen in the range rows. ColumnasFijas
            // is the final column order, with 201 first when it is present.
            List<int> Columnas = new List<int>();
            List<int> ColumnasFijas = new List<int>();

            //Conceptos de Inventarios
            if (!String.IsNullOrEmpty(_idConceptoES))
            {
                // With a concept filter only the listed claves are loaded. SoloListaNumerica
                // strips everything except digits, commas, spaces and hyphens before the list goes
                // into the IN clause.
                filtroConceptos = "where clave in (" + SoloListaNumerica(_idConceptoES) + ")";
            }
            string query1 = "Select id, Clave, Nombre,NombreCorto From ConceptoEntradaSalida   " + filtroConceptos + "  Order by Clave";
            ArrayList ListaConceptos = (ArrayList)_DAO.FindObjectsByQuery(query1, 1);
            // Each row is an object array in select order: id, Clave, Nombre, NombreCorto.
            foreach (object[] Dr in ListaConceptos)
            {
                // A missing short name becomes the literal "SinNombreCorto", so the header for
                // that concept still gets text.
                if (Dr.GetValue(3) != null)
                {
                    NombresConceptos.Add(Dr.GetValue(3).ToString());
                }
                else
                {
                    NombresConceptos.Add("SinNombreCorto");
                }
                    
                // Clave must parse as an Int32, otherwise int.Parse throws FormatException and the
                // report stops.
                Conceptos.Add(Int32.Parse(Dr.GetValue(1).ToString()));
            }



            // filtro accumulates " and ..." conditions that are appended after the fixed WHERE
            // clause of both report queries. Each piece must therefore start with "and" and use
            // only the aliases EM, SU, CI, CAT, AR and CES, which both queries define.
            if (!String.IsNullOrEmpty(idEmpresa.Trim()))
            {
                filtro = " and EM.Clave in (" + SoloListaNumerica(idEmpresa.Trim()) + ") ";

            }

            if (!String.IsNullOrEmpty(idSucursal.Trim()))
            {
                filtro = filtro + " and  SU.Clave in (" + SoloListaNumerica(idSucursal.Trim()) + ") ";

            }

            if (!String.IsNullOrEmpty(idCuentaInventario.Trim()))
            {
                filtro = filtro + " and  CI.Clave in (" + SoloListaNumerica(idCuentaInventario.Trim()) + ") ";

            }

            if (!String.IsNullOrEmpty(_idCategorias.Trim()))
            {
                filtro = filtro + " and  CAT.Clave in (" + SoloListaNumerica(_idCategorias.Trim()) + ") ";

            }

                if (!String.IsNullOrEmpty(linea.Trim()))
                {
                    // The linea value is inserted as SQL from its eighth character on, with the
                    // first seven characters dropped. A value shorter than seven characters makes
                    // Substring throw ArgumentOutOfRangeException.
                    filtro = filtro + " and " + linea.Substring(7);

                }


            if (!String.IsNullOrEmpty(idArticulo.Trim()))
            {
                // Article claves are text, so each one is quoted. Inner quotes are doubled, then
                // every comma becomes "','"; for example "A1,B2" ends up as AR.Clave in
                // ('A1','B2').
                filtro = filtro + " and  AR.Clave in ('" + EscaparTexto(idArticulo.Trim()).Replace(",", "','") + "') ";

            }

            if (!String.IsNullOrEmpty(_idConceptoES.Trim()))
            {
                filtro = filtro + " and  CES.clave in (" + SoloListaNumerica(_idConceptoES.Trim()) + ") ";

            }

            // Single quotes in the dates are doubled because both dates are placed inside quoted
            // literals in the SQL text.
            fechaInicial = EscaparTexto(fechaInicial);
            fechaFinal = EscaparTexto(fechaFinal);

            // Opening-balance query for each company, branch, account and article of a class other
            // than 2. It sums charged minus credited quantity of costing entries before
            // fechaInicial, compared as style-121 text, and takes the latest costoFinal before
            // that date twice. Positions read later: 0 emID, 1 emClave, 2 suID, 3 suclave, 4 ciID,
            // 5 ciClave, 7 article clave, 8 article name, 9 existenciaAnt, 10 ImporteCosto, 11
            // CostoFinal, 12–16 parent level and line, 17–19 category, 20 ciNombre.
            string query = " select em.id emID, em.clave emClave, su.id suID, su.Clave suclave,  ci.id ciID, ci.clave ciClave, ar.id aiID, ar.clave arCLave, ar.nombre arNombre,(isnull(SUM(aco.cantidadCargo),0) - isnull(SUM(aco.cantidadAbono),0)) existenciaAnt" +
                                  " , (Select top 1 costoFinal  from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,121) < '" +
                                                                                                  fechaInicial  + "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) ImporteCosto" +
                                  ", (Select top 1 costoFinal  from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,121) < '" +
                                                                                                  fechaInicial +
                                                                                                  "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) CostoFinal  " +
                                  ", PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,CAT.clave,CAT.nombre,CAT.id, ci.Nombre ciNombre from tblArticuloCosteo aco " +
                                  "INNER JOIN tblMovimientosInventariosDetalle mid on mid.id = aco.idMovimientoInventarioDetalle " +
                                  "INNER JOIN tblArticulos AR ON AR.id = MID.idArticuloServicio  " +
                                  "INNER JOIN tblConceptoEntradaSalida CES ON CES.ID = MID.idConceptoEntradaSalida  " +
                                  "INNER JOIN tblMovimientosInventarios MI ON MI.id = MID.idMovimiento  " +
                                  "INNER JOIN tblEmpresas EM ON EM.id = MI.idEmpresa  " +
                                  "INNER JOIN tblSucursales SU ON SU.id = MI.idSucursal  " +
                                  "INNER JOIN tblCuentasInventario CI ON CI.id = MID.idCuentaInventario  "  +
                                  "inner join tblNiveles LI on LI.id = AR.idLinea   " +
                                  "inner join tblLineas L on L.idNivel = AR.idLinea    " +
                                  "left join tblNiveles PA on PA.id = L.idPadreNivel  " +
                                    "INNER JOIN tblCategoriasArticulos CAT ON CAT.id = AR.idCategoria  " +
                                    " WHERE   ar.idClase <> 2 and CONVERT(varchar,aco.fecha,121) < '" + fechaInicial + "' " + filtro +
                                  " GROUP BY  EM.clave,EM.nombre,EM.Id,MI.idEmpresa, SU.clave,SU.nombre,SU.Id,mi.idSucursal,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,mid.idCuentaInventario,ar.id,  AR.clave,AR.nombre,MID.idArticuloServicio " +
                                  " ORDER BY  EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.clave,AR.nombre  ";

            // Opening balances are loaded now but are only merged in after all movement records
            // are built.
            DataTable Saldos = localServiciosBaseDatos.ObtenerDataTable(transaction, query);

            // Range query with one row per article, account and concept, for costing entries
            // between the two dates as style-112 text. Positions read later: 0–5 company, branch
            // and account claves and names; 7–11 parent level and line; 12–13 article; 15–16
            // concept clave and short name; 17 summed quantity; 18 ImporteCostoAnterior, the last
            // cost before the start times the quantity before it; 19–21 category; 22–23 company
            // and branch ids; 24 latest costoFinal*existencia up to the end; 25 latest non-zero
            // costoFinal up to the end; 26 summed cargo and abono quantities, each times cost.
            string query2 = "SELECT EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,PA.Clave,PA.Nombre,LI.LineaImpresion,LI.Clave,LI.Nombre,AR.clave,AR.nombre,MID.idArticuloServicio, CES.clave, CES.nombreCorto, SUM(MID.cantidadVenta) Cantidad," +
                                  "((Select top 1 costoFinal  from tblArticuloCosteo  with(NoLock) " +
                                  "  where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) < '" +
                                                                                                  fechaInicial + "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) " +
                                  "* ( Select (isnull(SUM(cantidadCargo),0) - isnull(SUM(cantidadAbono),0)) existencia from tblArticuloCosteo   with(NoLock) " +
                                   " where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) < '" +
                                                                                                  fechaInicial + "'  )) ImporteCostoAnterior,CAT.clave,CAT.nombre,CAT.id, EM.Id,SU.Id," +
                                  "(Select top 1 costoFinal*existencia  from tblArticuloCosteo  with(NoLock) " +
                                   " where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) <= '" +
                                                                                                  fechaFinal + "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) ImporteCosto" +
                                  ", (Select top 1 costoFinal  from tblArticuloCosteo  with(NoLock)  " +
                                   " where costoFinal <> 0 and idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) <= '" +
                                                                                                  fechaFinal +
                                                                                                  "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) CostoFinal " +
                                                                                                  ", ISNULL(SUM(ACO.cantidadCargo * ACO.Costo),0) + ISNULL(SUM(ACO.CantidadAbono*ACO.costo),0) AS ImporteCosto " +


                                  " FROM tblMovimientosInventariosDetalle MID  with(NoLock) " +
                                  " INNER JOIN tblArticulos AR  with(NoLock) " +
                                  " ON AR.id = MID.idArticuloServicio " +

                                  "INNER JOIN tblConceptoEntradaSalida CES  with(NoLock) " +
                                  " ON CES.ID = MID.idConceptoEntradaSalida " +
                                  "INNER JOIN tblMovimientosInventarios MI  with(NoLock)  " +
                                  " ON MI.id = MID.idMovimiento " +
                                  "INNER JOIN tblEmpresas EM  with(NoLock)  " +
                                  " ON EM.id = MI.idEmpresa " +
                                  "INNER JOIN tblSucursales SU  with(NoLock)  " +
                                  " ON SU.id = MI.idSucursal " +
                                  "INNER JOIN tblCuentasInventario CI  with(NoLock)  " +
                                  " ON CI.id = MID.idCuentaInventario " +
                                  "inner join tblNiveles LI  with(NoLock)  " +
                                  " on LI.id = AR.idLinea  " +
                                  "inner join tblLineas L  with(NoLock)  " +
                                  " on L.idNivel = AR.idLinea " +
                                  "left join tblNiveles PA  with(NoLock)  " +
                                  " on PA.id = L.idPadreNivel " +

                                  "INNER JOIN tblCategoriasArticulos CAT   with(NoLock)  " +

                                    " ON CAT.id = AR.idCategoria " +

                                    "INNER JOIN tblArticuloCosteo ACO  with(NoLock) " +

                                  " ON ACO.idMovimientoInventarioDetalle = MID.id " +
                                  "WHERE ar.idClase <> 2 and  CONVERT(varchar,ACO.fecha,112) between '" + fechaInicial + "' and '" + fechaFinal + "' " + filtro +

                                  " GROUP BY  EM.clave,EM.nombre,EM.Id,MI.idEmpresa, SU.clave,SU.nombre,SU.Id,mi.idSucursal,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,mid.idCuentaInventario, AR.clave,AR.nombre,MID.idArticuloServicio" + ",CES.clave, CES.nombreCorto  " +
                                  "ORDER BY  EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.clave,AR.nombre" + ", CES.clave, CES.nombreCorto  ";

            DataTable dt = localServiciosBaseDatos.ObtenerDataTable(transaction, query2);

            // The user id comes from the web session and must parse as an integer, so a missing
            // session entry throws.
            int idUsuario = Int32.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());


            bool soloSucursalesdelusuarios = false;
            // The setting is read as a boolean when present, otherwise the flag stays false.
            object pcBuscarSoloSucursalesUsuario = localServiciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaction);
            if (pcBuscarSoloSucursalesUsuario != null)
            {
                soloSucursalesdelusuarios = Convert.ToBoolean(pcBuscarSoloSucursalesUsuario.ToString());
            }

            List<int> SucursalesusuarioSesion = new List<int>();

            // Column 2 of each tblUsuarioSucursales row for this user is read as an integer branch
            // value.
            DataTable SucursalesUsuario = localServiciosBaseDatos.ObtenerDataTable(transaction, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario.ToString());

            foreach (DataRow DrSucursalesUsuario in SucursalesUsuario.Rows)
            {
                SucursalesusuarioSesion.Add(Convert.ToInt32(DrSucursalesUsuario[2].ToString()));

            }

            List<string> codigos = new List<string>();
            List<string> Encabezado = new List<string>();


            // Movement records are built only when the range query returned rows. Otherwise only
            // opening-balance records can appear, and they get an empty header list.
            if (dt.Rows.Count > 0)
            {
                int Numero_de_Campos_estaticos = 1;
                foreach (DataRow Dr in dt.Rows)
                {
                    if (Dr.ItemArray.Length >= 17)
                    {
                        decimal Cantidad = decimal.Parse(Dr[17].ToString());
                        int TipoMovimiento = Int32.Parse(Dr[15].ToString());

                        // Concept columns are gathered only when the concept list is non-empty.
                        // With no concepts, ColumnasFijas stays empty and no C-column is filled
                        // below.
                        if (Conceptos.Count > 0)
                        {
                            if (Columnas.IndexOf(TipoMovimiento) == -1)
                            {
                                Columnas.Add(TipoMovimiento);                                
                            }
                        }
                    }

                }

                // Concept 201 takes the first column and the rest follow in ascending clave order.
                // For example, seen [105, 201, 3] becomes [201, 3, 105], so 201 fills C1_Cantidad
                // and 105 fills C3_Cantidad.
                int existe201 = Columnas.IndexOf(201);
                if (existe201 != -1)
                {
                    Columnas.Remove(201);
                    ColumnasFijas.Add(201);
                }

                Columnas.Sort();

                ColumnasFijas.AddRange(Columnas);
                // Each header is the short name at the same index as the concept clave in
                // Conceptos, so Encabezado lines up one-to-one with ColumnasFijas.
                foreach (int Columna in ColumnasFijas)
                {
                    int indice = Conceptos.IndexOf(Columna);
                    Encabezado.Add(NombresConceptos[indice]);
                }


                // IdInventario and IdCuentas hold the article clave and account clave of the
                // record being filled. They start as empty and zero, so the first row always opens
                // a record.
                string IdInventario= string.Empty;
                int IdCuentas =0;
                Numero_de_Campos_estaticos = 1;
                EntradasySalidasConSaldosEnColumna entradasySalidas = new EntradasySalidasConSaldosEnColumna();
                int NoRegistros = 0;
                foreach (DataRow Dr in dt.Rows)
                {
                    NoRegistros++;
                    // A new record starts when the article clave (column 12) or account clave
                    // (column 4) differs from the previous row's. The query orders by company,
                    // branch, account, category, line and article before concept, so the concept
                    // rows of one article and account arrive together.
                    if (IdInventario == string.Empty || IdInventario != Dr[12].ToString() || (IdCuentas ==0 || IdCuentas != int.Parse(Dr[4].ToString())))
                    {
                        // Before it is replaced, the finished record is stored with the shared
                        // header list. The check skips this on the first row, when no record
                        // exists yet.
                        if (!String.IsNullOrEmpty(IdInventario))
                        {
                            entradasySalidas.NombreEncabezado = Encabezado;

                            lrHistorialDeRolPagosDatosVariablesDatosFijosNombres.Add(entradasySalidas);
                        }
                        entradasySalidas = new EntradasySalidasConSaldosEnColumna();
                        entradasySalidas.IdEmpresaClave = Int32.Parse(Dr[0].ToString());
                        entradasySalidas.IdEmpresaNombre = Dr[1].ToString();
                        entradasySalidas.IdEmpresa = Int32.Parse(Dr[22].ToString());
                        entradasySalidas.IdSucursalClave = Int32.Parse(Dr[2].ToString());
                        entradasySalidas.IdSucursalNombre = Dr[3].ToString();
                        entradasySalidas.IdSucursal= Int32.Parse(Dr[23].ToString());

                        IdCuentas = Int32.Parse(Dr[4].ToString());
                        entradasySalidas.IdCuentaInventarioClave = Int32.Parse(Dr[4].ToString());
                        entradasySalidas.IdCuentaInventarioNombre = Dr[5].ToString();


                        entradasySalidas.IdCategoriaClave = Int32.Parse(Dr[19].ToString());
                        entradasySalidas.IdCategoriaNombre = Dr[20].ToString();
                        entradasySalidas.IdCategoria = Int32.Parse(Dr[21].ToString());

                        // Null database values arrive as DBNull, whose ToString is empty, so the
                        // empty-string check is what leaves these optional line fields unset.
                        if (Dr[7] != null)
                        {
                            if (Dr[7].ToString()!="")
                            {
                                entradasySalidas.LineaClave = Int32.Parse(Dr[7].ToString());
                            }
                        }

                        if (Dr[8] != null)
                        {
                            if (Dr[8].ToString() != "")
                            {
                                entradasySalidas.LineaNombre = Dr[8].ToString();
                            }
                        }




                        if (Dr[9] != null)
                        {
                            if (Dr[9].ToString() != "")
                            {
                                entradasySalidas.LineaImpresion = Dr[9].ToString();
                            }
                        }

                        if (Dr[11] != null)
                        {
                            if (Dr[11].ToString() != "")
                            {
                                entradasySalidas.LineaImpresionNombre = Dr[11].ToString();
                            }
                        }

                        entradasySalidas.ArticuloClave = Dr[12].ToString();
                        entradasySalidas.ArticuloNombre = Dr[13].ToString();

                        entradasySalidas.IdConceptoESClave = Int32.Parse(Dr[15].ToString());
                        entradasySalidas.IdConceptoESNombre = Dr[16].ToString();



                        IdInventario = Dr[12].ToString();
                        // The same key shape is rebuilt from the opening-balance rows. For
                        // example, article "A10", account 5, branch 3 and company 1 give
                        // "A10|0005|03|01"; both sides pad the same way, so only matching claves
                        // produce equal strings.
                        OrdenAU.Add(IdInventario + "|" + entradasySalidas.IdCuentaInventarioClave.ToString().PadLeft(4, '0') + "|" + entradasySalidas.IdSucursalClave.ToString().PadLeft(2, '0') + "|" + entradasySalidas.IdEmpresaClave.ToString().PadLeft(2, '0'));

                        Numero_de_Campos_estaticos = 1;
                        // The opening value is column 18, an amount (quantity times cost), and
                        // SaldoActual starts from it before this record's movements are applied.
                        if (!String.IsNullOrEmpty(Dr[18].ToString()))
                        {


                            entradasySalidas.SaldoAnterior = decimal.Parse(Dr[18].ToString());
                            entradasySalidas.SaldoActual = entradasySalidas.SaldoAnterior;


                        }



                        // Columns 24 and 25 give the closing amount and the latest non-zero unit
                        // cost. That cost is reused below to recompute the amount after each
                        // movement.
                        if (!String.IsNullOrEmpty(Dr[24].ToString()))
                        {
                            entradasySalidas.ImporteCostoActual = decimal.Parse(Dr[24].ToString());
                        }

                        if (!String.IsNullOrEmpty(Dr[25].ToString()))
                        {
                            entradasySalidas.CostoPromedio = decimal.Parse(Dr[25].ToString());
                        }


                        if (entradasySalidas.ImporteCostoActual != decimal.Parse(Dr[24].ToString()))
                        {
                            entradasySalidas.ImporteCostoActual = entradasySalidas.SaldoActual * entradasySalidas.CostoPromedio;

                        }
                    }


                    // The value spread into the concept columns and the running balance is column
                    // 26, the summed amount, not the quantity in column 17.
                    decimal Cantidad = decimal.Parse(Dr[26].ToString());
                    int TipoMovimiento = Int32.Parse(Dr[15].ToString());

                    // The column number is the concept's position in ColumnasFijas plus one. A
                    // concept missing from it gives 0, and positions above 20 have no case; in
                    // both situations no C-column is set, while the totals below still change.
                    Numero_de_Campos_estaticos = ColumnasFijas.IndexOf(TipoMovimiento) + 1;

                   

                   
                    switch (Numero_de_Campos_estaticos)
                    {
                        case 1: entradasySalidas.C1_Cantidad = Cantidad; break;
                        case 2: entradasySalidas.C2_Cantidad = Cantidad; break;
                        case 3: entradasySalidas.C3_Cantidad = Cantidad; break;
                        case 4: entradasySalidas.C4_Cantidad = Cantidad; break;
                        case 5: entradasySalidas.C5_Cantidad = Cantidad; break;
                        case 6: entradasySalidas.C6_Cantidad = Cantidad; break;
                        case 7: entradasySalidas.C7_Cantidad = Cantidad; break;
                        case 8: entradasySalidas.C8_Cantidad = Cantidad; break;
                        case 9: entradasySalidas.C9_Cantidad = Cantidad; break;
                        case 10: entradasySalidas.C10_Cantidad = Cantidad; break;
                        case 11: entradasySalidas.C11_Cantidad = Cantidad; break;
                        case 12: entradasySalidas.C12_Cantidad = Cantidad; break;
                        case 13: entradasySalidas.C13_Cantidad = Cantidad; break;
                        case 14: entradasySalidas.C14_Cantidad = Cantidad; break;
                        case 15: entradasySalidas.C15_Cantidad = Cantidad; break;
                        case 16: entradasySalidas.C16_Cantidad = Cantidad; break;
                        case 17: entradasySalidas.C17_Cantidad = Cantidad; break;
                        case 18: entradasySalidas.C18_Cantidad = Cantidad; break;
                        case 19: entradasySalidas.C19_Cantidad = Cantidad; break;
                        case 20: entradasySalidas.C20_Cantidad = Cantidad; break;

                    }


                

                    // Concepts with clave up to 100, and 201, count as entries and raise the
                    // balance; all others are exits and lower it. For example, an opening 500 with
                    // an entry of 200 and an exit of 50 ends with SaldoActual 650, TotalEntradas
                    // 200 and TotalSalidas 50.
                    if (TipoMovimiento <= 100 || TipoMovimiento == 201)
                    {
                        entradasySalidas.TotalEntradas += Cantidad;
                        entradasySalidas.SaldoActual += Cantidad;
                        // Recomputed after every row as running balance times CostoPromedio, so
                        // the last row of a record decides its final amount.
                        entradasySalidas.ImporteCostoActual = entradasySalidas.SaldoActual * entradasySalidas.CostoPromedio;

                    }
                    else
                    {
                        entradasySalidas.SaldoActual -= Cantidad;
                        entradasySalidas.TotalSalidas += Cantidad;
                        entradasySalidas.ImporteCostoActual = entradasySalidas.SaldoActual * entradasySalidas.CostoPromedio;

                    }





                }
                // The last record has no following row to trigger storing it, so it is added here
                // after the loop.
                if (!String.IsNullOrEmpty(IdInventario))
                {
                    entradasySalidas.NombreEncabezado = Encabezado;

                    lrHistorialDeRolPagosDatosVariablesDatosFijosNombres.Add(entradasySalidas);
                }

            }

            // Opening-balance rows add records only for company, branch, account and article
            // combinations that had no movements in the range. These are found by looking up the
            // same key in OrdenAU.
            if (Saldos.Rows.Count > 0)
            {
                EntradasySalidasConSaldosEnColumna entradasySalidas = new EntradasySalidasConSaldosEnColumna();

                foreach (DataRow Dr in Saldos.Rows)
                {
                    entradasySalidas = new EntradasySalidasConSaldosEnColumna();


                    long Buscar = OrdenAU.IndexOf(Dr[7].ToString() + "|" + Dr[5].ToString().PadLeft(4, '0') + "|" + Dr[3].ToString().PadLeft(2, '0') + "|" + Dr[1].ToString().PadLeft(2, '0'));



                    if (Buscar == -1)
                    {
                        entradasySalidas.IdEmpresa = Int32.Parse(Dr[0].ToString());
                        entradasySalidas.IdEmpresaClave = Int32.Parse(Dr[1].ToString());
                        entradasySalidas.IdSucursal = Int32.Parse(Dr[2].ToString());
                        entradasySalidas.IdSucursalClave = Int32.Parse(Dr[3].ToString());
                        entradasySalidas.IdCuentaInventario = Int32.Parse(Dr[4].ToString());
                        entradasySalidas.IdCuentaInventarioClave = Int32.Parse(Dr[5].ToString());
                        entradasySalidas.IdCuentaInventarioNombre = Dr[20].ToString();


                        entradasySalidas.IdCategoriaClave = Int32.Parse(Dr[17].ToString());
                        entradasySalidas.IdCategoriaNombre = Dr[18].ToString();
                        entradasySalidas.IdCategoria = Int32.Parse(Dr[19].ToString());

                        if (Dr[12] != null)
                        {
                            if (Dr[12].ToString() != "")
                            {
                                entradasySalidas.LineaClave = Int32.Parse(Dr[12].ToString());
                            }
                        }

                        if (Dr[13] != null)
                        {
                            if (Dr[13].ToString() != "")
                            {
                                entradasySalidas.LineaNombre = Dr[13].ToString();
                            }
                        }




                        if (Dr[14] != null)
                        {
                            if (Dr[14].ToString() != "")
                            {
                                entradasySalidas.LineaImpresion = Dr[14].ToString();
                            }
                        }

                        if (Dr[16] != null)
                        {
                            if (Dr[16].ToString() != "")
                            {
                                entradasySalidas.LineaImpresionNombre = Dr[16].ToString();
                            }
                        }


                        entradasySalidas.ArticuloClave = Dr[7].ToString();
                        entradasySalidas.ArticuloNombre = Dr[8].ToString();

                        if (!String.IsNullOrEmpty(Dr[9].ToString()))
                        {


                            // The opening value is the existence before the start times the last
                            // cost before it (column 10); for example, 12 units at 3.5 give 42. An
                            // empty cost makes decimal.Parse throw here.
                            entradasySalidas.SaldoAnterior = decimal.Parse(Dr[9].ToString()) * decimal.Parse(Dr[10].ToString());
                            entradasySalidas.SaldoActual = entradasySalidas.SaldoAnterior;


                        }



                        if (!String.IsNullOrEmpty(Dr[10].ToString()))
                        {
                            // ImporteCostoActual takes column 10, the unit cost, and CostoPromedio
                            // takes column 11. These records get no concept columns or totals, and
                            // SaldoActual stays equal to SaldoAnterior.
                            entradasySalidas.ImporteCostoActual = decimal.Parse(Dr[10].ToString());
                        }

                        if (!String.IsNullOrEmpty(Dr[11].ToString()))
                        {
                            entradasySalidas.CostoPromedio = decimal.Parse(Dr[11].ToString());
                        }

                        // Combinations whose opening value is zero are left out of the report.
                        if (entradasySalidas.SaldoAnterior != 0)
                        {
                            entradasySalidas.NombreEncabezado = Encabezado;
                            lrHistorialDeRolPagosDatosVariablesDatosFijosNombres.Add(entradasySalidas);
                        }
                    }
                }
            }
            // Final order is company, branch and account clave, then print line, then article
            // clave, which places opening-only records among those built from movements.
            lrHistorialDeRolPagosDatosVariablesDatosFijosNombres = lrHistorialDeRolPagosDatosVariablesDatosFijosNombres.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p=> p.LineaImpresion).ThenBy(p=> p.ArticuloClave).ToList();

            // The sorted list is passed to ExportarControlGlobalaEXCEL before being returned, so
            // the export and the caller see the same order.
            ExportarControlGlobalaEXCEL(lrHistorialDeRolPagosDatosVariablesDatosFijosNombres);

            return lrHistorialDeRolPagosDatosVariablesDatosFijosNombres;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
        /// null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas, spaces and hyphens; for example "1, 2;x3" becomes "1, 23".
        /// Null returns null, and input with none of these characters returns an empty string.
        /// </summary>
        private static string SoloListaNumerica(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            return new string(valor.Where(c => char.IsDigit(c) || c == ',' || c == ' ' || c == '-').ToArray());
        }
        
    }
}
