/*
 * Builds a per-line sales journal for the seller and product-line report. It first rewrites an
 * entity-path filter into the SQL aliases used by the ObtenerDiarioVendedorLinea.sql script, then
 * adds a branch-permission clause, a date clause and a fixed ORDER BY. It loads that script from
 * disk and runs it inside the current NHibernate transaction. Each row is mapped to a
 * DiarioTotalPorDia, with a second query per row that climbs the line hierarchy to its root line.
 * Rows are kept only if their major line passes the LineasMayores filter, and the list is finally
 * re-sorted in memory according to parametros, ordenEmpSuc and tercerOrd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using System.Data.SqlClient;
using System.Data;
using System.Net.Mail;
using Spring.Context;
using Spring.Context.Support;
using System.Collections;
using System.Web.Hosting;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Returns an empty list when the script yields no rows. Any row whose columns 0, 1, 3, 5,
        /// 8, 15, 21, 24, 26, 31 or 37 are empty or non-numeric makes the Parse calls throw, so the
        /// script must always fill them.
        /// </summary>
        private IList<Core.DiarioTotalPorDia> ObtenerDiarioVendedorLinea(string fInicio, string fFin, string where, string orderBy, int contenido, string parametros, string ordenEmpSuc, string LineasMayores, bool subTotalconDescueto, string tercerOrd, bool monedaNacional)
        {
            // The database service comes from the Spring context under the key
            // "ServiciosBaseDatos". Every query here, including the per-row hierarchy lookup, goes
            // through it.
            IApplicationContext lContext = ContextRegistry.GetContext();
            IServiciosBaseDatos lServiciosBD = (IServiciosBaseDatos)lContext["ServiciosBaseDatos"];
            DataTable dt;
            // Both the main script and each per-row ScriptMayores query run on the current
            // transaction of the session's current database.
            SqlTransaction lSqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string Script = string.Empty;
            string ScriptMayores = string.Empty;
            IList<Core.DiarioTotalPorDia> ListaResultado = new List<Core.DiarioTotalPorDia>();

            // Set per row by the LineasMayores check, and it decides whether the row is added to
            // the result.
            var tieneLinValidas = false;

            where = where.Replace("vd.Venta.Empresa", "e");
            where = where.Replace("vd.Venta.Sucursal", "s");
            where = where.Replace("vd.Venta.Serie", "v.serie");
            where = where.Replace("vd.Venta.Folio", "v.folio");
            where = where.Replace("vd.Venta.Estado", "v.estado");
            where = where.Replace("vd.Venta.TipoComprobanteVenta.Tipo", "tct");
            where = where.Replace("vd.Venta.TipoComprobanteVenta.Clave", "tc.Clave");
            where = where.Replace("vd.Venta.Cliente.Clave", "c.clave");
            where = where.Replace("vd.Venta.Moneda.Clave", "m.clave");
            where = where.Replace("vd.Venta.Vendedor.Clave", "uv.clave");
            where = where.Replace("vd.Venta.Cobrador.Clave", "uc.clave");
            where = where.Replace("vd.Venta.Trabajador.Clave", "ut.clave");
            where = where.Replace("vd.Venta.Atendio.Clave", "at.clave");
            where = where.Replace("vd.Venta.UsuarioElabora.Clave", "usu.clave");
            where = where.Replace("vd.Venta.CuentaVenta.Clave", "cv.clave");
            where = where.Replace("vd.Venta.CuentaVenta.PagoA", "cv.PagoA");
            where = where.Replace("vd.Venta.Cliente.CodigoNomina", "c.CodigoNomina");
            where = where.Replace("vd.Venta.Cliente.Grupo.Tipo.", "gt.");
            where = where.Replace("vd.Venta.EsVentaGlobal = False", "v.esVentaGlobal = 0");
            where = where.Replace("vd.Venta.EsVentaGlobal = True", "v.esVentaGlobal = 1");
            where = where.Replace("vd.Venta.EsResguardo", "v.EsResguardo");
            where = where.Replace("vd.Articulo.Categoria.Clave", "ca.clave");
            where = where.Replace("vd.Venta.Cliente.VendedorAsignado.Clave", "uvc.clave");
            where += where == "" ? " where  (s.Id in " + PermisoEmpresa.ScriptPermisoNuevoSql + ") and " : " and (s.Id in " + PermisoEmpresa.ScriptPermisoNuevoSql + ") and ";

            // Any incoming orderBy is replaced. With parametros "8" the SQL rows come grouped by
            // seller name first, and otherwise by print line, client, serie and folio.
            if (parametros == "8")
            {
                orderBy = " order by uv.Nombre asc, n.lineaImpresion asc, c.clave,v.serie asc, v.folio asc";
            }
            else
            {
                orderBy = " order by n.lineaImpresion asc, c.clave,v.serie asc, v.folio asc";
            }


            // With no end date, only a lower bound on FechaEmision applies. Otherwise HoraEmision
            // must fall inclusively between both dates, and style 112 turns both sides into
            // yyyyMMdd strings so that only the day is compared. Convert.ToDateTime reads the
            // dates with the current culture.
            if (fFin == "")
            {
                where += " convert(varchar,v.FechaEmision,112)>='";
                where += Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where += " ((( convert(varchar,v.HoraEmision,112) between ";
                where += string.Format("'{0}' and ", Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                where += string.Format("'{0}' ))) ", Convert.ToDateTime(fFin).ToString("yyyyMMdd"));

                // Rewrites a start date "a/b/c" into "01/b/a". It throws if fInicio contains no
                // '/'.
                fInicio = "01/" + fInicio.Split('/')[1].ToString() + "/" + fInicio.Split('/')[0].ToString();
            }
            // Obtengo el script
            string rutaCompleta = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\DiarioDeVenta\" + "ObtenerDiarioVendedorLinea.sql";
            // The file must contain the literal placeholder @@Where. The filter and the ORDER BY
            // are placed there, so the placeholder has to sit where a WHERE clause may end the
            // query.
            string script = Tools.LeerArchivo(rutaCompleta);
            Script = script.Replace("@@Where", where + orderBy);
            // DBNull values read back from this table turn into an empty string through ToString.
            // That is why the IsNullOrEmpty checks below treat them as missing.
            dt = lServiciosBD.ObtenerDataTable(lSqlTran, Script);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    // Reset for each row so that a match on an earlier row does not let this row
                    // through.
                    tieneLinValidas = false;
                    Core.DiarioTotalPorDia valorResultado = new Core.DiarioTotalPorDia();
                    valorResultado.Id = Int64.Parse(item[0].ToString());
                    valorResultado.IdDetalle = Int64.Parse(item[25].ToString());

                    // Column 28 is optional. IdCliente keeps its default when the row has no
                    // client id.
                    if (!String.IsNullOrEmpty(item[28].ToString()))
                    {
                        valorResultado.IdCliente = int.Parse(item[28].ToString());
                    }

                    valorResultado.EmpresaClave = Int32.Parse(item[1].ToString());
                    valorResultado.EmpresaNombre = item[2].ToString();
                    valorResultado.SucursalClave = Int32.Parse(item[3].ToString());
                    valorResultado.SucursalNombre = item[4].ToString();
                    valorResultado.ComprobanteClave = Int32.Parse(item[5].ToString());
                    valorResultado.ComprobanteNombre = item[6].ToString();
                    valorResultado.Serie = item[7].ToString();
                    valorResultado.Folio = Int32.Parse(item[8].ToString());

                    // Rows without a client key get key 0 and an empty name before column 10 is
                    // read again just below.
                    if (!String.IsNullOrEmpty(item[9].ToString()))
                    {
                        valorResultado.ClienteClave = int.Parse(item[9].ToString());
                        valorResultado.ClienteNombre = item[10].ToString();
                    }
                    else
                    {
                        valorResultado.ClienteClave = 0;
                        valorResultado.ClienteNombre = "";
                    }

                    valorResultado.ClienteNombre = item[10].ToString();

                    // Fecha keeps only the date. The value is parsed, cut to its short date string
                    // and parsed again, which drops the time part.
                    if (string.IsNullOrEmpty(item[11].ToString()))
                        valorResultado.Fecha = null;
                    else
                        valorResultado.Fecha = DateTime.Parse(DateTime.Parse(item[11].ToString()).ToShortDateString());

                    valorResultado.HoraEmision = string.IsNullOrEmpty(item[12].ToString()) ? (DateTime?)null : DateTime.Parse(item[12].ToString());
                    valorResultado.FechaCancelacion = string.IsNullOrEmpty(item[13].ToString()) ? (DateTime?)null : DateTime.Parse(item[13].ToString());
                    valorResultado.HoraCancelacion = string.IsNullOrEmpty(item[14].ToString()) ? (DateTime?)null : DateTime.Parse(item[14].ToString());
                    valorResultado.Estado = bool.Parse(item[15].ToString());
                    valorResultado.DescuentoGlobalProrrateado = Decimal.Parse(item[31].ToString());

                    // An empty subtotal stays 0, and the discount adjustment below runs only on a
                    // real value.
                    if (string.IsNullOrEmpty(item[16].ToString()))
                    {
                        valorResultado.SubTotal = 0;
                    }
                    else
                    {
                        valorResultado.SubTotal = Decimal.Parse(item[16].ToString());
                        // With subTotalconDescueto, the prorated global discount moves the
                        // subtotal toward zero by its absolute size. For example, 100 with
                        // discount 10 gives 90. For -100, a discount of 10 is added and a discount
                        // of -10 is subtracted, and both give -90.
                        if (subTotalconDescueto)
                        {
                            if (valorResultado.SubTotal < 0)
                            {
                                if (valorResultado.DescuentoGlobalProrrateado < 0)
                                {
                                    valorResultado.SubTotal -= valorResultado.DescuentoGlobalProrrateado;
                                }
                                else
                                {
                                    valorResultado.SubTotal += valorResultado.DescuentoGlobalProrrateado;
                                }
                            }
                            else
                            {
                                valorResultado.SubTotal -= valorResultado.DescuentoGlobalProrrateado;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(item[17].ToString()))
                    {
                        valorResultado.IVA = 0;
                    }
                    else
                    {
                        valorResultado.IVA = Decimal.Parse(item[17].ToString());
                    }

                    // Total stays at its default when column 18 is empty.
                    if (!String.IsNullOrEmpty(item[18].ToString()))
                        valorResultado.Total = Decimal.Parse(item[18].ToString());

                    // With monedaNacional, rows whose column 35 is "E" have their subtotal, IVA
                    // and total multiplied by the factor in column 34. For example, a subtotal of
                    // 50 with factor 20 becomes 1000. This runs after the discount adjustment, so
                    // the discount is converted too.
                    if (monedaNacional)
                    {
                        if (item[35].ToString() == "E")
                        {
                            valorResultado.SubTotal = valorResultado.SubTotal * Decimal.Parse(item[34].ToString());
                            valorResultado.IVA = valorResultado.IVA * Decimal.Parse(item[34].ToString());
                            valorResultado.Total = valorResultado.Total * Decimal.Parse(item[34].ToString());
                        }
                    }
                    // The DataRow indexer yields DBNull rather than null for missing values, so
                    // the IsNullOrEmpty test is what skips an empty quantity.
                    if (item[36] != null)
                        if (!String.IsNullOrEmpty(item[36].ToString()))
                        {
                            valorResultado.Cantidad1 = Decimal.Parse(item[36].ToString());
                        }
                    // Seller key and name are set only when column 19 has a value, which leaves
                    // ClaveVendedor at 0 for sales without a seller.
                    if (!string.IsNullOrEmpty(item[19].ToString()))
                    {
                        valorResultado.ClaveVendedor = int.Parse(item[19].ToString());
                        valorResultado.NombreVendedor = item[20].ToString();
                    }

                    valorResultado.ArticuloClave = item[29].ToString();
                    valorResultado.ArticuloNombre = item[30].ToString();

                    #region "LineaMayor"

                    // Starts at the level id in column 26 and follows idPadreNivel upward until a
                    // level has no parent. It then returns the print line and name of that root
                    // level. If the starting id has no matching tblLineas row, the loop never runs
                    // and the final select returns nothing.
                    ScriptMayores = string.Format(@"declare @id int " +
                                                            " set @id = {0}" +
                                                " while (select idPadreNivel from tblniveles as n with(nolock)" +
                                                        "   inner join tblLineas as l with(nolock)" +
                                                        "       on n.id = l.idNivel" +
                                                        "   where n.id = @id) is not null" +
                                                " begin" +
                                                "   set @id = (select idPadreNivel from tblniveles as n with(nolock)" +
                                                              " inner join tblLineas as l with(nolock)" +
                                                              "   on n.id = l.idNivel" +
                                                              " where n.id = @id);" +
                                                " end" +

                                            @" select lineaImpresion,n.nombre from tblniveles as n with(nolock)
								inner join tblLineas as l with(nolock)
								on n.id = l.idNivel
								where n.id = @id"
                        , int.Parse(item[26].ToString()));

                    DataTable dtMayor = lServiciosBD.ObtenerDataTable(lSqlTran, ScriptMayores);
                    // When the lookup returns no rows, both fields keep their previous values. If
                    // it returns several rows, the last one wins.
                    if (dtMayor.Rows.Count > 0)
                    {
                        foreach (DataRow itemChile in dtMayor.Rows)
                        {
                            valorResultado.LineaImpresionMayor = itemChile[0].ToString();
                            valorResultado.LineaMayorNombre = itemChile[1].ToString();
                        }
                    }
                    #endregion
                    valorResultado.ClaveUsuarioElabora = Int32.Parse(item[21].ToString());
                    valorResultado.NombreUsuarioElabora = item[22].ToString();
                    valorResultado.LineaImpresion = item[23].ToString();
                    // The major line used for filtering and sorting is the first space-separated
                    // token of the row's print line. That token must parse as an integer whenever
                    // LineasMayores is given.
                    valorResultado.LineaImpresionMayor = valorResultado.LineaImpresion.Split(' ')[0].ToString();
                    // LineasMayores is a comma-separated list of single lines or "a-b" ranges. An
                    // empty list keeps every row.
                    if (!String.IsNullOrEmpty(LineasMayores))
                    {
                        for (int idx = 0; idx < LineasMayores.Split(',').Count(); idx++)
                        {
                            // For a range, a is tested first. Then each value strictly between a
                            // and b is tested, so "3-6" accepts 3, 4 and 5, but not 6. The break
                            // inside the while ends only that loop, but the flag already set still
                            // keeps the row.
                            if (LineasMayores.Split(',')[idx].ToString().Split('-').Count() > 1)
                            {
                                if (int.Parse(valorResultado.LineaImpresionMayor) == int.Parse(LineasMayores.Split(',')[idx].ToString().Split('-')[0].ToString()))
                                {
                                    tieneLinValidas = true;
                                    break;
                                }

                                int lineaM = int.Parse(LineasMayores.Split(',')[idx].ToString().Split('-')[0].ToString());
                                while (lineaM + 1 < int.Parse(LineasMayores.Split(',')[idx].ToString().Split('-')[1]))
                                {
                                    if (int.Parse(valorResultado.LineaImpresionMayor) == lineaM + 1)
                                    {
                                        tieneLinValidas = true;
                                        break;
                                    }
                                    lineaM++;
                                }
                            }
                            else
                            {
                                // For a single value an exact match sets the flag. The loop then
                                // goes on over the remaining entries, which cannot clear it.
                                if (int.Parse(valorResultado.LineaImpresionMayor) == int.Parse(LineasMayores.Split(',')[idx].ToString()))
                                {
                                    tieneLinValidas = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        tieneLinValidas = true;
                    }
                    // The discount is copied as it stands and is not converted by the
                    // monedaNacional factor.
                    valorResultado.Descuento = Decimal.Parse(item[24].ToString());

                    // Negated after the discount and currency steps, so the final values carry the
                    // sign. This means a positive-total ascending sort below puts these rows
                    // first.
                    if (Int32.Parse(item[37].ToString()) == 50 ) //Egreso
                    {
                        valorResultado.SubTotal = valorResultado.SubTotal * -1;
                        valorResultado.IVA = valorResultado.IVA * -1;
                        valorResultado.Total = valorResultado.Total * -1;
                    }

                    // Rows are dropped only here, after all parsing, so a parse error in any row
                    // still aborts the whole report.
                    if (tieneLinValidas)
                    {
                        ListaResultado.Add(valorResultado);
                    }
                }
            }

            // With parametros "8" the in-memory sort groups by seller key and major-line name.
            // Other values group by the major-line print token. The sort replaces the SQL order
            // except that LINQ's stable ordering keeps it among equal keys.
            if (parametros == "8")
            {

                // ordenEmpSuc "2" leaves out company and branch as leading keys. Any other value
                // sorts by company, then branch, first.
                if (ordenEmpSuc == "2")
                {
                    ListaResultado = ListaResultado.OrderBy(p => p.ClaveVendedor).ThenBy(p => p.LineaMayorNombre).ThenBy(p => p.ClienteClave).ToList();

                    // tercerOrd "1" inserts Total ascending and "2" Total descending before
                    // ClienteClave, re-sorting the list just built. Any other value keeps the base
                    // order.
                    if (tercerOrd == "1")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.ClaveVendedor).ThenBy(p => p.LineaMayorNombre).ThenBy(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }
                    else if (tercerOrd == "2")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.ClaveVendedor).ThenBy(p => p.LineaMayorNombre).ThenByDescending(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }

                }
                else
                {
                    ListaResultado = ListaResultado.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.LineaMayorNombre).ThenBy(p => p.ClienteClave).ToList();

                    if (tercerOrd == "1")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.LineaMayorNombre).ThenBy(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }
                    else if (tercerOrd == "2")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.ClaveVendedor).ThenBy(p => p.LineaMayorNombre).ThenByDescending(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }
                }
            }
            else
            {
                if (ordenEmpSuc == "2")
                {
                    // LineaImpresionMayor is a string, so this sort is ordinal-by-text under the
                    // default comparer, and "10" comes before "9".
                    ListaResultado = ListaResultado.OrderBy(p => p.LineaImpresionMayor).ThenBy(p => p.ClienteClave).ToList();
                    if (tercerOrd == "1")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.LineaImpresionMayor).ThenBy(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }
                    else if (tercerOrd == "2")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.LineaImpresionMayor).ThenByDescending(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }

                }
                else
                {
                    // Same key choices as the "2" branch, with company and branch prefixed.
                    ListaResultado = ListaResultado.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.LineaImpresionMayor).ThenBy(p => p.ClienteClave).ToList();
                    if (tercerOrd == "1")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.LineaImpresionMayor).ThenBy(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }
                    else if (tercerOrd == "2")
                    {
                        ListaResultado = ListaResultado.OrderBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.LineaImpresionMayor).ThenByDescending(p => p.Total).ThenBy(p => p.ClienteClave).ToList();
                    }
                }
            }
            // The list returned may be a fresh list produced by ToList rather than the one built
            // in the loop.
            return ListaResultado;
        }

    }
}
