/*
 * Builds two treasury reports with plain SQL on the current transaction and stores each, as a
 * ParametrosReporteDTO, in the session key "ImpresionParametros". Each method appends a date
 * window to a filter fragment from the caller, reads the rows by position into report entities,
 * and stores the list together with the title and options. In both reports the end date is
 * exclusive after one day is added, so every time on the last day is included. Both methods write
 * the same session key, so only the report built last stays there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The treasury journal (015 DiariodeTesoreria, Tesoreria/GuardarParametrosDiarioTesoreriaSL): the cheques and
    /// transfers of a period, left for Reportes/Visualizador under the report key rptDiarioTesoreria; and the cheque
    /// verifier (rptVerificadorCheques).
    /// </summary>
    public partial class ServiciosCheque
    {
        /// <summary>
        /// parametrosSL is the screen's '|'-joined array: 0 title, 1 and 2 the dates (yyyy/MM/dd), 3 content, 4 the
        /// company/branch break, 5 the grouping, 8 the filter (SQL over tblCheques c, with its own "where"), 9 the date
        /// range's text. The report reads 3, 4 and 5 by position from the same array. Importe is the cheque's amount
        /// (abonar), an egress of its account.
        /// </summary>
        public void ObtenerDiarioTesoreriaSL(string parametrosSL)
        {
            // Split keeps empty fields, so each position stays at its index even when the screen
            // leaves a field blank.
            string[] p = parametrosSL.Split('|');
            // A position past the end of the array reads as "". With 9 fields, for example,
            // valor(9) gives "" and Rango is empty. An empty date at position 1 or 2 still reaches
            // ParseExact and throws FormatException.
            Func<int, string> valor = i => i < p.Length ? p[i] : "";
            // With an empty filter the query supplies its own "where". Otherwise the date
            // condition is joined with "and", so the filter must already begin with its own
            // "where".
            string filtro = valor(8).Trim();
            // The isnull defaults turn a missing chequebook, payment type or provider into 0 and
            // "", so the Convert.ToInt32 and ToString calls below do not meet DBNull for those
            // columns. The order by follows company, branch, payment type and chequebook, which
            // gives the report its groups.
            string sql = @"select c.id, e.clave, e.nombre, s.clave, s.nombre, isnull(ch.clave,0), isnull(ch.nombre,''), isnull(tp.clave,0), isnull(tp.nombre,''),
                    c.folio, c.fechaEmision, c.horaEmision, c.fechaCancelacion, c.horaCancelacion, c.estado, isnull(pr.clave,0), isnull(pr.nombre,''),
                    isnull(c.beneficiario,''), c.abonar, c.aplicado, c.numeroPoliza, c.tipoChequera, isnull(c.conceptoGeneral,''), isnull(c.factura,'')
                from tblCheques c
                inner join tblEmpresas e on e.id = c.idEmpresa
                inner join tblSucursales s on s.id = c.idSucursal
                left join tblChequerasTesoreria ch on ch.id = c.idChequera
                left join tblTiposPagos tp on tp.id = c.idTipoPago
                left join tblProveedores pr on pr.id = c.idProveedor "
                + (filtro.Length > 0 ? filtro + " and " : " where ") + "c.fechaEmision >= @desde and c.fechaEmision < @hasta"
                + " order by e.clave, s.clave, tp.clave, ch.clave, c.fechaEmision, c.folio";
            var filas = new List<rptDiariodeTesoreria>();
            // The command is enlisted in the current transaction's connection, so it reads the
            // rows this same transaction has already written.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase);
            using (var cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                // The date must match yyyy/MM/dd exactly. With a null provider the current culture
                // applies, so "/" stands for that culture's date separator.
                cmd.Parameters.AddWithValue("@desde", DateTime.ParseExact(valor(1), "yyyy/MM/dd", null));
                // @hasta is midnight of the day after the end date, and the query compares with
                // "<". A cheque issued at any time on the last day is therefore included, and none
                // from the next day is.
                cmd.Parameters.AddWithValue("@hasta", DateTime.ParseExact(valor(2), "yyyy/MM/dd", null).AddDays(1));
                // The reader indexes r[0]..r[23] follow the select list, so a column added or
                // moved in the SQL must be moved here too. Columns not wrapped in isnull are read
                // with "as DateTime?", which gives null for DBNull. Importe and Egreso both take
                // abonar.
                using (IDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        filas.Add(new rptDiariodeTesoreria
                        {
                            Id = Convert.ToInt64(r[0]), EmpresaClave = Convert.ToInt32(r[1]), EmpresaNombre = r[2].ToString(),
                            SucursalClave = Convert.ToInt32(r[3]), SucursalNombre = r[4].ToString(), ChequeraClave = Convert.ToInt32(r[5]),
                            ChequeraNombre = r[6].ToString(), TipoPagoClave = Convert.ToInt32(r[7]), TipoPagoNombre = r[8].ToString(),
                            Folio = Convert.ToInt32(r[9]), FechaEmision = r[10] as DateTime?, HoraEmision = r[11] as DateTime?,
                            FechaCancelacion = r[12] as DateTime?, HoraCancelacion = r[13] as DateTime?, Estado = Convert.ToBoolean(r[14]),
                            ProveedorClave = Convert.ToInt32(r[15]), ProveedorNombre = r[16].ToString(), Beneficiario = r[17].ToString(),
                            Importe = Convert.ToDecimal(r[18]), Egreso = Convert.ToDecimal(r[18]), Aplicado = Convert.ToBoolean(r[19]),
                            Poliza = Convert.ToInt32(r[20]), TipoChequera = Convert.ToInt32(r[21]), ConceptoPoliza = r[22].ToString(), Referencia = r[23].ToString()
                        });
            }
            // The rows travel in ListObject, and Hql is left empty. The title is upper-cased,
            // IsTotalesDetalles takes position 3 (the content option) and Rango takes position 9.
            HttpContext.Current.Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = valor(0).ToUpper(), TipoReporte = "true", Entidad = "rptDiarioTesoreria", Hql = "", OcultarEncabezados = false,
                IsTotalesDetalles = valor(3), NombrePantalla = "", NumeroCeros = "", Seleccion = parametrosSL, Rango = valor(9), ListObject = filas
            };
        }

        /// <summary>
        /// The cheque verifier (VerificadordeCheques): a row per line of each cheque dated in the range (the cheque's
        /// amount where it has none) that passes StrWhere (SQL over tblCheques c, with its own "where"), left for
        /// Reportes/Visualizador as rptVerificadorCheques with its options (content, ordering, company break).
        /// </summary>
        public void ObtenerVerificadorChequesSL(rptVerificadorComprobantesTesoreria p)
        {
            // A null StrWhere counts as no filter. A non-empty one must begin with its own
            // "where", since the date condition is joined with "and".
            string filtro = (p.StrWhere ?? "").Trim();
            // The left join to tblChequeDetalle gives one row per line. A cheque without lines
            // gives a single row with detail id 0 and folio 0, its amount from c.abonar through
            // isnull(d.abono, c.abonar), and the cheque's factura as the invoice. Orden 2 sorts by
            // provider; any other value sorts by payment type and chequebook. d.id keeps a
            // cheque's lines in their stored order.
            string sql = @"select c.id, isnull(d.id,0), e.clave, e.nombre, s.clave, s.nombre, isnull(tp.clave,0), isnull(tp.nombre,''), isnull(ch.clave,0),
                    isnull(ch.nombre,''), c.folio, c.estado, c.fechaEmision, c.horaEmision, c.fechaCancelacion, isnull(pr.clave,0), isnull(pr.nombre,''),
                    isnull(m.clave,0), isnull(m.nombre,''), c.tipoCambio, isnull(d.facturaProveedor, isnull(c.factura,'')), isnull(d.abono, c.abonar), c.abonar,
                    c.idEmpresa, isnull(d.serie,''), isnull(d.folio,0)
                from tblCheques c
                inner join tblEmpresas e on e.id = c.idEmpresa
                inner join tblSucursales s on s.id = c.idSucursal
                left join tblTiposPagos tp on tp.id = c.idTipoPago
                left join tblChequerasTesoreria ch on ch.id = c.idChequera
                left join tblProveedores pr on pr.id = c.idProveedor
                left join tblMonedas m on m.id = c.idMoneda
                left join tblChequeDetalle d on d.idCheque = c.id "
                + (filtro.Length > 0 ? filtro + " and " : " where ") + "c.fechaEmision >= @desde and c.fechaEmision < @hasta"
                + (p.Orden == 2 ? " order by e.clave, s.clave, pr.clave, c.folio, d.id" : " order by e.clave, s.clave, tp.clave, ch.clave, c.folio, d.id");
            var filas = new List<RptVerificadorTesoreriaEnt>();
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase);
            using (var cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                // .Date drops the time of the range ends, and FechaFin plus one day makes the end
                // exclusive, covering the whole last day.
                cmd.Parameters.AddWithValue("@desde", p.FechaInicio.Date);
                cmd.Parameters.AddWithValue("@hasta", p.FechaFin.Date.AddDays(1));
                // HoraEmision falls back to the issue date when the stored time is null. The
                // detail company and branch fields repeat the cheque's own, because this query
                // joins no company or branch for the line.
                using (IDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        filas.Add(new RptVerificadorTesoreriaEnt
                        {
                            IdCheque = Convert.ToInt64(r[0]), IdDetalle = Convert.ToInt64(r[1]), EmpresaClave = Convert.ToInt32(r[2]), EmpresaNombre = r[3].ToString(),
                            SucursalClave = Convert.ToInt32(r[4]), SucursalNombre = r[5].ToString(), TipoPagoClave = Convert.ToInt32(r[6]), TipoPagoNombre = r[7].ToString(),
                            ChequeraClave = Convert.ToInt32(r[8]), ChequeraNombre = r[9].ToString(), Folio = Convert.ToInt64(r[10]), Estado = Convert.ToBoolean(r[11]),
                            FechaEmision = Convert.ToDateTime(r[12]), FechaEmisionComp = Convert.ToDateTime(r[12]), HoraEmision = r[13] == DBNull.Value ? Convert.ToDateTime(r[12]) : Convert.ToDateTime(r[13]),
                            FechaCancelacion = r[14] as DateTime?, ProveedorClave = Convert.ToInt32(r[15]), ProveedorNombre = r[16].ToString(),
                            MonedaClave = Convert.ToInt32(r[17]), MonedaNombre = r[18].ToString(), TipoCambio = Convert.ToDecimal(r[19]), FacturaProveedor = r[20].ToString(),
                            DetalleTotal = Convert.ToDecimal(r[21]), ImporteCheque = Convert.ToDecimal(r[22]), IdEmpresa = Convert.ToInt32(r[23]), Serie = r[24].ToString(),
                            FolioDetalle = Convert.ToInt64(r[25]), EmpresaDetalleClave = Convert.ToInt32(r[2]), EmpresaDetalleNombre = r[3].ToString(),
                            SucursalDetalleClave = Convert.ToInt32(r[4]), SucursalDetalleNombre = r[5].ToString()
                        });
            }
            // ExtraParams packs four '|' fields: the content, the company break, an ordering token
            // (Orden 2 gives "p.Clave", 1 gives "1", any other "c.Concepto") and the grouping
            // (OrdenadoPor 2 gives "ninguno", else "e.Clave,s.Clave"). For example, Orden 2 with
            // OrdenadoPor 2 ends the string in "|p.Clave|ninguno".
            HttpContext.Current.Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = (p.NombreReporte ?? "").ToUpper(), TipoReporte = "true", Entidad = "rptVerificadorCheques", Hql = "", OcultarEncabezados = false,
                IsTotalesDetalles = p.Contenido.ToString(), NombrePantalla = "", NumeroCeros = "", Rango = p.RangoFechas, ListObject = filas,
                ExtraParams = p.Contenido + "|" + p.SaltoEmpresa + "|" + (p.Orden == 2 ? "p.Clave" : p.Orden == 1 ? "1" : "c.Concepto") + "|" + (p.OrdenadoPor == 2 ? "ninguno" : "e.Clave,s.Clave")
            };
        }
    }
}
