/*
 * Holds several actions of the accounts-receivable controller, each resolving its service by name
 * from the Spring context. The two report actions run raw SQL through the "ServiciosBaseDatos"
 * service and map the rows into entity lists. They then place that list and a ParametrosReporteDTO
 * in Session under "ImpresionParametros" and "ImpresionListObject" and return an empty JSON
 * result, so a later request can read them. Other actions read or save returned-check and
 * balance-closing configuration, and look up a receivable document by series and folio. The last
 * action writes an .xls workbook of clients whose assigned salesperson has a leave date and
 * returns its relative path.
 */
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using System.Linq;
using System.Drawing;
using Bytescout.XLS;
using Constants = Bytescout.XLS.Constants;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// Lists returned-check history in a date range. fechaInicio and fechaFin are compared as
        /// text against convert(varchar, fecha, 112), which yields eight-digit yyyymmdd. They must
        /// use that same format for the inclusive between to order correctly.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirChequesDevueltos(string fechaInicio, string fechaFin, string where, string rangoFecha,  string nombreReporte)
        {
            // The Spring registry hands back the configured object by name, and the cast fixes the
            // interface the rest of the method uses.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iSqlAdmon = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ChequeDevueltoHistorial> lista = new List<ChequeDevueltoHistorial>();
            // Only the two date values have single quotes doubled, which keeps them inside their
            // literals. The where argument is inserted as is after the date test, so it must be
            // empty or begin with a connective such as "and". Inner joins drop any history row
            // that lacks a matching company, branch, user, client, bank or account. isnull on
            // referencia turns a missing reference into an empty string.
            string sql = string.Format(@"
                                      select 
                                      emp.clave, 
                                      emp.nombre,
                                      suc.clave, 
                                      suc.nombre,
                                      cli.clave,
                                      cli.nombre,
                                      banco.nombre,
                                      cb.cuentaBanco,
                                      u.clave,
                                      u.nombre,
                                      h.fecha,
                                      h.iva,
                                      h.total,
                                      isnull(h.referencia,'')
                                      from tblChequeDevueltoHistorial h with(nolock)
                                      inner join tblEmpresas emp with(nolock) on emp.id = h.idEmpresa
                                      inner join tblSucursales suc with(nolock) on suc.id = h.idSucursal
                                      inner join tblUsuarios u with(nolock) on u.id = h.idusuario
                                      inner join tblClientes cli with(nolock) on cli.id = h.idcliente
                                      inner join tblBancos banco with(nolock) on banco.id = h.idBanco
                                      inner join tblCuentasBancarias cb with(nolock) on cb.id = h.idCuentaBancaria
                                      where 1=1 and (convert(varchar, h.fecha, 112) between '{1}' and '{2}') {0} order by suc.clave, cli.clave, h.fecha ", where, (fechaInicio ?? "").Replace("'", "''"), (fechaFin ?? "").Replace("'", "''"));

            // Runs the query with the sm.cadenaConexion value and returns all rows at once.
            DataTable datos = iSqlAdmon.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow row in datos.Rows)
            {
                // Columns are read by position, so this mapping must follow the select list order
                // exactly. The direct casts throw InvalidCastException on DBNull or on a
                // differently typed column, for example a clave stored as bigint.
                lista.Add(new ChequeDevueltoHistorial()
                {
                    EmpresaClave = (int)row[0],
                    EmpresaNombre = row[1].ToString(),
                    SucursalClave = (int)row[2],
                    SucursalNombre = row[3].ToString(),
                    ClienteClave = (int)row[4],
                    ClienteNombre = row[5].ToString(),
                    BancoNombre = row[6].ToString(),
                    CuentaBancariaNombre = row[7].ToString(),
                    UsuarioClave = (int)row[8],
                    UsuarioNombre = row[9].ToString(),
                    Fecha = (DateTime)row[10],
                    IVA = (decimal)row[11],
                    Total = (decimal)row[12],
                    Referencia = row[13].ToString()
                });
            }
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            // The title is the report name and the range text joined by one space.
            param.Titulo = nombreReporte + " " + rangoFecha;

            // Entidad is the only value that differs between the report actions. The other fields
            // are given empty strings rather than left at their defaults.
            param.TipoReporte = "true";
            param.Entidad = "ChequesDevuelto";
            param.Hql = "";
            param.IsTotalesDetalles = "";
            param.ExtraParams = "";
            param.NombrePantalla = "";
            param.NumeroCeros = "";

            // This in-memory order replaces the SQL order. Within a branch, rows end up sorted by
            // client name instead of client key, then by date.
            lista = lista.OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ThenBy(P => P.ClienteNombre).ThenBy(P => P.Fecha).Cast<ChequeDevueltoHistorial>().ToList();

            // Both report actions write these same two keys, so whichever report ran last decides
            // what the session holds.
            Session.Add("ImpresionParametros", param);
            Session.Add("ImpresionListObject", lista);
            // The response carries no data. The client only learns that the session is ready.
            ActionResult result = new JsonDataResult("");

            return result;
        }

        [TransaccionSinBloqueos]
        public ActionResult ReporteUtilidadFacturasPagadas(string fechaInicio, string fechaFin, string sql, string rangoFecha, string nombreReporte, bool separarSucursal, bool detalle, string serie, string folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iSqlAdmon = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<AuditoriaFactura> lista = new List<AuditoriaFactura>();
            // Fills a table variable in three steps. First it inserts one row per payment line
            // (cargoAbono 'A', concept clave above 100) dated in range, keyed by the series and
            // folio that line affects. Next it sets cargo to all charges on that document and
            // abono to all payments against it, with no date limit. Last it computes saldo as
            // cargo minus abono: cargo 1000 and abono 400 give saldo 600. A document paid twice in
            // range yields two rows with the same totals. If there are no charges, the sum is NULL
            // and so is saldo.
            string Sql = string.Format(@"declare @tblPagos table(
	                                   id int identity(1,1),
	                                   empresaClave int, empresaNombre varchar(3000),
	                                   sucursalClave int, sucursalNombre varchar(3000),
                                     clienteClave int, clienteNombre varchar(500),
	                                   serie varchar(10),	folio bigint,
	                                   fecha smalldatetime,fechaVencimiento smalldatetime, --25
	                                   Cargo decimal(18,6), Abono decimal(18,6), saldo decimal(18,6), --27
                                     idVenta bigint,utilidad decimal(18,6)
                                      );

                                    delete @tblPagos

                                    insert @tblPagos(empresaClave,empresaNombre,  sucursalClave , sucursalNombre,clienteClave,clienteNombre,serie,folio,fecha)
                                    select e.clave,e.nombre,
                                           s.clave,s.nombre, 
	                                         c.clave,c.nombre,
	                                         isnull(md.docuAfectaSerie,''),md.docuAfectaNumero,m.fecha
	                                  from tblMovimientosCXCDetalle as md with(nolock)
                                    inner join tblMovimientosCXC as m with(nolock) on m.id = md.idMovimientoCXC
                                    inner join tblEmpresas as e  with(nolock) on e.id = m.idEmpresa
                                    inner join tblSucursales as s with(nolock) on s.id = m.idSucursal
                                    inner join tblClientes as c with(nolock) on c.id  = md.idCliente
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc with(nolock) on md.idConceptoCargoAbonoCXC = conc.id
                                    where conc.clave > 100 and cargoAbono ='A'
                                    and convert(varchar,m.fecha,112) between '{0}' and '{1}' {2}
                                    order by md.docuAfectaSerie,md.docuAfectaNumero

                                    update  p set 
                                    cargo = (select sum(importeCargo) from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuSerie =p.serie and docuNumero =p.folio and cargoAbono ='C' ), 

                                    abono = (select  sum(importeAbono) from tblMovimientosCXCDetalle as md
                                    inner join tblMovimientosCXC as m on m.id = md.idMovimientoCXC
                                    inner join tblConceptosCargosAbonosCuentasPorCobrar as conc on md.idConceptoCargoAbonoCXC = conc.id
                                    inner join tblEmpresas as e on e.id = m.idEmpresa
                                    inner join tblSucursales as s on s.id = m.idSucursal
                                    where docuAfectaSerie =p.serie and docuAfectaNumero = p.folio and cargoAbono ='A' )
                                    from @tblPagos as p 
                                    where  convert(varchar,p.fecha,112) between '{0}' and '{1}' {2}

                                    update p set  saldo = (cargo-Abono) from @tblPagos as p 
                                    where  convert(varchar,p.fecha,112) between '{0}' and '{1}' {2}

                                    select empresaClave,empresaNombre, sucursalClave , sucursalNombre,clienteClave,clienteNombre,serie,folio,fecha,Cargo,Abono,saldo 
                                    from @tblPagos
                                    ", (fechaInicio ?? "").Replace("'", "''"), (fechaFin ?? "").Replace("'", "''"), sql);

            // Only the last select returns rows, so the DataTable holds the @tblPagos contents.
            DataTable datos = iSqlAdmon.ObtenerDataTable(sm.cadenaConexion, Sql);
            AuditoriaFactura aud;
            foreach (DataRow row in datos.Rows)
            {
                // A new instance is created on each pass, so every list entry is distinct even
                // though the variable is reused.
                aud = new AuditoriaFactura();
                aud.ClaveEmpresa = (int)row[0];
                aud.NombreEmpresa = row[1].ToString(); 
                aud.ClaveSucursal = (int)row[2];
                aud.NombreSucursal = row[3].ToString();
                // A database null arrives as DBNull, whose ToString is empty. The inner test is
                // what leaves ClaveCliente and NombreCliente at their defaults in that case.
                if (row[4]!=null)
                    if (!string.IsNullOrEmpty(row[4].ToString()))
                    {
                        aud.ClaveCliente = (int)row[4];
                        aud.NombreCliente = row[5].ToString();
                    }
                aud.Serie = row[6].ToString();
                // folio is bigint in the table variable, so the boxed value unboxes only as long.
                aud.Folio = (long)row[7];

                lista.Add(aud);
            }
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            param.Titulo = nombreReporte + " " + rangoFecha;

            param.TipoReporte = "true";
            // Gives this list its own entity name, distinct from the one used by the
            // returned-check report.
            param.Entidad = "ReporteNotasAutomaticas";
            param.Hql = "";
            param.IsTotalesDetalles = "";
            // Packs three pipe-separated flags. bool.ToString yields capitalised words, so
            // separarSucursal true and detalle false give "1|True|False".
            param.ExtraParams = "1|"+separarSucursal.ToString()+"|"+detalle.ToString();
            param.NombrePantalla = "";
            param.NumeroCeros = "";

            Session.Add("ImpresionParametros", param);
            Session.Add("ImpresionListObject", lista);
            ActionResult result = new JsonDataResult("");
            return result;
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfigCerrarSaldos()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            // FindAll loads every configuration row, but only the first is serialized. An empty
            // table returns an empty string instead of an object.
            IServiciosConfiguracionCerrarSaldos iServicios = (IServiciosConfiguracionCerrarSaldos)ctx.GetObject("ServiciosConfiguracionCerrarSaldos");
            IList<ConfiguracionCerrarSaldos> uno = iServicios.FindAll();
            if (uno.Count > 0)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(uno[0], ""));
            }
            else
            {
                return new JsonDataResult("");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarConfigChequeDevuelto(string json)
        {
            // An Id above zero updates the stored record. Zero or a negative Id inserts a new one,
            // so a client that omits Id creates another row on each save.
            ConfiguracionChequeDevuelto config = (ConfiguracionChequeDevuelto)JsonManager.ConvertJsonToObject(typeof(ConfiguracionChequeDevuelto), json);

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfiguracionChequeDevuelto iServicios = (IServiciosConfiguracionChequeDevuelto)ctx.GetObject("ServiciosConfiguracionChequeDevuelto");
            if (config.Id > 0)
            {
                iServicios.Update(config);
            }
            else
            {
                iServicios.Save(config);
            }

            // The reply is fixed and does not depend on the outcome of Save or Update.
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerConfigChequeDevuelto()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosConfiguracionChequeDevuelto iServicios = (IServiciosConfiguracionChequeDevuelto)ctx.GetObject("ServiciosConfiguracionChequeDevuelto");
            // Same first-row rule as the balance-closing configuration: an empty table gives an
            // empty string.
            IList<ConfiguracionChequeDevuelto> uno = iServicios.FindAll();
            if (uno.Count > 0)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(uno[0], ""));
            }
            else
            {
                return new JsonDataResult("");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantePorSerieFolio(int idEmpresa, int idSucursal, string serie, string folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoCXC iServiciosC = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            // The service does the lookup for the given company, branch, series and folio. A null
            // result becomes an empty JSON string.
            MovimientoCarteraConSaldo movimientoCXC = iServiciosC.ObtenerComprobantePorSerieFolio(idEmpresa, idSucursal, serie, folio);

            return new JsonDataResult(movimientoCXC != null ? JsonManager.ConvertObjectToJSON(movimientoCXC, "") : "");
        }

        [SessionPerRequestFilter]
        public string ObtenerVendedoresDadosDeBaja()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iSqlAdmon = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Joining on either assigned-vendor column lists a client once for each of its two
            // vendors with a leave date. The left join keeps vendors without a branch; their
            // suc.nombre is DBNull and prints as empty. Requiring baja not null guarantees row[2]
            // can be cast to DateTime.
            DataTable datos = iSqlAdmon.ObtenerDataTable(sm.cadenaConexion, @"
                          select
                              ven.clave,
                              ven.nombre,
                              ven.baja,
                              cli.clave, 
                              cli.nombre,
                              cli.rfc,
						                  suc.nombre
                          from tblClientes cli with(nolock)
                          inner join tblUsuarios ven with(nolock) on (ven.id = cli.idVendedorAsignado or ven.id = cli.idVendedorAsignado2)
						  left join tblSucursales suc with(nolock) on suc.id = ven.idSucursalPertenece
                          where ven.baja is not null
                          order by ven.nombre, cli.nombre");

            // A new GUID per call keeps concurrent exports from overwriting each other. The
            // physical path uses a backslash, while the returned path uses a forward slash
            // relative to the site root.
            string fileName = Guid.NewGuid().ToString();
            string filePath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\" + fileName + ".xls";
            string archivoExportado = @"RespaldoBD/" + fileName + ".xls";
            XLSDocument archivo = new XLSDocument();
            Bytescout.XLS.Worksheet hoja = archivo.WorkBook.Worksheets.Add("VendedoresBaja");

            // Styles header cells 0 through 4, the five columns labelled below; a sixth column
            // would need this bound raised.
            for (int i = 0; i <= 4; i++)
            {
                hoja.Cell(0, i).Type = Constants.CellType.Text;
                hoja.Cell(0, i).FontColor = Color.DarkBlue;
                hoja.Cell(0, i).Font = new Font("Arial", 12, FontStyle.Bold);
                hoja.Cell(0, i).FillPattern = Constants.PatternStyle.Solid;
                hoja.Cell(0, i).FillPatternForeColor = Color.LightGray;
                hoja.Cell(0, i).RightBorderStyle = Constants.LineStyle.Thin;
                hoja.Cell(0, i).LeftBorderStyle = Constants.LineStyle.Thin;
                hoja.Cell(0, i).TopBorderStyle = Constants.LineStyle.Thin;
                hoja.Cell(0, i).BottomBorderStyle = Constants.LineStyle.Thin;
            }
            hoja.DefaultColumnWidth = 5000;

            hoja.Cell(0, 0).Value = "Vendedor";
            // Centers the leave-date header in the same way each date cell is centered below.
            hoja.Cell(0, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            hoja.Cell(0, 1).Value = "Fecha Baja";
            hoja.Cell(0, 2).Value = "Cliente";
            hoja.Cell(0, 3).Value = "R.F.C";
            hoja.Cell(0, 4).Value = "Sucursal";
            // Data starts on row 1, directly under the header row 0.
            var renglon = 1;
            foreach (DataRow row in datos.Rows)
            {
                // Key and name are joined with two spaces in one cell, as the client column is
                // below.
                hoja.Cell(renglon, 0).Value = string.Format("{0}  {1}", row[0].ToString(), row[1].ToString());
                hoja.Cell(renglon, 1).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                // The leave date is written as dd/MM/yyyy text, so the cell holds a string rather
                // than a spreadsheet date.
                hoja.Cell(renglon, 1).Value = ((DateTime)row[2]).ToString("dd/MM/yyyy");
                hoja.Cell(renglon, 2).Value = string.Format("{0}  {1}", row[3].ToString(), row[4].ToString());
                hoja.Cell(renglon, 3).Value = row[5].ToString();
                hoja.Cell(renglon, 4).Value = row[6].ToString();
                renglon += 1;
            }

            // The workbook is saved before it is disposed, and only the relative path leaves the
            // method.
            archivo.SaveAs(filePath);
            archivo.Dispose();
            return archivoExportado;
        }
    }
}
