/*
 * Builds supplier accounts-payable payment reports and records the application of supplier
 * advances to invoices for this partial service class. ObtenerIngresosPeriodo turns a period and
 * accumulation mode into one HQL query over payment movements, then walks a list of product lines
 * and queries payment rows per leaf line to build CompraNeta rows. The other methods either
 * delegate to _DAO, sum cargo or abono detail amounts per supplier invoice, or run raw SQL through
 * IServiciosBaseDatos. Collaborating services are looked up by name in the Spring context on each
 * call. The session object sm supplies the database name, user and company data, and that database
 * name selects the current SqlTransaction that the raw SQL runs on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        /// <summary>
        /// Returns payment rows grouped under level-1 lines, with each row carrying a period amount
        /// and an accumulated-window amount. fechaInicio and fechaFin arrive as dd/MM/yyyy text,
        /// and an empty fechaFin means a single-day period. The where text is appended right after
        /// the fixed select and may already contain a where clause. tipoAcumulado picks the
        /// accumulation window: 1 is the week containing the end date, 2 is its month and 3 is its
        /// year. Any other value leaves consulta empty.
        /// </summary>
        public IList<CompraNeta> ObtenerIngresosPeriodo(
            IList<Linea> lineas, string fechaInicio, string fechaFin, string where, int tipoAcumulado)
        {
            // Rows are appended in line order and then in query order. An append is skipped when
            // the row matches the last one added.
            IList<CompraNeta> Compraneta = new List<CompraNeta>();
            string consulta = string.Empty;
            string numeroPoliza = string.Empty;
            string detalle = string.Empty;
            string concepto = string.Empty;
            string agrupador = string.Empty;
            // FechaAcum and FechaFinAcum bound the accumulation window set by tipoAcumulado, and
            // the per-row code compares each movement date against them.
            DateTime FechaAcum = DateTime.Today;
            DateTime FechaRegistro;
            DateTime FechaFinAcum = DateTime.Today;
            DateTime fechaInicial, fechaFinal;
            bool bandera = true;
            bool bandera1 = true;
            decimal importeref = 0;
            decimal importecompra = 0;
            decimal importepagar = 0;
            decimal comision = 0;
            decimal importecompraperiodo = 0;
            decimal impdisneto = 0;
            decimal impcompra = 0;
            decimal importeperiodo = 0;
            int idmovacxp = 0;
            int idmovanterior = 0;
            int idcompraanterior = 0;
            int docuNumero = 0;
            int agrupa = 0;
            int agregado = 0;
            // Starts at -1 so the first level-1 line gets group index 0.
            int compraanterior = -1;
            
            // IServiciosCompra is used per row to load the full purchase total by id.
            IApplicationContext ctxCompras = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCompra serviciosCompras = (IServiciosCompra)ctxCompras.GetObject("ServiciosCompra");
            
            // Reorders dd/MM/yyyy into yyyyMMdd by fixed positions, so day 05, month 11 and year
            // 2019 give "20191105". This matches the convert(varchar, ..., 112) form used in the
            // query, which makes the string comparisons order by date. Input with another layout
            // fails at Substring or int.Parse.
            fechaInicio = string.Format("{0}{1}{2}",fechaInicio.Substring(6,4),fechaInicio.Substring(3,2),fechaInicio.Substring(0,2));
            // Must run before the DateTime parsing below, because fechaFin is always parsed as
            // eight yyyyMMdd digits.
            if (fechaFin == "")
            {
                fechaFin = fechaInicio;
            }
            else 
            {
                fechaFin = string.Format("{0}{1}{2}", fechaFin.Substring(6, 4), fechaFin.Substring(3, 2), fechaFin.Substring(0, 2));
            }

            where = "select docucompradetalle.Articulo.Id, docucompradetalle.Subtotal, docucompradetalle.Articulo.Linea.Id, docucompra.Id, docucompra.Total, docucompradetalle.Articulo.Linea.Id, md.DocuNumero, md.MovimientoCXP.Fecha, md.Proveedor.Nombre, md.MovimientoCXP.TipoPoliza.Clave, md.MovimientoCXP.Clave, docucompradetalle.Id, md.Proveedor.Clave, md.ImporteAbono, docucompradetalle.Total from MovimientoCXPEgreso as movcxp inner join movcxp.MovimientosCXPDetalles md inner join md.Compra docucompra inner join docucompra.Detalle docucompradetalle " + where;
            // Re-parses the normalized yyyyMMdd strings into dates for the per-row range checks.
            fechaInicial = new DateTime(int.Parse(fechaInicio.Substring(0,4)),int.Parse(fechaInicio.Substring(4,2)),int.Parse(fechaInicio.Substring(6,2)));
            fechaFinal = new DateTime(int.Parse(fechaFin.Substring(0,4)),int.Parse(fechaFin.Substring(4,2)),int.Parse(fechaFin.Substring(6,2)));
            // Each case appends the company filter from PermisoEmpresa.ScriptPermiso and a
            // yyyyMMdd date range. It uses " where" when the caller text has no "where" and " and"
            // otherwise.
            switch (tipoAcumulado)
            {
                case 1:
                    // DayOfWeek counts Sunday as 0, so an end date on a Thursday gives 4.
                    agregado = (int)new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2))).DayOfWeek;
                    // Steps back agregado - 1 days, so Thursday moves back 3 days to that week's
                    // Monday, which becomes the accumulation start.
                    FechaAcum = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2))).AddDays((agregado - 1)*-1);
                    FechaFinAcum = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));
                    // The query range for the weekly mode is the requested period itself. The week
                    // window is applied only later, per row.
                    if (where.IndexOf("where") == -1)
                    {
                        consulta = where + string.Format(" where (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                    }
                    else
                    {
                        consulta = where + string.Format(" and (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                    }
                    break;
                case 2:  
                    // Monthly window runs from day 1 of the end date's month through the end date.
                    FechaAcum = new DateTime(int.Parse(fechaFin.Substring(0,4)),int.Parse(fechaFin.Substring(4,2)),1);
                    FechaFinAcum = new DateTime(int.Parse(fechaFin.Substring(0,4)), int.Parse(fechaFin.Substring(4,2)), int.Parse(fechaFin.Substring(6,2))); 
                    if (where.IndexOf("where") == -1)
                    {
                        // Only Month is compared. When the start date's month number equals the
                        // end month, the query widens back to day 1 so the whole month-to-date is
                        // fetched. Otherwise the requested period is used as is.
                        if (fechaInicial.Month == FechaAcum.Month)
                        {
                            consulta = where + string.Format(" where (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", FechaAcum.ToString("yyyyMMdd"), fechaFin);
                        }
                        else
                        {
                            consulta = where + string.Format(" where (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                        }
                    }
                    else
                    {
                        if (fechaInicial.Month == FechaAcum.Month)
                        {
                            consulta = where + string.Format(" and (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", FechaAcum.ToString("yyyyMMdd"), fechaFin);
                        }
                        else
                        {
                            consulta = where + string.Format(" and (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", fechaInicio, fechaFin);
                        }
                    }  
                    break;
                case 3:
                    // Yearly window starts on January 1 of the end date's year.
                    FechaAcum = new DateTime(int.Parse(fechaFin.Substring(0, 4)), 1, 1);
                    // The window end is the last day of the end month. DaysInMonth gives 29 for
                    // February in a leap year.
                    FechaFinAcum = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), DateTime.DaysInMonth(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2))));
                    if (where.IndexOf("where") == -1)
                    {
                        // The query always starts at January 1 of the end year, whatever
                        // fechaInicio is, so rows before the period are fetched for the
                        // year-to-date figures.
                        consulta = where + string.Format(" where (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", FechaAcum.ToString("yyyyMMdd"), fechaFin);
                    }
                    else
                    {
                        consulta = where + string.Format(" and (docucompra.Empresa.Id" + PermisoEmpresa.ScriptPermiso + " convert(varchar,movcxp.Fecha,112) >= '{0}' and convert(varchar,movcxp.Fecha,112) <= '{1}'", FechaAcum.ToString("yyyyMMdd"), fechaFin);
                    }
                    break;
            }
            // Lines are expected in display order. A level-1 line opens a group, and the following
            // lines attach to it through compraanterior and agrupador.
            foreach (var linea in lineas)
            {
                // Wraps the loop variable in an anonymous object, and all reads below go through
                // ado.linea.
                var ado = new
                {
                    linea
                };
                var obj = new CompraNeta();
                // Level-1 lines produce no row of their own. They only advance the group index and
                // set the group name for later lines.
                if (ado.linea.NumeroNivel.Equals(1))
                {
                    compraanterior += 1;
                    agrupador = ado.linea.Nombre;
                }
                else
                {
                    // Counts lines whose parent name starts with this line's parent name. Lines
                    // without a parent are filtered out first, and a null Padre on this line would
                    // throw.
                    var count = lineas.Where(lin => lin.Padre != null).ToList().Where(lin => lin.Padre.Nombre.StartsWith(ado.linea.Padre.Nombre)).ToList().Count();
                    obj.Agrupador = compraanterior;
                    obj.NombreAgrupador = agrupador;
                    // Display name is Tools.PadLeft of twice the level number followed by the line
                    // name.
                    obj.NombreLinea = Tools.PadLeft(ado.linea.NumeroNivel * 2,' ') + ado.linea.Nombre;
                    // When the count is zero, payment rows are queried for this line. When it is
                    // not zero, the single empty obj is added only if its date does not print as
                    // the default date.
                    if (count.Equals(0))
                    {
                        idmovanterior = 0;
                        idcompraanterior = 0;
                        impdisneto = 0;
                        //Hace La consulta de cheques a proveedores
                        ArrayList detalles = (ArrayList)_DAO.FindObjectsByQuery(consulta + " and md.CargoAbono = 'A' and docucompradetalle.Articulo.Linea.Id = " + ado.linea.Id + " order by docucompradetalle.Compra.Id asc, movcxp.Fecha asc ", 1);
                        comision = 0;
                        // Each result row is an object[] laid out as in the select projection, and
                        // each row builds a fresh CompraNeta.
                        for (int i = 0; i < detalles.Count; i++)
                        {
                            importeperiodo = 0;
                            obj = new CompraNeta();
                            obj.Agrupador = compraanterior;
                            obj.NombreAgrupador = agrupador;
                            obj.NombreLinea = Tools.PadLeft(ado.linea.NumeroNivel * 2, ' ') + ado.linea.Nombre;
                            bandera1 = true;
                            // agregado and agrupa are reused here as scratch holders for the line
                            // id and article id.
                            agrupa = int.Parse(((object[])detalles[i])[0].ToString());
                            impcompra = decimal.Parse(((object[])detalles[i])[1].ToString());
                            agregado = int.Parse(((object[])detalles[i])[2].ToString());
                            idmovacxp = int.Parse(((object[])detalles[i])[3].ToString());
                            // importecompra comes from the loaded purchase's Total, not from
                            // projection position 4. This costs one lookup per row.
                            importecompra = serviciosCompras.FindById(int.Parse(((object[])detalles[i])[3].ToString())).Total;
                            // Null-guards for the nullable projection columns. Missing numbers
                            // become 0.
                            if (((object[])detalles[i])[5] == null)
                            {
                                idcompraanterior = 0;
                            }
                            else
                            {
                                idcompraanterior = int.Parse(((object[])detalles[i])[5].ToString());
                            }
                            if (((object[])detalles[i])[6] == null)
                            {
                                docuNumero = 0;
                            }
                            else
                            {
                                docuNumero = int.Parse(((object[])detalles[i])[6].ToString());
                            }
                            FechaRegistro = DateTime.Parse(((object[])detalles[i])[7].ToString());
                            // Policy number is the type key followed by the movement key padded to
                            // six digits, so key "E" with 42 gives "E000042".
                            numeroPoliza = ((object[])detalles[i])[9].ToString() + int.Parse(((object[])detalles[i])[10].ToString()).ToString("000000");
                            if (((object[])detalles[i])[8] != null)
                            {
                                detalle = ((object[])detalles[i])[8].ToString();
                            }
                            if (((object[])detalles[i])[12] != null)
                            {
                                // Supplier key is padded to seven digits, so 123 gives "0000123".
                                // It then leads the concept text.
                                concepto = int.Parse(((object[])detalles[i])[12].ToString()).ToString("0000000");
                            }
                            if (((object[])detalles[i])[13] == null)
                            {
                                importepagar = 0;
                            }
                            else
                            {
                                importepagar = decimal.Parse(((object[])detalles[i])[13].ToString());
                            }
                            if (((object[])detalles[i])[14] == null)
                            {
                                importeref = 0;
                            }
                            else
                            {
                                importeref = decimal.Parse(((object[])detalles[i])[14].ToString());
                            }
                            if (((object[])detalles[i])[1] == null)
                            {
                                impcompra = 0;
                            }
                            else
                            {
                                impcompra = decimal.Parse(((object[])detalles[i])[1].ToString());
                            }
                            // A new purchase id restarts the running impdisneto sum.
                            if (idmovanterior != idmovacxp)
                            {
                                impdisneto = 0;
                            }
                            // bandera true sends the row to the period branch. bandera false sends
                            // it to the proportional branch.
                            switch (tipoAcumulado)
                            {
                                // In weekly mode, a row inside the period counts as period only if
                                // it falls outside the week window or the period starts exactly on
                                // that week's Monday.
                                case 1:
                                    fechaInicial = new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2)));
                                    fechaFinal = new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2)));
                                    // The period bounds are rebuilt here from fechaInicio and
                                    // fechaFin.
                                    if (FechaRegistro >= fechaInicial && FechaRegistro <= fechaFinal)
                                    {
                                        if (FechaRegistro >= FechaAcum && FechaRegistro <= FechaFinAcum)
                                        {
                                            if (fechaInicial == FechaAcum)
                                            {
                                                bandera = true;
                                            }
                                            else
                                            {
                                                bandera = false;
                                            }
                                        }
                                        else
                                        {
                                            bandera = true;
                                        }
                                    }
                                    else
                                    {
                                        bandera = false;
                                    }
                                    break;
                                // Monthly and yearly modes mark a row as period purely by whether
                                // its date lies inside the requested period.
                                case 2:
                                    if (FechaRegistro >= fechaInicial && FechaRegistro <= fechaFinal)
                                    {
                                        bandera = true;
                                    }
                                    else
                                    {
                                        bandera = false;
                                    }
                                    break;
                                case 3:
                                    if (FechaRegistro >= new DateTime(int.Parse(fechaInicio.Substring(0, 4)), int.Parse(fechaInicio.Substring(4, 2)), int.Parse(fechaInicio.Substring(6, 2))) && FechaRegistro <= new DateTime(int.Parse(fechaFin.Substring(0, 4)), int.Parse(fechaFin.Substring(4, 2)), int.Parse(fechaFin.Substring(6, 2))))
                                    {
                                        bandera = true;
                                    }
                                    else
                                    {
                                        bandera = false;
                                    }
                                    break;
                            }
                            // Period branch. importeperiodo takes the payment amount only when it
                            // is below the purchase total, and a zero payment drops the row.
                            if (bandera)
                            {
                                if (importepagar > 0)
                                {
                                    if (importepagar < importecompra)
                                    {
                                        importeperiodo = importepagar;
                                    }
                                }
                                else if (importepagar == 0)
                                {
                                    bandera1 = false;
                                }
                                else
                                    if (importepagar < 0)
                                    {
                                        // Negative payments are made positive for the comparison,
                                        // and the period amount gets the negative sign back. With
                                        // -300 against a 1000 purchase, importepagar becomes 300
                                        // and importeperiodo becomes -300.
                                        importepagar = importepagar * -1;
                                        if (importepagar > 0)
                                        {
                                            if (importepagar < importecompra)
                                            {
                                                importeperiodo = importepagar;
                                            }
                                        }
                                        importeperiodo = importeperiodo * -1;
                                    }
                                // bandera1 is false only for a zero payment.
                                if (bandera1)
                                {
                                    obj.NombreConcepto = concepto + " " + detalle;
                                    obj.FechaPoliza = FechaRegistro;
                                    obj.NumeroPoliza = numeroPoliza;
                                    obj.DocuNumero = docuNumero;
                                    // Accumulated figures are filled only when the movement date
                                    // lies inside the FechaAcum to FechaFinAcum window.
                                    if (FechaRegistro >= FechaAcum && FechaRegistro <= FechaFinAcum)
                                    {
                                        obj.ImporteComisionAcumulado = importecompraperiodo;
                                        obj.ImporteCompras = importepagar;
                                        obj.NumeroCompras = 1;
                                    }
                                    // A payment equal to or above the purchase total leaves
                                    // importeperiodo at 0, so the full payment is used. For
                                    // example, 1000 paid on a 1000 purchase gives a period amount
                                    // of 1000.
                                    if (importeperiodo == 0)
                                    {
                                        obj.ImporteComprasPeriodo = importepagar;
                                    }
                                    else
                                    {
                                        obj.ImporteComprasPeriodo = importeperiodo;
                                    }
                                    obj.NumeroComprasPeriodo = 1;
                                    obj.ImporteComision = comision;
                                    idmovanterior = idmovacxp;
                                    impdisneto = impdisneto + importeperiodo;
                                    // Period rows are kept when either amount is nonzero, which
                                    // includes negative amounts.
                                    if (!obj.ImporteCompras.Equals(0) || !obj.ImporteComprasPeriodo.Equals(0))
                                    {
                                        // Skips rows whose policy date prints as the default
                                        // DateTime under the current culture's short date format.
                                        if (obj.FechaPoliza.ToShortDateString() != "01/01/0001")
                                        {
                                            // Consecutive rows with the same policy number and
                                            // both amounts equal are collapsed, keeping the first.
                                            // Only the last appended row is compared.
                                            if (Compraneta.Count > 0)
                                            {
                                                if (Compraneta[Compraneta.Count() - 1].NumeroPoliza != obj.NumeroPoliza
                                                    || Compraneta[Compraneta.Count() - 1].ImporteCompras != obj.ImporteCompras
                                                    || Compraneta[Compraneta.Count() - 1].ImporteComprasPeriodo != obj.ImporteComprasPeriodo)
                                                {
                                                    Compraneta.Add(obj);
                                                }
                                            }
                                            else
                                            {
                                                Compraneta.Add(obj);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Out-of-period branch. It applies the same sign handling as the
                                // period branch but scales importeperiodo by payment over purchase
                                // total, rounded to two decimals.
                                if (importepagar > 0)
                                {
                                    if (importepagar < importecompra)
                                        importeperiodo = Math.Round((importepagar / importecompra) * importeperiodo, 2);
                                }
                                else if (importepagar == 0)
                                {
                                    bandera1 = false;
                                }
                                else
                                    if (importepagar < 0)
                                    {
                                        importepagar = importepagar * -1;
                                        if (importepagar > 0)
                                        {
                                            if (importepagar < importecompra)
                                                importeperiodo = Math.Round((importepagar / importecompra) * importeperiodo, 2);
                                        }
                                        importeperiodo = importeperiodo * -1;
                                    }
                                if (bandera1)
                                {
                                    // ImporteCompras is always the unsigned payment here. The
                                    // period columns are set only when the date is in both the
                                    // accumulation window and the requested period.
                                    obj.ImporteCompras = importepagar;
                                    obj.NombreConcepto = (concepto + " " + detalle);
                                    obj.FechaPoliza = FechaRegistro;
                                    obj.NumeroPoliza = numeroPoliza;
                                    obj.DocuNumero = docuNumero;
                                    if (FechaRegistro >= FechaAcum && FechaRegistro <= FechaFinAcum)
                                    {
                                        if (FechaRegistro >= fechaInicial && FechaRegistro <= fechaFinal)
                                        {
                                            obj.ImporteComprasPeriodo = importepagar;
                                            obj.NumeroComprasPeriodo = 1;
                                        }
                                    }
                                    obj.NumeroCompras = 1;
                                    obj.ImporteComisionAcumulado = comision;
                                    idmovanterior = idmovacxp;
                                    // Prorates the payment by this detail's share of the purchase.
                                    // Paying 500 on a 1000 purchase whose detail subtotal is 200
                                    // adds 100. The guard avoids dividing by a zero total.
                                    if (importecompra > 0)
                                    {
                                        impdisneto = impdisneto + Math.Round(importepagar * (impcompra / importecompra), 2);
                                    }
                                    // Unlike the period branch, only amounts greater than zero
                                    // keep the row here.
                                    if (obj.ImporteCompras > 0 || obj.ImporteComprasPeriodo > 0)
                                    {
                                        if (obj.FechaPoliza.ToShortDateString() != "01/01/0001")
                                        {
                                            if (Compraneta.Count() > 0)
                                            {
                                                if (Compraneta[Compraneta.Count() - 1].NumeroPoliza != obj.NumeroPoliza
                                                    || Compraneta[Compraneta.Count() - 1].ImporteCompras != obj.ImporteCompras
                                                    || Compraneta[Compraneta.Count() - 1].ImporteComprasPeriodo != obj.ImporteComprasPeriodo)
                                                {
                                                    Compraneta.Add(obj);
                                                }
                                            }
                                            else
                                            {
                                                Compraneta.Add(obj);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This path tests the freshly created obj, whose FechaPoliza has not been
                        // assigned.
                        if (obj.FechaPoliza.ToShortDateString() != "01/01/0001")
                        {
                            Compraneta.Add(obj);
                        }
                    }
                }
            }
            // The result can be empty when no lines match or every candidate row was filtered out.
            return Compraneta;
        }

        /// <summary>
        /// Passes straight through to the data-access object, which fills both output lists from
        /// the verifier entries.
        /// </summary>
        public void ProcesarVerificadorMovimiento(IList<RptVerificadorCXPEnt> movs, out IList<MovimientoCXPDetalleDTO> mdcxcDto, out IList<MovimientoCXPDetalle> mdConceptos)
        {
            this._DAO.ProcesarVerificadorMovimiento(movs,out mdcxcDto,out mdConceptos);
        }

        /// <summary>
        /// The database name comes from the session, and the comprobante type defaults to 0 when
        /// the caller omits it.
        /// </summary>
        public void EliminarMovimientoCXPDetalle(long idCompra,int tipoComprobanteTipo=0)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            ServiciosBaseDatos.EliminarMovCXPDetalle(idCompra,this.sm.currentDataBase.ToString(), tipoComprobanteTipo);
        }

        /// <summary>
        /// Lists advances recorded for one supplier with date, amount, checkbook name and cheque
        /// folio. An empty list is returned when none exist.
        /// </summary>
        public IList<ResumenAnticipos> ObtenerListaAnticipos(int idProveedor)
        {
            IList<ResumenAnticipos> listado = new List<ResumenAnticipos>();
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Runs on the transaction currently open for the session's database, so uncommitted
            // rows in that transaction are visible.
            SqlTransaction PaseTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

            DataTable dt;
            // Filters details whose concept class has clave 10. Cheque and checkbook are left
            // joins, so advances paid without a cheque still appear with empty name and folio.
            string query = string.Format("select m.fecha,md.importePagar,cheq.nombre, c.folio from tblMovimientosCXPDetalle as md " +
                                         " inner join tblMovimientosCXP as m on m.id = md.idMovimientoCXP " +
                                         " inner join tblConceptosCargosAbonosCuentasPorPagar as con on con.id = md.idConceptoCargoAbonoCXP " +
                                         " inner join tblTiposConceptosCargosAbonosCuentasPorPagar as tcon on tcon.id = con.idClase " +
                                         " left join tblCheques as c on c.id = md.idCheque " +
                                         " left join tblChequerasTesoreria as cheq on cheq.id = c.idChequera " +
                                         " where tcon.clave = 10 and md.idProveedor = " + idProveedor);
            dt = ServiciosBaseDatos.ObtenerDataTable(PaseTransaccion, query);
            // Date and amount are parsed from their text form, so the current culture must read
            // the values the provider returns.
            if (dt.Rows.Count > 0)
            {
                ResumenAnticipos obj;
                foreach (DataRow dr in dt.Rows)
                {
                    obj = new ResumenAnticipos();
                    obj.Fecha = DateTime.Parse(dr[0].ToString());
                    obj.Importe = decimal.Parse(dr[1].ToString());
                    obj.NombreOrigen = dr[2].ToString();
                    // A null cheque folio converts to an empty string and leaves Folio at its
                    // default.
                    if (!string.IsNullOrEmpty(dr[3].ToString()))
                        obj.Folio = long.Parse(dr[3].ToString());
                    listado.Add(obj);
                }
            }

            return listado;
        }

        /// <summary>
        /// Returns the sum of uncancelled cargo ('C') amounts for one supplier invoice in a company
        /// and branch, or 0 when none match.
        /// </summary>
        public decimal ObtenerCargoPorComprobante(int idEmp, int idSuc, string folio, int idProveedor)
        {
            // The folio is bound as the :folio parameter, and a null folio is sent as an empty
            // string. The numeric ids are formatted into the text.
            decimal? importe = (decimal?)this._DAO.FindObjectByQuery(string.Format(
                "select sum(det.ImporteCargo) from MovimientoCXPDetalle det " +
                "where det.CargoAbono = 'C' and det.FechaCancelacion is null and " +
                "det.MovimientoCXP.Empresa.Id = {0} and det.MovimientoCXP.Sucursal = {1} and det.FacturaProveedor = :folio and det.Proveedor.Id = {2}", idEmp, idSuc, idProveedor),
                new string[] { "folio" }, new object[] { folio ?? string.Empty });
            // SQL SUM over no rows yields null, which is mapped to 0 so callers always get a
            // number.
            if (!importe.HasValue)
            {
                importe = 0;
            }
            return importe.Value;
        }

        /// <summary>
        /// Records the application of an advance to a supplier invoice as a new policy dated today
        /// with two detail lines, then writes an audit entry. All inserts run on the session's
        /// current transaction.
        /// </summary>
        public void AplicarAnticipoFacturaProveedor(int idEmpresa, int idSucursal, int idProveedor, string folioFactura, string serieAnticipo, long folioAnticipo,decimal importeAplicar)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBitacora ServiciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionAplicacionAnticipoCXP ServiciosConfiguracionAplicacionAnticipoCXP = (IServiciosConfiguracionAplicacionAnticipoCXP)ctx.GetObject("ServiciosConfiguracionAplicacionAnticipoCXP");

            List<string> sql = new List<string>();
            SqlTransaction PaseTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());

            // Only the first configuration record is used. Without one the method stops before
            // writing anything.
            ConfiguracionAplicacionAnticipoCXP conf = ServiciosConfiguracionAplicacionAnticipoCXP.FindAll().FirstOrDefault();
            if (conf == null)
            {
                throw new Exception("Primero debe de configurar los conceptos para la aplicación de anticipos.");
            }

            int idmovcxp = 0;
            // The next document number is one past the highest found for this policy type today.
            // If the lookup returns 0, the number is 1.
            int numerodoc = this.BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, conf.IdTipoPoliza, DateTime.Today);
            numerodoc = numerodoc + 1;

            // The header must be inserted before the detail rows, because its id is looked up next
            // by date, type, company and branch.
            ServiciosBaseDatos.InsertarCabeceraMovimientoCXP(idEmpresa,
                                             idSucursal,
                                             DateTime.Today.Year,
                                             DateTime.Today.Month,
                                             conf.IdTipoPoliza,
                                             numerodoc,
                                             DateTime.Today.ToString("yyyyMMdd"),
                                             PaseTransaccion);

            // The id comes from ObtenerIdPolizaDelDia for today's policy of this type, which the
            // two detail inserts below attach to.
            idmovcxp = this.ObtenerIdPolizaDelDia(DateTime.Today, conf.IdTipoPoliza, idEmpresa, idSucursal);

            // Single quotes are doubled because these values are embedded inside quoted SQL
            // literals. A null value becomes an empty literal.
            string serieSql = (serieAnticipo ?? string.Empty).Replace("'", "''");
            string facturaSql = (folioFactura ?? string.Empty).Replace("'", "''");

            // Placeholder {1} fills both serie columns and {2} fills both number columns with the
            // advance folio. {4} receives the unquoted getDate() expression, so the due date is
            // the server's current time.
            string s = @"
                                    INSERT INTO
                                    tblMovimientosCXPDetalle(
                                    idMovimientoCXP, 
                                    cargoAbono,
                                    docuAfectaSerie, 
                                    docuAfectaNumero,
                                    docuSerie, 
                                    docuNumero,
                                    facturaProveedor,
                                    fechaVencimiento,
                                    formaPago,
                                    idcxp, 
                                    idConceptoCargoAbonoCXP,
                                    idUsuario,
                                    importeCargo, 
                                    importeAbono)
                                    VALUES(
                                    {0},--idMovimientoCXP
                                    'A',--cargoAbono
                                    '{1}',--docuAfectaSerie
                                    {2},--docuAfectaNumero
                                    '{1}',--docuSerie
                                    {2},--docuNumero
                                    '{3}',--facturaProveedor
                                    {4},--fechaVencimiento
                                    'Aplicación de anticipo',
                                    {5},--idcxp,
                                    {6},--conceptocxp,
                                    {7},--idUsuario
                                    0,--importeCargo
                                    {8}--importeAbono
                                    )";


            // First line: abono ('A') against the advance account and concept from the
            // configuration, for importeAplicar.
            string cmdInserDetMovCXP = string.Format(s, idmovcxp, serieSql, folioAnticipo, facturaSql, "getDate()", conf.IdCuentaAnticipo, conf.IdConceptoAbonoAnticipo, sm.idUsuario, importeAplicar);
            ServiciosBaseDatos.ExecuteNonQuery(cmdInserDetMovCXP, PaseTransaccion);

            // Same column layout as the abono template, with cargoAbono 'C'.
            string s1 = @"
                                    INSERT INTO
                                    tblMovimientosCXPDetalle(
                                    idMovimientoCXP,
                                    cargoAbono,
                                    docuAfectaSerie,
                                    docuAfectaNumero,
                                    docuSerie,
                                    docuNumero,
                                    facturaProveedor,
                                    fechaVencimiento,
                                    formaPago,
                                    idcxp,
                                    idConceptoCargoAbonoCXP,
                                    idUsuario,
                                    importeCargo,
                                    importeAbono)
                                    VALUES(
                                    {0},--idMovimientoCXP
                                    'C',--cargoAbono
                                    '{1}',--docuAfectaSerie
                                    {2},--docuAfectaNumero
                                    '{1}',--docuSerie
                                    {2},--docuNumero
                                    '{3}',--facturaProveedor
                                    {4},--fechaVencimiento
                                    'Aplicación de anticipo',
                                    {5},--idcxp,
                                    {6},--conceptocxp,
                                    {7},--idUsuario
                                    0,--importeCargo
                                    {8}--importeAbono
                                    )";

            // Second line: uses the invoice account and the invoice charge concept from the
            // configuration, with the same serie, folio, invoice and amount.
            string cmdInserDetMovCXP1 = string.Format(s1, idmovcxp, serieSql, folioAnticipo, facturaSql, "getDate()", conf.IdCuentaFactura, conf.IdConceptoCargoFactura, sm.idUsuario, importeAplicar);
            ServiciosBaseDatos.ExecuteNonQuery(cmdInserDetMovCXP1, PaseTransaccion);

            IServiciosTipoPoliza ServiciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            string TipoPoliza = string.Empty;
            // Amount is formatted with thousands separators and two decimals, so 1234.5 gives
            // "1,234.50" under an invariant-style culture.
            string descripcion = string.Format("Aplicación de Anticipo a la Factura {0} desde el Anticipo {1}{2} por el importe de {3}",folioFactura, serieAnticipo,folioAnticipo,importeAplicar.ToString("#,##0.00"));
            Bitacora obj = new Bitacora
            {
                Catalogo = "Aplicación Anticipo Proveedores",
                Fecha = DateTime.Now,
                Descripcion = descripcion,
                IdEmpresa = idEmpresa,
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = idSucursal,
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Alta
            };
            // The audit entry is written through the session connection string rather than through
            // PaseTransaccion.
            ServiciosBitacora.GrabarBitacora(obj, this.sm.cadenaConexion.ToString(), true);
        }

        /// <summary>
        /// Mirror of ObtenerCargoPorComprobante for abono ('A') rows. It sums ImporteAbono of
        /// uncancelled details and returns 0 when none match.
        /// </summary>
        public decimal ObtenerAbonoPorComprobante(int idEmp, int idSuc, string folio, int idProveedor)
        {
            decimal? importe = (decimal?)this._DAO.FindObjectByQuery(string.Format(
                "select sum(det.ImporteAbono) from MovimientoCXPDetalle det " +
                "where det.CargoAbono = 'A' and det.FechaCancelacion is null and " +
                "det.MovimientoCXP.Empresa.Id = {0} and det.MovimientoCXP.Sucursal = {1} and det.FacturaProveedor = :folio and det.Proveedor.Id = {2}", idEmp, idSuc, idProveedor),
                new string[] { "folio" }, new object[] { folio ?? string.Empty });
            if (!importe.HasValue)
            {
                importe = 0;
            }
            return importe.Value;
        }
    }
}
