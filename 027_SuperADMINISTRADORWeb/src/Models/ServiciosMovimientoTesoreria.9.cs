/*
 * Builds the data for a daily bank treasury report from a pipe-delimited parameter string. It runs
 * raw SQL through the ServiciosBaseDatos service taken from the Spring context, and every query
 * uses the same current transaction. The parameters become SQL filters: account-segment filters
 * cut out of n.lineaImpresion by the level mask, caller-supplied where text, and a date range
 * compared as yyyyMMdd text. Each detail row becomes an rptInformeDiariodeBancosEnt with a derived
 * description, converted amounts and opening balances. A separate per-account summary of opening
 * balance, income and expense is built for print lines starting with 1102, and everything is
 * stored in the HTTP session rather than returned.
 */
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using NHibernate;
using NHibernate.SqlCommand;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, Int32>, IServiciosMovimientoTesoreria
    {
        /// <summary>
        /// Fields of parametrosSL used here: 0 and 9 form the title, 1 and 2 are the start and end
        /// dates, 3 is copied to IsTotalesDetalles, 5 picks the ordering and opening-balance mode,
        /// 8 is extra where text, 10 to 14 are account segment values and 15 is the exchange-rate
        /// flag. With fewer than 16 pipe-separated fields, GetValue throws once the mask query has
        /// run.
        /// </summary>
        public  void ObtenerMovimientoTesoreriaBancos(string parametrosSL)
        {            
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The service is resolved by name; all SQL below goes through its ObtenerDataTable
            // with the transaction obtained next.
            IServiciosBaseDatos services = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            string[] parametros = parametrosSL.Split('|');
            bool usarTipoCambio = false;
            string mask = "", familia = "", strngCero = "";
            int anterior = 0, posterior = 0, numeroCeros = 0;
            
            // Every query in this method runs inside this one transaction, taken from the helper
            // for the current database.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty, queryLocal = string.Empty, cadenaExtraParametrosSubConsulta = string.Empty, cadenaExtraParametros = string.Empty;
            //Ejecuto las consultas
            StringBuilder sqlOrderBy = new StringBuilder();
            IList<DiarioTotalPorDia> diarioElec = new List<DiarioTotalPorDia>();

            DataTable dt, dt2;
            // Reads the level mask for tipo 7. If several rows come back the last one wins. With
            // none the mask stays empty, so splitMask holds one empty segment and any filter for
            // segment 1 or later throws on indexing.
            dt = services.ObtenerDataTable(trans, "select estructura from tblEstructurasNivel where tipo = 7 ");
            
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    mask = item[0].ToString();
                }
            }
            // Mask segments are separated by single spaces, the same layout as n.lineaImpresion.
            // Each segment length is therefore a SUBSTRING width, and the running sum of earlier
            // widths and spaces gives the 1-based start. For mask 9999 99 999 the segments start
            // at 1, 6 and 9.
            string[] splitMask = mask.Split(' ');

            // Field 15 must be True or False text; bool.Parse throws on anything else.
            usarTipoCambio = bool.Parse(parametros.GetValue(15).ToString());

            // Each non-empty field from 10 to 14 filters one segment of the print line. The value
            // is parsed as an integer, so non-numeric text throws, and is then formatted with the
            // string CadenaDeCeros returns for that width before being compared as text. The first
            // segment filter has no leading and; the later ones do, so they chain after it.
            if (!string.IsNullOrEmpty(parametros.GetValue(10).ToString()))
            {
                anterior = splitMask[0].Length;              
                strngCero = CadenaDeCeros(anterior);
                cadenaExtraParametros += " (SUBSTRING(n.lineaImpresion,1," + anterior + ")) = '" + int.Parse(parametros.GetValue(10).ToString()).ToString(strngCero) + "' ";
            }

            if (!string.IsNullOrEmpty(parametros.GetValue(11).ToString()))
            {
                // Segment 1 starts after the width of segment 0, one space, and one more for
                // 1-based indexing: with a 4-wide first segment it starts at 6.
                anterior = splitMask[0].Length + 2;
                posterior = splitMask[1].Length;
                strngCero = CadenaDeCeros(splitMask[1].Length);
                cadenaExtraParametros += " and (SUBSTRING(n.lineaImpresion," + anterior + "," + posterior + ")) = '" + int.Parse(parametros.GetValue(11).ToString()).ToString(strngCero) + "' ";
            }

            if (!string.IsNullOrEmpty(parametros.GetValue(12).ToString()))
            {
                // Segment 2 starts after segments 0 and 1 and both spaces: 4 + 1 + 2 + 2 = 9 for
                // mask 9999 99 999.
                anterior = splitMask[0].Length + 1 + splitMask[1].Length + 2;
                posterior = splitMask[2].Length;
                strngCero = CadenaDeCeros(splitMask[2].Length);
                cadenaExtraParametros += " and (SUBSTRING(n.lineaImpresion," + anterior + "," + posterior + ")) = '" + int.Parse(parametros.GetValue(12).ToString()).ToString(strngCero) + "' ";
            }

            if (!string.IsNullOrEmpty(parametros.GetValue(13).ToString()))
            {
                // Same pattern one segment further: each earlier segment adds its width plus one
                // space, and the final 2 covers the last space and the 1-based start.
                anterior = splitMask[0].Length + 1 + (splitMask[1].Length + 1) + splitMask[2].Length + 2;
                posterior = splitMask[3].Length;
                strngCero = CadenaDeCeros(splitMask[3].Length);
                cadenaExtraParametros += " and (SUBSTRING(n.lineaImpresion," + anterior + "," + posterior + ")) = '" + int.Parse(parametros.GetValue(13).ToString()).ToString(strngCero) + "' ";
            }

            if (!string.IsNullOrEmpty(parametros.GetValue(14).ToString()))
            {
                anterior = splitMask[0].Length + 1 + (splitMask[1].Length + 1) + (splitMask[2].Length + 1) + splitMask[3].Length + 2;
                // The mask needs at least five segments here, or splitMask[4] throws.
                posterior = splitMask[4].Length;
                strngCero = CadenaDeCeros(splitMask[4].Length);
                cadenaExtraParametros += " and (SUBSTRING(n.lineaImpresion," + anterior + "," + posterior + ")) = '" + int.Parse(parametros.GetValue(14).ToString()).ToString(strngCero) + "' ";
            }

            string otherFilters = parametros.GetValue(4).ToString();

            // Every occurrence of where in the caller text is replaced by and, so the text can
            // follow the fixed where clause of the main query.
            string whereExtraFilters = parametros.GetValue(8).ToString().Replace("where", " and ");

            string parametrosExtraPorCuenta = "";
            int tipoAgrupamiento = 1;
            // Field 3 must parse as an integer; the raw text is what reaches IsTotalesDetalles.
            tipoAgrupamiento = int.Parse(parametros.GetValue(3).ToString());
            var orden = "asc";

            int anioActual = System.DateTime.Now.Year;
            var Fecha_Inicio = parametros.GetValue(1).ToString();
            var Fecha_Fin = parametros.GetValue(2).ToString();

            // Report settings stored in the session next to the rows; the whole parameter string
            // is kept as both ExtraParams and Seleccion.
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            param.Titulo = parametros.GetValue(0).ToString() + " " + parametros.GetValue(9).ToString(); ;
            param.TipoReporte = "true";
            param.Entidad = "InformeDiariodeBancos";
            param.Hql = "";
            param.OcultarEncabezados = false;
            param.IsTotalesDetalles = parametros.GetValue(3).ToString();
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            param.ExtraParams = parametrosSL;
            param.Seleccion = parametrosSL;
            param.Rango = "";

            // Field 5 values 1 and 2 produce the same ordering by company, branch, print line,
            // date and cheque folio. Any other value leaves a bare order by, so field 5 must be 1
            // or 2 for the main query to be valid SQL.
            sqlOrderBy.Append(" order by ");
            if (parametros.GetValue(5).ToString().Trim() == "1")
            {
                sqlOrderBy.Append(string.Format("{0} {1},{2} {1},{3} {1},{4} {1},{5} {1}", "e.Clave", orden, "s.Clave", "n.lineaImpresion", "mt.fecha", "c.folio"));
            }

            if (parametros.GetValue(5).ToString().Trim() == "2")//Por fecha
            {
                sqlOrderBy.Append(string.Format("{0} {1},{2} {1},{3} {1},{4} {1},{5} {1}", "e.Clave", orden, "s.Clave", "n.lineaImpresion", "mt.fecha", "c.folio"));
            }


            // The caller text is closed with and so the date condition can follow directly; with
            // field 8 empty the string is just ' and '.
            whereExtraFilters += " and ";

            if (!string.IsNullOrEmpty(cadenaExtraParametros))
                whereExtraFilters += cadenaExtraParametros + " and ";

            // When any extra filter exists, a copy without the leading five characters and the
            // final space is kept for the per-account queries, which place it straight after their
            // where. Example: field 8 'where x=1' gives ' and  x=1 and ', and Substring(5, Length
            // - 6) yields ' x=1 and'.
            if (whereExtraFilters != " and ")
            {
                parametrosExtraPorCuenta = whereExtraFilters;
                parametrosExtraPorCuenta = parametrosExtraPorCuenta.Substring(5, parametrosExtraPorCuenta.Length - 6);
            }

            // Dates are compared as yyyyMMdd text from SQL style 112, which orders the same way as
            // the dates. Without an end date only the lower bound applies. Convert.ToDateTime
            // reads the fields with the current culture.
            if (Fecha_Fin == "")
            {
                whereExtraFilters += " convert(varchar,mt.fecha,112)>='";
                whereExtraFilters += Convert.ToDateTime(Fecha_Inicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                whereExtraFilters += " ((( convert(varchar,mt.fecha,112) between ";
                whereExtraFilters += string.Format("'{0}' and ", Convert.ToDateTime(Fecha_Inicio).ToString("yyyyMMdd"));
                whereExtraFilters += string.Format("'{0}' ))) ", Convert.ToDateTime(Fecha_Fin).ToString("yyyyMMdd"));
            }

            // Main detail query, limited to accounts whose idTipoCuenta is 2. The SaldoAnterior
            // subquery nets income minus expense for the same company, branch and print line
            // before a cutoff. In mode 1 the cutoff is the start date; otherwise it is the row's
            // own date, giving the balance before each day.
            query = string.Format(@"select mtd.id, e.clave,e.nombre, s.clave, s.nombre, n.clave,n.nombre,n.lineaImpresion,n.numeroNivel,m.clave,m.nombre,ciet.clave,ciet.nombre,  mtd.importeEgreso,mtd.importeIngreso,mtd.importePagar,  (select (sum(isnull(mtd2.importeIngreso,0))- sum(isnull(mtd2.importeEgreso,0)))  from tblMovimientosTesoreriaDetalle as mtd2  inner join tblMovimientosTesoreria as mt2 on mt2.id = mtd2.idMovimientoTesoreria  inner join tblEmpresas as e2  on e2.id = mt2.idEmpresa  inner join tblSucursales as s2 on s2.id = mt2.idSucursal  inner join tblNiveles as n2 on n2.id = mtd2.idct  where  e2.id = e.id and e2.clave = e.clave and s2.clave = s.clave and  n2.lineaImpresion = n.lineaImpresion and (convert(varchar,mt2.fecha,112) <{0}))  as SaldoAnterior,  mtd.referencia, mt.fecha, mtd.idCheque, c.folio, c.beneficiario, p.clave, p.nombre, clien.clave, clien.nombre, prov.clave, prov.nombre ,mt.fechaCancelacion, mtd.TipoCambio, tm.Clave,mtd.factura  from tblMovimientosTesoreriaDetalle as mtd  inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria  left join tblCheques as c on c.id = mtd.idCheque  left join tblChequerasTesoreria as cheqtes on cheqtes.id = c.idChequera  left join tblProveedores as p on p.id = c.idProveedor  left join tblClientes as clien on clien.id = mtd.idCliente  left join tblProveedores as prov on prov.id = mtd.idProveedor inner join tblCuentasTesoreriaNivel as ctn on ctn.idNivel = mtd.idct    inner join tblNiveles as n on n.id = mtd.idct  inner join tblEmpresas as e on e.id = mt.idEmpresa  inner join tblSucursales as s on s.id = mt.idSucursal  inner join tblMonedas as m on m.id = ctn.idMoneda  left join tblTiposMonedas as tm on tm.id = m.tipoMoneda  inner join tblUsuarios as u on u.id = mtd.idUsuario  inner join tblConceptosIngresoEgresoTesoreria as ciet on ciet.id = mtd.idConceptoIngresoEgreso where ctn.idTipoCuenta = 2 ", (parametros.GetValue(5).ToString().Trim() == "1" ? " '" + Convert.ToDateTime(Fecha_Inicio).ToString("yyyyMMdd") + "'" : "convert(varchar, mt.fecha, 112)"));
            query += whereExtraFilters + sqlOrderBy;



            dt = services.ObtenerDataTable(trans, query);


            // The column order of the main query fixes the indexes read below: 16 is
            // SaldoAnterior, 19 the cheque id, 28 the cancellation date, 29 and 30 the rate and
            // currency type, 31 the invoice.
            var diario = new List<rptInformeDiariodeBancosEnt>();
            if (dt.Rows.Count > 0)
            {
                int contador = 0;
                // Previous-row markers; their starting values make the first row count as a change
                // of print line and of date.
                string lineaAnterior = "Empeso", fechaAnterior = "";
                foreach (DataRow item in dt.Rows)
                {
                    rptInformeDiariodeBancosEnt informeDiario = new rptInformeDiariodeBancosEnt();
                    // Keys go through int.Parse, so a null company, branch, account, level,
                    // currency or concept key throws.
                    informeDiario.Id = long.Parse(item[0].ToString());
                    informeDiario.EmpresaClave = int.Parse(item[1].ToString());
                    informeDiario.EmpresaNombre = item[2].ToString();
                    informeDiario.SucursalClave = int.Parse(item[3].ToString());
                    informeDiario.SucursalNombre = item[4].ToString();
                    informeDiario.CuentaTesoreriaClave = int.Parse(item[5].ToString());
                    informeDiario.CuentaTesoreriaNombre = item[6].ToString();
                    informeDiario.LineaImpresion = item[7].ToString();
                    informeDiario.NumeroNivel = int.Parse(item[8].ToString());
                    informeDiario.MonedaClave = int.Parse(item[9].ToString());
                    informeDiario.MonedaNombre = item[10].ToString();
                    informeDiario.ConceptoIEClave = int.Parse(item[11].ToString());
                    // Description by priority. With a cheque, it is 'Ch. ' plus the folio,
                    // followed by the beneficiary or, if there is none, the cheque supplier's
                    // name. Otherwise it is the client key and name, then the movement supplier's
                    // key and name, and finally the concept name.
                    informeDiario.ConceptoIENombre = (string.IsNullOrEmpty(item[19].ToString()) ? (string.IsNullOrEmpty(item[25].ToString())
                                                                                                    ? (string.IsNullOrEmpty(item[27].ToString())
                                                                                                        ? item[12].ToString()
                                                                                                        : item[26].ToString() + " " + item[27].ToString())
                                                                                                    : item[24].ToString() + " " + item[25].ToString())
                                                                                                 : ("Ch. " + item[20].ToString() + " " + (string.IsNullOrEmpty(item[21].ToString())
                                                                                                                                            ? (string.IsNullOrEmpty(item[23].ToString())
                                                                                                                                                ? ""
                                                                                                                                                : item[23].ToString())
                                                                                                                                            : item[21].ToString())));
                    if (!string.IsNullOrEmpty(item[29].ToString()))
                        informeDiario.TipoCambio = decimal.Parse(item[29].ToString());
                    if (!string.IsNullOrEmpty(item[30].ToString()))
                        informeDiario.MonedaTipo = item[30].ToString();

                    // With the rate flag set and currency type E, amounts are multiplied by the
                    // row's rate, with 0 treated as 1: rate 18.5 and expense 100 give 1850. Empty
                    // amount columns leave the property untouched.
                    if (!string.IsNullOrEmpty(item[13].ToString()))
                        if (usarTipoCambio && informeDiario.MonedaTipo == "E")
                        {
                            informeDiario.ImporteEgreso = (informeDiario.TipoCambio != 0 ? informeDiario.TipoCambio : 1) * decimal.Parse(item[13].ToString());
                        }
                        else
                        {
                            informeDiario.ImporteEgreso = decimal.Parse(item[13].ToString());
                        }

                    if (!string.IsNullOrEmpty(item[14].ToString()))
                        if (usarTipoCambio && informeDiario.MonedaTipo == "E")
                        {
                            informeDiario.ImporteIngreso = (informeDiario.TipoCambio != 0 ? informeDiario.TipoCambio : 1) * decimal.Parse(item[14].ToString());
                        }
                        else
                        {
                            informeDiario.ImporteIngreso = decimal.Parse(item[14].ToString());
                        }

                    // Column 15 is parsed without an empty check, so it must not be null.
                    if (usarTipoCambio && informeDiario.MonedaTipo == "E")
                    {
                        informeDiario.ImportePagar = (informeDiario.TipoCambio != 0 ? informeDiario.TipoCambio : 1) * decimal.Parse(item[15].ToString());
                    }
                    else
                    {
                        informeDiario.ImportePagar = decimal.Parse(item[15].ToString());
                    }

                    // The first space-separated segment is the major account; the rest are joined
                    // back with single spaces and trimmed below. For example, 1102 01 001 gives
                    // 1102 and 01 001.
                    informeDiario.LineaMayor = informeDiario.LineaImpresion.Split(' ')[0];

                    for (int i = 1; i < informeDiario.LineaImpresion.Split(' ').Count(); i++)
                    {
                        informeDiario.SubLineas = informeDiario.SubLineas + informeDiario.LineaImpresion.Split(' ')[i] + " ";
                    }

                    // The major account name is looked up for the first row and whenever the major
                    // account differs from the previous row's. Other rows leave LineaMayorNombre
                    // unset.
                    if (diario.Count() == 0)
                    {
                        // Single quotes are doubled so the key stays inside the SQL literal; if
                        // several names match, the last one wins.
                        dt2 = services.ObtenerDataTable(trans, "select nombre from tblCuentasTesoreriaNivel as ctn inner join tblNiveles as n on n.id =  ctn.idNivel where clave ='" + informeDiario.LineaMayor.Replace("'", "''") + "'");
                        foreach (DataRow item2 in dt2.Rows)
                        {
                            informeDiario.LineaMayorNombre = item2[0].ToString();
                        }
                    }

                    if (diario.Count() >= 1)
                    {
                        // contador always equals diario.Count here, so contador - 1 is the
                        // previous row.
                        if (diario[contador - 1].LineaMayor != informeDiario.LineaMayor)
                        {
                            dt2 = services.ObtenerDataTable(trans, "select nombre from tblCuentasTesoreriaNivel as ctn inner join tblNiveles as n on n.id =  ctn.idNivel where clave ='" + informeDiario.LineaMayor.Replace("'", "''") + "'");
                            foreach (DataRow item2 in dt2.Rows)
                            {
                                informeDiario.LineaMayorNombre = item2[0].ToString();
                            }
                        }
                    }

                    informeDiario.SubLineas = informeDiario.SubLineas.TrimEnd();
                    informeDiario.FechaEmision = DateTime.Parse(item[18].ToString());

                    // Opening balances are set only on certain rows. Mode 1 sets both balances on
                    // the first row of each print line. Otherwise SaldoAnterior is set on the
                    // first row of each date and SaldoAnteriorCuenta on the first row of each
                    // print line, in both cases only when that row has non-zero income or expense.
                    if (parametros.GetValue(5).ToString().Trim() == "1")
                    {
                        if (lineaAnterior != informeDiario.LineaImpresion)
                            if (!string.IsNullOrEmpty(item[16].ToString()))
                            {
                                informeDiario.SaldoAnterior = decimal.Parse(item[16].ToString());
                                informeDiario.SaldoAnteriorCuenta = decimal.Parse(item[16].ToString());
                            }
                    }
                    else
                    {
                        // Dates are compared through their default ToString text, which includes
                        // the time. Rows on the same day with different times therefore count as
                        // different dates.
                        if (fechaAnterior != informeDiario.FechaEmision.ToString())
                            if (!string.IsNullOrEmpty(item[16].ToString()))
                            {
                                if (informeDiario.ImporteEgreso != 0 || informeDiario.ImporteIngreso != 0)
                                    informeDiario.SaldoAnterior = decimal.Parse(item[16].ToString());
                            }

                        if (lineaAnterior != informeDiario.LineaImpresion)
                            if (!string.IsNullOrEmpty(item[16].ToString()))
                            {
                                if (informeDiario.ImporteEgreso != 0 || informeDiario.ImporteIngreso != 0)
                                    informeDiario.SaldoAnteriorCuenta = decimal.Parse(item[16].ToString());
                            }
                    }

                    informeDiario.Referencias = item[17].ToString();

                    // Concepts 120 and 101 get the invoice appended after FP:; reference abc with
                    // invoice 55 gives 'abc FP:55 '.
                    if (informeDiario.ConceptoIEClave == 120)
                    {
                        informeDiario.Referencias = informeDiario.Referencias + (string.IsNullOrEmpty(item[31].ToString()) ? "" : " FP:" + item[31].ToString() + " ");
                    }

                    if (informeDiario.ConceptoIEClave == 101)
                    {
                        informeDiario.Referencias = informeDiario.Referencias + (string.IsNullOrEmpty(item[31].ToString()) ? "" : " FP:" + item[31].ToString() + " ");
                    }

                    if (!string.IsNullOrEmpty(item[28].ToString()))
                        informeDiario.FechaCancelacion = DateTime.Parse(item[28].ToString());

                    // The description prefers the reference over the derived concept text.
                    // SaldoActual uses only this row's opening balance, income and expense;
                    // nothing carries over from earlier rows.
                    informeDiario.Descripcion = string.IsNullOrEmpty(informeDiario.Referencias) ? informeDiario.ConceptoIENombre : informeDiario.Referencias;
                    informeDiario.SaldoActual = informeDiario.SaldoAnterior + informeDiario.ImporteIngreso - informeDiario.ImporteEgreso;
                    diario.Add(informeDiario);

                    // The markers are updated after the row is added, so the next row compares
                    // against this one.
                    lineaAnterior = item[7].ToString();
                    fechaAnterior = informeDiario.FechaEmision.ToString();
                    contador++;
                }
            }

            // Summary accounts are every distinct print line starting with 1102 that has
            // movements, per company and currency, with no date or caller filter. Only the print
            // line and company id are kept, in two lists read by the same index.
            queryLocal = string.Format(@"select distinct(n.lineaImpresion), e.id, m.clave from tblMovimientosTesoreriaDetalle as mtd inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria inner join tblNiveles as n on n.id  = mtd.idct inner join tblCuentasTesoreriaNivel as ctn on ctn.idNivel = n.id inner join  tblEmpresas as e on e.id = mt.idEmpresa inner join tblSucursales as s on s.id = mt.idSucursal left join tblmonedas as m on m.id = ctn.idMoneda where SUBSTRING(n.lineaImpresion,1,4)='1102' order by e.id asc, m.clave asc, n.lineaImpresion asc");

            dt = services.ObtenerDataTable(trans, queryLocal);
            var lineaImpresionCuentas = new List<string>();
            var idEmpresaCuentas = new List<string>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    lineaImpresionCuentas.Add(item[0].ToString());
                    idEmpresaCuentas.Add(item[1].ToString());
                }
            }

            var listaAcumulado = new List<AcumuladoBancos>();

            // For each account, one query fetches descriptive data, one the net balance before the
            // start date, and one the income and expense within the range. The last two insert
            // parametrosExtraPorCuenta right after their where.
            for (int i = 0; i < lineaImpresionCuentas.Count(); i++)
            {
                AcumuladoBancos SaldoAcumulado = new AcumuladoBancos();

                // Takes the detail with the highest mtd.Id for this print line and company to fill
                // in names and keys. If no row has idTipoCuenta 2, those fields keep their
                // defaults.
                queryLocal = string.Format(@" select top 1 e.clave,e.nombre,s.clave,s.nombre, ctn.id, n.lineaImpresion,n.nombre,m.Clave,m.Nombre from tblMovimientosTesoreriaDetalle as mtd  inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria inner join tblNiveles as n on n.id  = mtd.idct  inner join tblCuentasTesoreriaNivel as ctn on ctn.idNivel = n.id  inner join  tblEmpresas as e on e.id = mt.idEmpresa  inner join tblSucursales as s on s.id = mt.idSucursal  left join tblmonedas as m on m.id = ctn.idMoneda  where ctn.idTipoCuenta = 2 and n.lineaImpresion ='" + lineaImpresionCuentas[i].Replace("'", "''") + "' and e.id = " + idEmpresaCuentas[i] + " order by n.lineaImpresion, mtd.Id desc");

                dt2 = services.ObtenerDataTable(trans, queryLocal);

                if (dt2.Rows.Count > 0)
                {
                    foreach (DataRow item in dt2.Rows)
                    {
                        SaldoAcumulado.EmpresaClave = int.Parse(item[0].ToString());
                        SaldoAcumulado.EmpresaNombre = item[1].ToString();
                        SaldoAcumulado.SucursalClave = int.Parse(item[2].ToString());
                        SaldoAcumulado.SucursalNombre = item[3].ToString();
                        SaldoAcumulado.LineaImpresion = item[5].ToString();
                        SaldoAcumulado.LineaImpresionNombre = item[6].ToString();
                        SaldoAcumulado.MonedaClave = int.Parse(item[7].ToString());
                        SaldoAcumulado.MonedaNombre = item[8].ToString();
                    }
                }


                // The sum is null when no row matches; ToString turns that into an empty string,
                // hence the fallback to 0.
                queryLocal = string.Format(@" select sum(isnull(mtd.importeIngreso,0))- sum(isnull(mtd.importeEgreso,0)) from tblMovimientosTesoreriaDetalle as mtd  inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria  inner join tblNiveles as n on n.id  = mtd.idct   inner join tblCuentasTesoreriaNivel as ctn on ctn.idNivel = n.id  inner join tblConceptosIngresoEgresoTesoreria as ciet on ciet.id = mtd.idConceptoIngresoEgreso  inner join  tblEmpresas as e on e.id = mt.idEmpresa  inner join tblSucursales as s on s.id = mt.idSucursal  left join tblProveedores as p on p.id  = mtd.idProveedor  left join tblClientes as c on c.id  = mtd.idCliente  where {0} n.lineaImpresion ='" + lineaImpresionCuentas[i].Replace("'", "''") + "' and e.id = " + idEmpresaCuentas[i] + " and convert(varchar,mt.fecha,112)< '" + Convert.ToDateTime(Fecha_Inicio).ToString("yyyyMMdd") + "'", parametrosExtraPorCuenta);

                dt2 = services.ObtenerDataTable(trans, queryLocal);

                if (dt2.Rows.Count > 0)
                {
                    foreach (DataRow item in dt2.Rows)
                    {
                        if (!string.IsNullOrEmpty(item[0].ToString()))
                        {
                            SaldoAcumulado.SaldoAnterior = decimal.Parse(item[0].ToString());
                        }
                        else
                        {
                            SaldoAcumulado.SaldoAnterior = 0;
                        }
                    }
                }


                // The range includes both ends. Fecha_Fin is converted here without a check, so
                // this loop needs a non-empty end date whenever any account qualifies.
                queryLocal = string.Format(@" select sum(isnull(mtd.importeIngreso,0)), sum(isnull(mtd.importeEgreso,0)) from tblMovimientosTesoreriaDetalle as mtd  inner join tblMovimientosTesoreria as mt on mt.id = mtd.idMovimientoTesoreria  inner join tblNiveles as n on n.id  = mtd.idct   inner join tblCuentasTesoreriaNivel as ctn on ctn.idNivel = n.id  inner join tblConceptosIngresoEgresoTesoreria as ciet on ciet.id = mtd.idConceptoIngresoEgreso  inner join tblEmpresas as e on e.id = mt.idEmpresa  inner join tblSucursales as s on s.id = mt.idSucursal  left join tblProveedores as p on p.id  = mtd.idProveedor  left join tblClientes as c on c.id  = mtd.idCliente  where {0} n.lineaImpresion ='" + lineaImpresionCuentas[i].Replace("'", "''") + "' and e.id = " + idEmpresaCuentas[i] + " and ( convert(varchar,mt.fecha,112) between '" + Convert.ToDateTime(Fecha_Inicio).ToString("yyyyMMdd") + "' and '" + Convert.ToDateTime(Fecha_Fin).ToString("yyyyMMdd") + "') ", parametrosExtraPorCuenta);

                dt2 = services.ObtenerDataTable(trans, queryLocal);

                if (dt2.Rows.Count > 0)
                {
                    foreach (DataRow item in dt2.Rows)
                    {
                        if (!string.IsNullOrEmpty(item[0].ToString()))
                        {
                            SaldoAcumulado.Ingresos = decimal.Parse(item[0].ToString());
                        }
                        else
                        {
                            SaldoAcumulado.Ingresos = 0;
                        }

                        if (!string.IsNullOrEmpty(item[1].ToString()))
                        {
                            SaldoAcumulado.Egresos = decimal.Parse(item[1].ToString());
                        }
                        else
                        {
                            SaldoAcumulado.Egresos = 0;
                        }
                    }
                }

                // Only accounts with a non-zero ending balance are kept: opening 1000, income 500
                // and expense 1500 give 0, and that account is dropped.
                SaldoAcumulado.SaldoActual = SaldoAcumulado.SaldoAnterior + SaldoAcumulado.Ingresos - SaldoAcumulado.Egresos;                

                if (SaldoAcumulado.SaldoActual != 0)
                    listaAcumulado.Add(SaldoAcumulado);
            }


            // The summary list rides on the first report row; with no detail rows, an empty row is
            // added only to carry it.
            if (diario.Count() > 0)
            {
                diario[0].ListaAcumuladoBancos = listaAcumulado;
            }
            else
            {
                var add = new rptInformeDiariodeBancosEnt();
                diario.Add(add);
                diario[0].ListaAcumuladoBancos = listaAcumulado;
            }



            // The sort runs after the summary is attached, so the row holding ListaAcumuladoBancos
            // ends wherever the sort puts it. LineaMayor and SubLineas sort as text.
            diario = diario.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ThenBy(P => P.LineaMayor).ThenBy(P => P.SubLineas).ThenBy(P => P.FechaEmision).ToList();




            // The method returns nothing; its output is these two session entries, so it needs a
            // current HTTP context with a session.
            HttpContext.Current.Session["ImpresionListObject"] = diario;
            HttpContext.Current.Session["ImpresionParametros"] = param;

        }
    }
}
