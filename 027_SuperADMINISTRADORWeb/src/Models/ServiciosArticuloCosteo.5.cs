/*
 * Builds an inventory movements report with one record per article and inventory account, carrying
 * its opening balance, one quantity column per entry/exit concept, entry and exit totals, and a
 * running balance and cost amount. It first reads the concept catalog for column headers and
 * builds one shared filter clause from the parameters. It then runs two queries in the current
 * transaction: one for balances and last cost before the start date, and one for movements in the
 * period grouped by concept. Consecutive movement rows are folded into records. Records from the
 * first query are added only for keys that had no movements and a nonzero opening balance, and the
 * list is then sorted.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;

using VelleLio.Base.View;

using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo: ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Método que obtiene el reporte entrdas y salidas devuelve una lista
        /// </summary>   
        public List<EntradasySalidasConSaldosEnColumna> ObtenerListadeSaldosEntradasySalidasEnColumna(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea,string _idCategorias, string _idConceptoES, string idArticulo)
        {
            // The Spring context supplies the database and branch services by name, and the
            // current transaction is taken so both report queries read inside it.
            var _context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)_context.GetObject("ServiciosBaseDatos");
            var _serviciosSucursal = (IServiciosSucursal)_context.GetObject("ServiciosSucursal");
            SqlTransaction _transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<EntradasySalidasConSaldosEnColumna> entradasySalidasConSaldosEnColumna = new List<EntradasySalidasConSaldosEnColumna>();
            string _where = string.Empty;
            string _whereConceptoES = string.Empty;

            // encabezado and idEncabezado are parallel lists filled from the catalog: position n
            // holds the short name and the clave of the same concept. IdEncabezadoReordenado later
            // fixes which concept maps to which numbered column, and encabezadoEnOrden holds the
            // names in that column order.
            List<string> encabezado = new List<string>();
            List<string> encabezadoEnOrden = new List<string>();
            List<int> idEncabezado = new List<int>();
            List<decimal> cantidadEncabezado = new List<decimal>();
            List<object> valoresSubLinea = new List<object>();
            List<object> valoresLinea = new List<object>();
            List<int> IdEncabezadoOrdenado = new List<int>();
            List<int> IdEncabezadoReordenado = new List<int>();
            // The catalog is filtered by Clave, not by id. The movement query matches on
            // CES.clave, so header lookups stay consistent when a concept filter is given.
            if (!String.IsNullOrEmpty(_idConceptoES))
            {
                _whereConceptoES = "where clave in (" + LimpiarListaNumerica(_idConceptoES) + ")";
            }
            string sqlConceptoES = "Select id, Clave, Nombre,NombreCorto From ConceptoEntradaSalida   " + _whereConceptoES + "  Order by Clave";
            var listaConcepto = _DAO.FindObjectsByQuery(sqlConceptoES, 1);
            foreach (object[] lista in listaConcepto)
            {
                // Column 3 is NombreCorto. A concept without one gets the placeholder
                // "SinNombreCorto", so the name list stays aligned with the clave list.
                if (lista.GetValue(3) != null)
                {
                    encabezado.Add(lista.GetValue(3).ToString());
                }
                else
                {
                    encabezado.Add("SinNombreCorto");
                }
                // Column 1 is the concept's Clave, parsed as an integer. This is the value later
                // compared with CES.clave from the movement rows.
                idEncabezado.Add(Int32.Parse(lista.GetValue(1).ToString()));
            }

            // The dates are only quote-doubled and are then compared as text against CONVERT
            // output, so the order of the comparisons depends on the format of the strings the
            // caller passes.
            fechaInicial = EscaparCadenaSql(fechaInicial);
            fechaFinal = EscaparCadenaSql(fechaFinal);

            // Each filter parameter is trimmed before use, so these parameters must not be null.
            // Numeric lists pass through LimpiarListaNumerica, for example "1, 2;3" becomes "1,
            // 23" inside the IN list.
            if (!String.IsNullOrEmpty(idEmpresa.Trim()))
            {
                _where = " and EM.Clave in (" + LimpiarListaNumerica(idEmpresa.Trim()) + ") ";
            }
            if (!String.IsNullOrEmpty(idSucursal.Trim()))
            {
                _where = _where + " and  SU.Clave in (" + LimpiarListaNumerica(idSucursal.Trim()) + ") ";
            }
            if (!String.IsNullOrEmpty(idCuentaInventario.Trim()))
            {
                _where = _where + " and  CI.Clave in (" + LimpiarListaNumerica(idCuentaInventario.Trim()) + ") ";
            }
            if (!String.IsNullOrEmpty(_idCategorias.Trim()))
            {
                _where = _where + " and  CAT.Clave in (" + LimpiarListaNumerica(_idCategorias.Trim()) + ") ";
            }
            if (!String.IsNullOrEmpty(linea.Trim()))
            {
                // The first seven characters of linea are dropped and the rest is appended
                // unchanged as a SQL condition, so linea must be at least seven characters long or
                // Substring throws.
                _where = _where + " and " + linea.Substring(7);
            }
            if (!String.IsNullOrEmpty(idArticulo.Trim()))
            {
                // Article keys are text, so each comma becomes a quoted separator. For example
                // "A1,B2" yields AR.Clave in ('A1','B2') after any single quotes are doubled.
                _where = _where + " and  AR.Clave in ('" + EscaparCadenaSql(idArticulo.Trim()).Replace(",", "','") + "') ";
            }
            if (!String.IsNullOrEmpty(_idConceptoES.Trim()))
            {
                _where = _where + " and  CES.clave in (" + LimpiarListaNumerica(_idConceptoES.Trim()) + ") ";
            }
            // Opening balances come from costing rows dated before the start, per company, branch,
            // account and article, excluding articles with idClase 2. Result columns are used by
            // position later: 0 company id, 1 company clave, 2 branch id, 3 branch clave, 5
            // account clave, 7 to 8 article, 9 existence, 10 last cost amount, 11 last final cost,
            // 12 to 16 line data, 17 to 19 category, 20 account name.
            string sqlActual = " select em.id emID, em.clave emClave, su.id suID, su.Clave suclave,  ci.id ciID, ci.clave ciClave, ar.id aiID, ar.clave arCLave, ar.nombre arNombre,(isnull(SUM(aco.cantidadCargo),0) - isnull(SUM(aco.cantidadAbono),0)) existenciaAnt , (Select top 1 costoFinal*existencia  from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,121) < '" + fechaInicial + "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) ImporteCosto, (Select top 1 costoFinal  from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,121) < '" + fechaInicial + "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) CostoFinal  , PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,CAT.clave,CAT.nombre,CAT.id, ci.Nombre ciNombre from tblArticuloCosteo aco INNER JOIN tblMovimientosInventariosDetalle mid on mid.id = aco.idMovimientoInventarioDetalle INNER JOIN tblArticulos AR ON AR.id = MID.idArticuloServicio  INNER JOIN tblConceptoEntradaSalida CES ON CES.ID = MID.idConceptoEntradaSalida  INNER JOIN tblMovimientosInventarios MI ON MI.id = MID.idMovimiento  INNER JOIN tblEmpresas EM ON EM.id = MI.idEmpresa  INNER JOIN tblSucursales SU ON SU.id = MI.idSucursal  INNER JOIN tblCuentasInventario CI ON CI.id = MID.idCuentaInventario  inner join tblNiveles LI on LI.id = AR.idLinea   inner join tblLineas L on L.idNivel = AR.idLinea    left join tblNiveles PA on PA.id = L.idPadreNivel  INNER JOIN tblCategoriasArticulos CAT ON CAT.id = AR.idCategoria   WHERE   ar.idClase <> 2 and CONVERT(varchar,aco.fecha,121) < '" + fechaInicial + "' " + _where + " GROUP BY  EM.clave,EM.nombre,EM.Id,MI.idEmpresa, SU.clave,SU.nombre,SU.Id,mi.idSucursal,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,mid.idCuentaInventario,ar.id,  AR.clave,AR.nombre,MID.idArticuloServicio  ORDER BY  EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.clave,AR.nombre  ";
            var tablaActual = serviciosBaseDatos.ObtenerDataTable(_transaccion, sqlActual);
            // Period movements are summed per concept and ordered so that all rows of one article
            // and account are consecutive, which the grouping loop below relies on. The columns
            // are read by position: 12 article clave, 15 concept clave, 17 quantity, 18 prior
            // existence, 22 and 23 company and branch ids, 24 last cost amount up to the end date,
            // 25 last nonzero final cost.
            string sql = "SELECT EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,PA.Clave,PA.Nombre,LI.LineaImpresion,LI.Clave,LI.Nombre,AR.clave,AR.nombre,MID.idArticuloServicio, CES.clave, CES.nombreCorto, SUM(MID.cantidadVenta) Cantidad,(Select (isnull(SUM(cantidadCargo),0) - isnull(SUM(cantidadAbono),0)) existencia from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) < '" + fechaInicial + "' ) Existencia,CAT.clave,CAT.nombre,CAT.id, EM.Id,SU.Id,(Select top 1 costoFinal*existencia  from tblArticuloCosteo where idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) <= '" + fechaFinal + "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) ImporteCosto, (Select top 1 costoFinal  from tblArticuloCosteo where costoFinal <> 0 and idArticuloServicio = MID.idArticuloServicio and idEmpresa = mi.idEmpresa and idSucursal = mi.idSucursal and idCuentaInventario = mid.idCuentaInventario and CONVERT(varchar,fecha,112) <= '" + fechaFinal + "' order by idEmpresa,idSucursal,idArticuloServicio ,fecha desc, id desc  ) CostoFinal FROM tblMovimientosInventariosDetalle MID INNER JOIN tblArticulos AR ON AR.id = MID.idArticuloServicio INNER JOIN tblConceptoEntradaSalida CES ON CES.ID = MID.idConceptoEntradaSalida INNER JOIN tblMovimientosInventarios MI ON MI.id = MID.idMovimiento INNER JOIN tblEmpresas EM ON EM.id = MI.idEmpresa INNER JOIN tblSucursales SU ON SU.id = MI.idSucursal INNER JOIN tblCuentasInventario CI ON CI.id = MID.idCuentaInventario inner join tblNiveles LI on LI.id = AR.idLinea  inner join tblLineas L on L.idNivel = AR.idLinea left join tblNiveles PA on PA.id = L.idPadreNivel INNER JOIN tblCategoriasArticulos CAT ON CAT.id = AR.idCategoria WHERE ar.idClase <> 2 and  CONVERT(varchar,mid.fecha,112) between '" + fechaInicial + "' and '" + fechaFinal + "' " + _where + " GROUP BY  EM.clave,EM.nombre,EM.Id,MI.idEmpresa, SU.clave,SU.nombre,SU.Id,mi.idSucursal,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,mid.idCuentaInventario, AR.clave,AR.nombre,MID.idArticuloServicio,CES.clave, CES.nombreCorto  ORDER BY  EM.clave,EM.nombre,SU.clave,SU.nombre,CI.clave,CI.nombre,CI.id,CAT.clave,CAT.nombre,CAT.id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.clave,AR.nombre, CES.clave, CES.nombreCorto  ";
            var tabla = serviciosBaseDatos.ObtenerDataTable(_transaccion, sql);
            // The session must hold idUsuario as a numeric value, otherwise this line throws.
            int idUsuario = Int32.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            bool tieneSoloSucursalesConPermiso = false;
            // The setting is read as text. It stays false when absent, and Convert.ToBoolean
            // accepts only true or false spellings, ignoring case.
            var tieneSoloSucursalesConPermisoObj = serviciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", _transaccion);
            if (tieneSoloSucursalesConPermisoObj != null) {
                tieneSoloSucursalesConPermiso = Convert.ToBoolean(tieneSoloSucursalesConPermisoObj.ToString());
            }
            List<int> sucursalesConPermiso = new List<int>();
            // The third column of each tblUsuarioSucursales row is taken as the branch id, so this
            // depends on the table's column order.
            DataTable tablaSucursalesConPermiso = serviciosBaseDatos.ObtenerDataTable(_transaccion, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario.ToString());
            foreach (DataRow valor in tablaSucursalesConPermiso.Rows) {
                sucursalesConPermiso.Add(Int32.Parse(valor[2].ToString()));
            }



            List<string> listadoEncabezados = new List<string>();
            List<string> nombre = new List<string>();
            // The first pass collects each distinct concept clave that actually has movements, in
            // order of first appearance. Concepts from the catalog with no movements get no
            // column.
            if (tabla.Rows.Count > 0)
            {
                int i = 1;
                foreach (DataRow r in tabla.Rows)
                {
                    if (r.ItemArray.Length >= 17)
                    {
                        decimal CostoPromedio = Decimal.Parse(r[17].ToString());
                        int IdConceptoES = Int32.Parse(r[15].ToString());

                        if (idEncabezado.Count > 0)
                        {
                            if (IdEncabezadoOrdenado.IndexOf(IdConceptoES) == -1)
                            {
                                IdEncabezadoOrdenado.Add(IdConceptoES);
                            }
                        }
                    }
                }
                // Concept 201 is moved to the front and the rest are sorted ascending. For
                // example, found [305, 201, 12] becomes [201, 12, 305], so 201 fills C1, 12 fills
                // C2 and 305 fills C3.
                int indexEncabezado = IdEncabezadoOrdenado.IndexOf(201);
                if (indexEncabezado != -1)
                {
                    IdEncabezadoOrdenado.Remove(201);
                    IdEncabezadoReordenado.Add(201);
                }
                IdEncabezadoOrdenado.Sort();
                IdEncabezadoReordenado.AddRange(IdEncabezadoOrdenado);
                foreach (int valores in IdEncabezadoReordenado)
                {

                    // Every concept clave seen in the movements must also be in the catalog list,
                    // because an IndexOf of -1 would make the header lookup throw.
                    int index = idEncabezado.IndexOf(valores);
                    encabezadoEnOrden.Add(encabezado[index]);
                }
                string articulo = string.Empty;
                int cuentaActual = 0;
                i = 1;
                // Esxc is the record being accumulated. It is replaced only when the article or
                // account changes, and it is appended to the result when the next group starts or
                // after the loop.
                EntradasySalidasConSaldosEnColumna Esxc = new EntradasySalidasConSaldosEnColumna();
                int contadorMientras = 0;
                foreach (DataRow r in tabla.Rows)
                {
                    contadorMientras++;
                    // A new record starts when the article clave or the account clave differs from
                    // the previous row. On the first row articulo is empty, so nothing is emitted
                    // before the first record.
                    if (articulo == string.Empty || articulo != r[12].ToString() || (cuentaActual == 0 || cuentaActual != Int32.Parse(r[4].ToString())))
                    {
                        if (!String.IsNullOrEmpty(articulo))
                        {
                            // Every emitted record receives the same encabezadoEnOrden list
                            // instance, and nombre keeps it for the opening-balance records added
                            // later.
                            Esxc.NombreEncabezado = encabezadoEnOrden;
                            nombre = encabezadoEnOrden;
                            entradasySalidasConSaldosEnColumna.Add(Esxc);
                        }
                        Esxc = new EntradasySalidasConSaldosEnColumna();
                        Esxc.IdEmpresaClave = Int32.Parse(r[0].ToString());
                        Esxc.IdEmpresaNombre = r[1].ToString();
                        Esxc.IdEmpresa = Int32.Parse(r[22].ToString());
                        Esxc.IdSucursalClave = Int32.Parse(r[2].ToString());
                        Esxc.IdSucursalNombre = r[3].ToString();
                        Esxc.IdSucursal = Int32.Parse(r[23].ToString());
                        cuentaActual = Int32.Parse(r[4].ToString());
                        Esxc.IdCuentaInventarioClave = Int32.Parse(r[4].ToString());
                        Esxc.IdCuentaInventarioNombre = r[5].ToString();
                        Esxc.IdCategoriaClave = Int32.Parse(r[19].ToString());
                        Esxc.IdCategoriaNombre = r[20].ToString();
                        Esxc.IdCategoria = Int32.Parse(r[21].ToString());
                        // Database nulls arrive as DBNull, whose text is empty. The empty-string
                        // test is what skips a missing parent line from the left join.
                        if (r[7] != null)
                        {
                            if (r[7].ToString() != "")
                            {
                                Esxc.LineaClave = Int32.Parse(r[7].ToString());
                            }
                        }
                        if (r[8] != null)
                        {
                            if (r[8].ToString() != "")
                            {
                                Esxc.LineaNombre = r[8].ToString();
                            }
                        }
                        if (r[9] != null)
                        {
                            if (r[9].ToString() != "")
                            {
                                Esxc.LineaImpresion = r[9].ToString();
                            }
                        }
                        if (r[11] != null)
                        {
                            if (r[11].ToString() != "")
                            {
                                Esxc.LineaImpresionNombre = r[11].ToString();
                            }
                        }
                        
                        Esxc.ArticuloClave = r[12].ToString();
                        Esxc.ArticuloNombre = r[13].ToString();
                        Esxc.IdConceptoESClave = Int32.Parse(r[15].ToString());
                        Esxc.IdConceptoESNombre = r[16].ToString();
                        articulo = r[12].ToString();
                        // The key joins the article, account, branch and company claves with zero
                        // padding. For example, article A1, account 7, branch 3, company 1 gives
                        // "A1|0007|03|01". The second pass builds the same key to find which
                        // opening balances already have a record.
                        listadoEncabezados.Add(articulo + "|" + Esxc.IdCuentaInventarioClave.ToString().PadLeft(4, '0') + "|" + Esxc.IdSucursalClave.ToString().PadLeft(2, '0') + "|" + Esxc.IdEmpresaClave.ToString().PadLeft(2, '0'));
                        i = 1;
                        // The existence subquery yields null when no costing rows precede the
                        // start date. In that case the opening and current balances keep their
                        // default values.
                        if (!String.IsNullOrEmpty(r[18].ToString()))
                        {
                            Esxc.SaldoAnterior = Decimal.Parse(r[18].ToString());
                            Esxc.SaldoActual = Esxc.SaldoAnterior;
                        }
                        if (!String.IsNullOrEmpty(r[24].ToString()))
                        {
                            Esxc.ImporteCostoActual = Decimal.Parse(r[24].ToString());
                        }
                        if (!String.IsNullOrEmpty(r[25].ToString()))
                        {
                            Esxc.CostoPromedio = Decimal.Parse(r[25].ToString());
                        }
                        
                        if (Esxc.ImporteCostoActual != Decimal.Parse(r[24].ToString()))
                        {
                            Esxc.ImporteCostoActual = Esxc.SaldoActual * Esxc.CostoPromedio;
                        }                        
                        
                    }

                        decimal CostoPromedioSaldo = Decimal.Parse(r[17].ToString());
                        int IdConceptoESSaldo = Int32.Parse(r[15].ToString());
                        // The column number is the concept's position in the reordered list plus
                        // one. A concept not in that list gives 0, and positions beyond 20 fall to
                        // default, so in both cases no quantity column is set, although totals and
                        // balance still change below.
                        i = IdEncabezadoReordenado.IndexOf(IdConceptoESSaldo) + 1;
                        switch (i)
                        {
                            case 1:
                                Esxc.C1_Cantidad = CostoPromedioSaldo;
                                break;
                            case 2:
                                Esxc.C2_Cantidad = CostoPromedioSaldo;
                                break;
                            case 3:
                                Esxc.C3_Cantidad = CostoPromedioSaldo;
                                break;
                            case 4:
                                Esxc.C4_Cantidad = CostoPromedioSaldo;
                                break;
                            case 5:
                                Esxc.C5_Cantidad = CostoPromedioSaldo;
                                break;
                            case 6:
                                Esxc.C6_Cantidad = CostoPromedioSaldo;
                                break;
                            case 7:
                                Esxc.C7_Cantidad = CostoPromedioSaldo;
                                break;
                            case 8:
                                Esxc.C8_Cantidad = CostoPromedioSaldo;
                                break;
                            case 9:
                                Esxc.C9_Cantidad = CostoPromedioSaldo;
                                break;
                            case 10:
                                Esxc.C10_Cantidad = CostoPromedioSaldo;
                                break;
                            case 11:
                                Esxc.C11_Cantidad = CostoPromedioSaldo;
                                break;
                            case 12:
                                break;
                            case 13:
                                Esxc.C13_Cantidad = CostoPromedioSaldo;
                                break;
                            case 14:
                                Esxc.C14_Cantidad = CostoPromedioSaldo;
                                break;
                            case 15:
                                Esxc.C15_Cantidad = CostoPromedioSaldo;
                                break;
                            case 16:
                                Esxc.C16_Cantidad = CostoPromedioSaldo;
                                break;
                            case 17:
                                Esxc.C17_Cantidad = CostoPromedioSaldo;
                                break;
                            case 18:
                                Esxc.C18_Cantidad = CostoPromedioSaldo;
                                break;
                            case 19:
                                Esxc.C19_Cantidad = CostoPromedioSaldo;
                                break;
                            case 20:
                                Esxc.C20_Cantidad = CostoPromedioSaldo;
                                break;
                            default:
                                break;
                        }

                        // Concept claves up to 100, and 201, count as entries; any other clave is
                        // an exit. For example, with balance 10 and cost 2.5, an entry of 4 gives
                        // 14 and an amount of 35, and a following exit of 3 gives 11 and 27.5.
                        if (IdConceptoESSaldo <= 100 ||  IdConceptoESSaldo == 201)
                        {
                            Esxc.TotalEntradas += CostoPromedioSaldo;
                            Esxc.SaldoActual += CostoPromedioSaldo;
                            Esxc.ImporteCostoActual = Esxc.SaldoActual * Esxc.CostoPromedio;
                        }
                        else
                        {
                            Esxc.SaldoActual -= CostoPromedioSaldo;
                            Esxc.TotalSalidas += CostoPromedioSaldo;
                            Esxc.ImporteCostoActual = Esxc.SaldoActual * Esxc.CostoPromedio;
                        }
                }
                // The last group has no following row to trigger its emission, so it is appended
                // here.
                if (!String.IsNullOrEmpty(articulo))
                {
                    Esxc.NombreEncabezado = encabezadoEnOrden;
                    nombre = encabezadoEnOrden;
                    entradasySalidasConSaldosEnColumna.Add(Esxc);
                }
            }
            // Rows with opening balances are handled here. Each row whose key matched no movement
            // group becomes its own record, filled from the first query's column positions.
            if (tablaActual.Rows.Count > 0)
            {
                EntradasySalidasConSaldosEnColumna Esxc = new EntradasySalidasConSaldosEnColumna();
                foreach (DataRow r in tablaActual.Rows)
                {
                    Esxc = new EntradasySalidasConSaldosEnColumna();
                    // The key is rebuilt from article, account, branch and company clave columns
                    // 7, 5, 3 and 1 with the same padding as the movement records. A match means
                    // the opening balance is already shown with its movements.
                    long Posicion = listadoEncabezados.IndexOf(r[7].ToString() + "|" + r[5].ToString().PadLeft(4, '0') + "|" + r[3].ToString().PadLeft(2, '0') + "|" + r[1].ToString().PadLeft(2, '0'));
                    if (Posicion == -1)
                    {
                        Esxc.IdEmpresa = Int32.Parse(r[0].ToString());
                        Esxc.IdEmpresaClave = Int32.Parse(r[1].ToString());
                        Esxc.IdSucursal = Int32.Parse(r[2].ToString());
                        Esxc.IdSucursalClave = Int32.Parse(r[3].ToString());
                        Esxc.IdCuentaInventario = Int32.Parse(r[4].ToString());
                        Esxc.IdCuentaInventarioClave = Int32.Parse(r[5].ToString());
                        Esxc.IdCuentaInventarioNombre = r[20].ToString();
                        Esxc.IdCategoriaClave = Int32.Parse(r[17].ToString());
                        Esxc.IdCategoriaNombre = r[18].ToString();
                        Esxc.IdCategoria = Int32.Parse(r[19].ToString());
                        if (r[12] != null)
                        {
                            if (r[12].ToString() != "")
                            {
                                Esxc.LineaClave = Int32.Parse(r[12].ToString());
                            }
                        }
                        if (r[13] != null)
                        {
                            if (r[13].ToString() != "")
                            {
                                Esxc.LineaNombre = r[13].ToString();
                            }
                        }
                        if (r[14] != null)
                        {
                            if (r[14].ToString() != "")
                            {
                                Esxc.LineaImpresion = r[14].ToString();
                            }
                        }
                        if (r[16] != null)
                        {
                            if (r[16].ToString() != "")
                            {
                                Esxc.LineaImpresionNombre = r[16].ToString();
                            }
                        }
                        Esxc.ArticuloClave = r[7].ToString();
                        Esxc.ArticuloNombre = r[8].ToString();
                        if (!String.IsNullOrEmpty(r[9].ToString()))
                        {
                            Esxc.SaldoAnterior = Decimal.Parse(r[9].ToString());
                            Esxc.SaldoActual = Esxc.SaldoAnterior;
                        }
                        if (!String.IsNullOrEmpty(r[10].ToString()))
                        {
                            Esxc.ImporteCostoActual = Decimal.Parse(r[10].ToString());
                        }
                        if (!String.IsNullOrEmpty(r[11].ToString()))
                        {
                            Esxc.CostoPromedio = Decimal.Parse(r[11].ToString());
                        }

                        // Only a nonzero opening balance produces a record. Its headers are the
                        // ones from the movement pass, or an empty list when there were no
                        // movements.
                        if (Esxc.SaldoAnterior != 0)
                        {
                            Esxc.NombreEncabezado = nombre;
                            entradasySalidasConSaldosEnColumna.Add(Esxc);
                        }
                    }
                }
            }

            // The LINQ ordering is stable, so records that tie on company, branch, account, print
            // line and article keep their earlier relative order.
            entradasySalidasConSaldosEnColumna = entradasySalidasConSaldosEnColumna.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.ArticuloClave).ToList();
            return entradasySalidasConSaldosEnColumna;
        }

        /// <summary>
        /// Keeps only digits, commas and spaces, so the result can be placed directly in an IN
        /// list. A null input is returned as null.
        /// </summary>
        private static string LimpiarListaNumerica(string valores)
        {
            if (valores == null)
            {
                return null;
            }
            return new string(valores.Where(c => (c >= '0' && c <= '9') || c == ',' || c == ' ').ToArray());
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b. A null input is returned as null.
        /// </summary>
        private static string EscaparCadenaSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

    }
}
