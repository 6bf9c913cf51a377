/*
 * Queries the receivables tables for one client's charge documents that still carry a balance, and
 * turns each result row into a FacturaPorPagar. Each public method resolves its database and
 * payment-configuration services from the Spring context. It then builds a SQL string by
 * concatenation from the company, branch, account and client ids, runs it through ObtenerDataTable
 * on the given connection, and reads the result by column position. A zero or negative company,
 * branch or account id drops that filter, so the query spans all of them. The paged list and the
 * total count use different balance formulas, and the third method only asks whether any open
 * charge is past its due date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using System.Collections;
using System.Data.SqlTypes;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, Int32>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Returns one page of open charges for client idCte, ordered by movement date. start and
        /// limit are row positions, not a page size: start=20, limit=40 keeps positions 21 to 40 of
        /// the ROW_NUMBER sequence, and with both left at 0 no row qualifies.
        /// </summary>
        public IList<FacturaPorPagar> ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idCte, string conn, int start = 0, int limit = 0)
        {
            // The services are looked up by object name on every call. The configuration read here
            // drives both the series exclusion and the later pending-application marking.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionPago _servicioConfigPag = (IServiciosConfiguracionPago)contexto.GetObject("ServiciosConfiguracionPago");

            ConfiguracionPago configuracionPago = _servicioConfigPag.ObtenerConfiguracionPagos();

            IList<FacturaPorPagar> listaFacturaPorPagar = new List<FacturaPorPagar>();


            //-Pagos que no tengan cancelado el movimiento.
            string consultaSumaPago = @"isnull((select sum(det2.importeAbono " + (EsCALNORIA() ? "+" : "-") + @" isnull(det2.diferencia,0)) from tblMovimientosCXCDetalle det2 inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where movcxc2.idEmpresa " + ((idEmp == 0) ? ">0" : (" = " + idEmp)) + " and movcxc2.idSucursal " + ((idSuc == 0) ? "> 0" : (" = " + idSuc)) + " and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuAfectaSerie = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'A' " + ((idCta > 0) ? "and det2.idcxc = det.idcxc" : "") + @"),0)";

            // Sum of the other non-cancelled charges ('C') on the same client, series and number,
            // excluding det itself by id. Added to det.importeCargo this gives the saldo column: a
            // 1000 charge plus a 200 complement minus 300 paid returns 900.
            string consultaSumaComplementosMismoComprobante = @"isnull((select sum(det2.importeCargo ) from tblMovimientosCXCDetalle det2 inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where movcxc2.idEmpresa " + ((idEmp == 0) ? ">0" : (" = " + idEmp)) + " and movcxc2.idSucursal " + ((idSuc == 0) ? "> 0" : (" = " + idSuc)) + " and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuSerie = isnull(det.docuSerie,'') and det2.docuNumero = det.docuNumero and det2.cargoAbono = 'C' and det2.id != det.id " + ((idCta > 0) ? "and det2.idcxc = det.idcxc" : "") + @"),0)";

            // Sum of negative charges on the same document, counted as credit notes. The text
            // starts with a plus sign so it can be appended to an arithmetic expression, and its
            // account filter uses idCta directly rather than det's account.
            string consultaSumaNotasCredito = @" + isnull((select sum(det2.importeCargo) from tblMovimientosCXCDetalle det2 with(nolock) inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where 1=1 " + (idEmp > 0 ? "and movcxc2.idEmpresa = " + idEmp + " " : "") + (idSuc > 0 ? "and movcxc2.idSucursal = " + idSuc + " " : "") + @"and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuSerie = det.docuSerie and det2.docuNumero = det.docuNumero and det2.cargoAbono = 'C'  and det2.importeCargo < 0 " + (idCta > 0 ? "and det2.idcxc = " + idCta + " " : "") + @"and det2.idCliente = " + idCte + "),0) ";

            // Same shape as the credit-note sum but over every other charge on the document,
            // negative ones included, again excluding det by id.
            string consultaSumaComplementosOtroComprobante = @" + isnull((select sum(det2.importeCargo) from tblMovimientosCXCDetalle det2 with(nolock) inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where 1=1 " + (idEmp > 0 ? "and movcxc2.idEmpresa = " + idEmp + " " : "") + (idSuc > 0 ? "and movcxc2.idSucursal = " + idSuc + " " : "") + @"and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuSerie = det.docuSerie and det2.docuNumero = det.docuNumero and det2.cargoAbono = 'C' and det2.id != det.id " + (idCta > 0 ? "and det2.idcxc = " + idCta + " " : "") + @"and det2.idCliente = " + idCte + "),0)";

            // Row filter: keeps det only if its charge, plus the other charges, minus the abonos
            // that point to it, plus the negative charges, stays above zero. Payments are counted
            // here by plain importeAbono, while the displayed saldo adjusts each payment by its
            // diferencia.
            string consultaCargos = @" and ((det.importeCargo) " + consultaSumaComplementosOtroComprobante + @" - isnull((select sum(det2.importeAbono) from tblMovimientosCXCDetalle det2 with(nolock) inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where 1=1 " + (idEmp > 0 ? "and movcxc2.idEmpresa = " + idEmp + " " : "") + (idSuc > 0 ? "and movcxc2.idSucursal = " + idSuc + " " : "") + @"and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuAfectaSerie = det.docuSerie and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'A' " + (idCta > 0 ? "and det2.idcxc = " + idCta + " " : "") + @"and det2.idCliente = " + idCte + "),0) + " + consultaSumaNotasCredito + ") > 0 ";

            // An empty filter means no series is excluded, which is also the outcome when the
            // configuration is null.
            string filtroSerie = "";
            if (configuracionPago != null)
            {
                if (!String.IsNullOrEmpty(configuracionPago.SeriesExcluir))
                {
                    string seriesFormateadas = "";

                    // Series are split on commas with no trimming, so "A, B" excludes 'A' and '
                    // B'. Each entry is quoted and its inner quotes doubled, so O'X becomes
                    // 'O''X'.
                    string[] series = configuracionPago.SeriesExcluir.Split(',');
                    foreach (string serie in series)
                    {
                        seriesFormateadas += "'" + serie.Replace("'", "''") + "',";
                    }
                    // Drops the trailing comma left by the loop. Split returns at least one
                    // element for a non-empty string, so there is always a comma to remove; a lone
                    // "," yields two empty entries, '',''.
                    seriesFormateadas = seriesFormateadas.Substring(0, seriesFormateadas.Length - 1);

                    filtroSerie = " and (det.DocuSerie not in(" + seriesFormateadas + ")) ";
                }
            }

            // The inner query numbers all matching charges by date with ROW_NUMBER and the outer
            // query keeps the requested window. The column order fixes the positions read below: 0
            // series, 1 number, 2 date, 3 due date, 6 saldo, 9 sale id, 12 account, 24 UUID, 25
            // row position, 28 payment type, 29 foreign currency amount, 30 migration UUID, 31
            // financial discount, 32 delivery date. Method and condition come from one payment row
            // (top 1) of the linked sale.
            string consulta = @" select * from ( select det.docuSerie a1 ,det.docuNumero a2,mov.fecha fecha,det.fechaVencimiento a3,isnull(usuario.id,'') a4,det.importeCargo a5,det.importeCargo + " + consultaSumaComplementosMismoComprobante + " - " + consultaSumaPago + @" a9,suc.id a6,suc.Nombre a7,isnull(venta.id,0) a8,isnull(usuario.nombre,'') a10,emp.id a11,det.idcxc a12,emp.clave a13,emp.nombre a14,mon.id a15,mon.clave a16,mon.nombre a17,isnull((select mp.id from tblMetodosPago mp where mp.id = (select top 1 dvep.idMetodoPago from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'MetodoId',isnull((select mp.clave from tblMetodosPago mp where mp.id = (select top 1 dvep.idMetodoPago from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'MetodoClave',isnull((select mp.nombre from tblMetodosPago mp where mp.id = (select top 1 dvep.idMetodoPago from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),'') 'MetodoNombre',isnull((select mp.id from tblFormasPago mp where mp.id = (select top 1 dvep.idCondicion from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'FormaPagoId',isnull((select mp.clave from tblFormasPago mp where mp.id = (select top 1 dvep.idCondicion from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'FormaPagoClave',isnull((select mp.nombre from tblFormasPago mp where mp.id = (select top 1 dvep.idCondicion from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'FormaPagoNombre',isnull(venta.uuid,isnull(det.uuidMigracion,'')) a18, ROW_NUMBER() OVER (ORDER BY mov.fecha asc) as pos , cxc.clave a27, cxc.nombre a28 , isnull(venta.tipoFormaPago,isnull(det.esMigracionPPD,1)) a29 , det.impMonedaExtranjera , isnull(det.uuidMigracion,'') a31, isnull((select descuentoFinanciero from tblDocumentosVentasEmitidos where id  = venta.id),0) 'descuentoFinanciero' , (select fechaEntregado from tblDocumentosVentasEmitidos where id  = venta.id) 'fechaEntregado'  from tblMovimientosCXCDetalle det with(nolock) inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC left join tblDocumentosVentasEmitidos venta with(nolock) on venta.id = det.idVenta left join tblUsuarios usuario with(nolock) on usuario.id = venta.idVendedor left join tblMonedas mon with(nolock) on mon.id = det.idMoneda inner join tblsucursales suc with(nolock) on suc.id = mov.idSucursal inner join tblEmpresas emp with(nolock) on emp.id = mov.idEmpresa inner join tblConceptosCargosAbonosCuentasPorCobrar concepto on concepto.id = det.idConceptoCargoAbonoCXC left join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc where det.cargoAbono = 'C' and det.fechaCancelacion is null and isnull(concepto.NoGeneraSaldo,0) = 0 and det.idCliente = " + idCte + " " + filtroSerie + consultaCargos + (idEmp > 0 ? "and mov.idEmpresa = " + idEmp + " " : "") + (idSuc > 0 ? "and mov.idSucursal = " + idSuc + " " : "") + (idCta > 0 ? "and det.idcxc = " + idCta + " " : "") + ") as tabla WHERE tabla.pos > " + start + " and tabla.pos <= " + limit + "";

            // The window is picked by ROW_NUMBER over mov.fecha, and this final order returns the
            // page in that same date order.
            consulta += " order by tabla.fecha asc ";

            // Every cast below depends on the SQL type of its positional column. Adding or moving
            // a select column shifts all later indexes.
            DataTable tabla = _servicioBaseDatos.ObtenerDataTable(conn, consulta);

            ArrayList lista = new ArrayList();

            foreach (DataRow fila in tabla.Rows)
            {
                FacturaPorPagar facturaPorPagar = new FacturaPorPagar();
                facturaPorPagar.Seleccionado = false;
                facturaPorPagar.Serie = fila[0].ToString();
                facturaPorPagar.Folio = (long)fila[1];
                facturaPorPagar.FechaEmision = (DateTime)fila[2];
                facturaPorPagar.FechaEmisionC = ((DateTime)fila[2]).ToString("dd/MM/yyy");
                // Days between the issue and due dates: a document issued on the 1st and due on
                // the 31st of the same month gives 30.
                facturaPorPagar.DiasPlazo = ((DateTime)fila[3] - (DateTime)fila[2]).Days;
                facturaPorPagar.FechaVence = (DateTime)fila[3];
                facturaPorPagar.Vendedor = fila[4] == DBNull.Value ? null : new UsuarioDTO { Id = (int)fila[4], Nombre = fila[10].ToString() };
                facturaPorPagar.Importe = (decimal)fila[5];
                facturaPorPagar.Saldo = (decimal)fila[6];
                facturaPorPagar.Cuenta = fila[12] != DBNull.Value ? new CuentaDeCuentaPorCobrarDTO { Id = (int)fila[12], Clave = (int)fila[26], Nombre = fila[27].ToString() } : null;
                // Payment type 2 marks the document as PPD. The SQL falls back from the sale's
                // tipoFormaPago to the detail's migration flag and then to 1, which is not PPD.
                facturaPorPagar.EsPpd = (int)fila[28] == 2;
                facturaPorPagar.Sucursal = new SucursalDTO { Id = (int)fila[7], Nombre = fila[8].ToString() };
                facturaPorPagar.Empresa = new EmpresaDTO { Id = (int)fila[11], Clave = (int)fila[13], Nombre = fila[14].ToString() };
                // Currency comes from a left join, so a missing currency reads as DBNull, whose
                // ToString is empty, and Moneda stays unset.
                if (!string.IsNullOrEmpty(fila[15].ToString()))
                    facturaPorPagar.Moneda = new Moneda { Id = (int)fila[15], Clave = (int)fila[16], Nombre = fila[17].ToString() };
                // The exchange rate is read from the foreign currency amount column only when that
                // column is not null.
                if (!string.IsNullOrEmpty(fila[29].ToString()))
                {
                    facturaPorPagar.TipoCambio = Convert.ToDecimal(fila[29]);
                }
                facturaPorPagar.UuidMigracion = fila[30].ToString();
                // Any non-empty migration UUID forces EsPpd to true, overriding the payment type
                // read above.
                if (!string.IsNullOrEmpty(facturaPorPagar.UuidMigracion))
                {
                    facturaPorPagar.EsPpd = true;
                }

                facturaPorPagar.IdVenta = (long)fila[9];
                // Age in whole days from the issue date to today, so the value changes from one
                // day's call to the next.
                facturaPorPagar.DiasTranscurridos = (DateTime.Today - (DateTime)fila[2]).Days;
                facturaPorPagar.MetodoId = Convert.ToInt32(fila[18]);
                facturaPorPagar.MetodoClave = Convert.ToInt32(fila[19]);
                facturaPorPagar.MetodoNombre = fila[20].ToString();
                facturaPorPagar.CondicionId = Convert.ToInt32(fila[21]);
                facturaPorPagar.CondicionClave = Convert.ToInt32(fila[22]);
                facturaPorPagar.CondicionNombre = fila[23].ToString();
                facturaPorPagar.Uuid = fila[24].ToString();
                facturaPorPagar.DescuentoFinanciero = Tools.ToDecimal(Convert.ToDecimal(fila[31]), 2);

                // fechaEntregado comes from a scalar subquery on the sale. It is null when there
                // is no linked sale or no delivery date, and then FechaEntregado keeps its
                // default.
                if (fila[32].GetType() != typeof(DBNull))
                {
                    facturaPorPagar.FechaEntregado = Convert.ToDateTime(fila[32]);
                }

                listaFacturaPorPagar.Add(facturaPorPagar);
            }

            // Marcamos los títulos de crédito aun no aplicados
            if (configuracionPago != null && configuracionPago.NoAplicarPagosCartera)
            {
                // Runs only when the configuration sets NoAplicarPagosCartera, with one extra
                // lookup per returned document, keyed by series and folio.
                foreach (FacturaPorPagar factura in listaFacturaPorPagar)
                {
                    factura.PendienteAplicar = VerificarComprobanteAplicacion(factura.Serie, factura.Folio);
                }
            }

            return listaFacturaPorPagar;
        }


        /// <summary>
        /// Returns how many open charges the client has, with no paging. Its balance filter leaves
        /// out the other charges on the same document, so the count is not derived the same way as
        /// the paged method's rows for the same ids.
        /// </summary>
        public int ObtenerComprobantesPendientesTotales(int idEmp, int idSuc, int idCta, int idCte, string conn)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionPago _servicioConfigPag = (IServiciosConfiguracionPago)contexto.GetObject("ServiciosConfiguracionPago");

            ConfiguracionPago configuracionPago = _servicioConfigPag.ObtenerConfiguracionPagos();

            IList<FacturaPorPagar> listaFacturaPorPagar = new List<FacturaPorPagar>();


            //-Pagos que no tengan cancelado el movimiento.
            string consultaSumaPago = @"isnull((select sum(det2.importeAbono - isnull(det2.diferencia,0)) from tblMovimientosCXCDetalle det2 inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where movcxc2.idEmpresa " + ((idEmp == 0) ? ">0" : (" = " + idEmp)) + " and movcxc2.idSucursal " + ((idSuc == 0) ? "> 0" : (" = " + idSuc)) + " and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuAfectaSerie = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'A' " + ((idCta > 0) ? "and det2.idcxc = det.idcxc" : "") + @"),0)";

            string consultaSumaNotasCredito = @" + isnull((select sum(det2.importeCargo) from tblMovimientosCXCDetalle det2 with(nolock) inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where 1=1 " + (idEmp > 0 ? "and movcxc2.idEmpresa = " + idEmp + " " : "") + (idSuc > 0 ? "and movcxc2.idSucursal = " + idSuc + " " : "") + @"and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuSerie = det.docuSerie and det2.docuNumero = det.docuNumero and det2.cargoAbono = 'C'  and det2.importeCargo < 0 " + (idCta > 0 ? "and det2.idcxc = " + idCta + " " : "") + @"and det2.idCliente = " + idCte + "),0) ";


            // Keeps det when its charge, minus the non-cancelled abonos pointing to it, plus the
            // negative charges on the same document, is above zero.
            string consultaCargos = @" and ((det.importeCargo) - isnull((select sum(det2.importeAbono) from tblMovimientosCXCDetalle det2 with(nolock) inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where 1=1 " + (idEmp > 0 ? "and movcxc2.idEmpresa = " + idEmp + " " : "") + (idSuc > 0 ? "and movcxc2.idSucursal = " + idSuc + " " : "") + @"and det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuAfectaSerie = det.docuSerie and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'A' " + (idCta > 0 ? "and det2.idcxc = " + idCta + " " : "") + @"and det2.idCliente = " + idCte + "),0) + " + consultaSumaNotasCredito + ") > 0 ";

            string filtroSerie = "";
            if (configuracionPago != null)
            {
                if (!String.IsNullOrEmpty(configuracionPago.SeriesExcluir))
                {
                    string seriesFormateadas = "";

                    string[] series = configuracionPago.SeriesExcluir.Split(',');
                    foreach (string serie in series)
                    {
                        seriesFormateadas += "'" + serie.Replace("'", "''") + "',";
                    }
                    seriesFormateadas = seriesFormateadas.Substring(0, seriesFormateadas.Length - 1);

                    filtroSerie = " and (det.DocuSerie not in(" + seriesFormateadas + ")) ";
                }
            }

            // Same joins and positional layout as the paged query for columns 0 to 24, but without
            // the account table, row numbering or the later columns.
            string consulta = @"select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeCargo,det.importeCargo - " + consultaSumaPago + @",suc.id,suc.Nombre,isnull(venta.id,0),isnull(usuario.nombre,''),emp.id,det.idcxc,emp.clave,emp.nombre,mon.id,mon.clave,mon.nombre " +
                ",isnull((select mp.id from tblMetodosPago mp where mp.id = (select top 1 dvep.idMetodoPago from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'MetodoId'" +
                ",isnull((select mp.clave from tblMetodosPago mp where mp.id = (select top 1 dvep.idMetodoPago from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'MetodoClave'" +
                ",isnull((select mp.nombre from tblMetodosPago mp where mp.id = (select top 1 dvep.idMetodoPago from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),'') 'MetodoNombre'" +
                ",isnull((select mp.id from tblFormasPago mp where mp.id = (select top 1 dvep.idCondicion from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'FormaPagoId'" +
                ",isnull((select mp.clave from tblFormasPago mp where mp.id = (select top 1 dvep.idCondicion from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'FormaPagoClave'" +
                ",isnull((select mp.nombre from tblFormasPago mp where mp.id = (select top 1 dvep.idCondicion from tblDocumentosVentasEmitidosPagos dvep where dvep.idDocumentoVentaEmitido = venta.id)),0) 'FormaPagoNombre'" +
                @",isnull(venta.uuid,'') from tblMovimientosCXCDetalle det with(nolock) inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC left join tblDocumentosVentasEmitidos venta with(nolock) on venta.id = det.idVenta left join tblUsuarios usuario with(nolock) on usuario.id = venta.idVendedor left join tblMonedas mon with(nolock) on mon.id = det.idMoneda inner join tblsucursales suc with(nolock) on suc.id = mov.idSucursal inner join tblEmpresas emp with(nolock) on emp.id = mov.idEmpresa inner join tblConceptosCargosAbonosCuentasPorCobrar concepto on concepto.id = det.idConceptoCargoAbonoCXC where det.cargoAbono = 'C' and det.fechaCancelacion is null and isnull(concepto.NoGeneraSaldo,0) = 0 and det.idCliente = " + idCte + " " + filtroSerie + consultaCargos + (idEmp > 0 ? "and mov.idEmpresa = " + idEmp + " " : "") + (idSuc > 0 ? "and mov.idSucursal = " + idSuc + " " : "") + (idCta > 0 ? "and det.idcxc = " + idCta + " " : "") + "";
            consulta += " order by mov.fecha asc ";

            DataTable tabla = _servicioBaseDatos.ObtenerDataTable(conn, consulta);

            ArrayList lista = new ArrayList();

            foreach (DataRow fila in tabla.Rows)
            {
                FacturaPorPagar facturaPorPagar = new FacturaPorPagar();
                facturaPorPagar.Seleccionado = false;
                facturaPorPagar.Serie = fila[0].ToString();
                facturaPorPagar.Folio = (long)fila[1];
                facturaPorPagar.FechaEmision = (DateTime)fila[2];
                facturaPorPagar.FechaEmisionC = ((DateTime)fila[2]).ToString("dd/MM/yyy");
                facturaPorPagar.DiasPlazo = ((DateTime)fila[3] - (DateTime)fila[2]).Days;
                facturaPorPagar.FechaVence = (DateTime)fila[3];
                facturaPorPagar.Vendedor = fila[4] == DBNull.Value ? null : new UsuarioDTO { Id = (int)fila[4], Nombre = fila[10].ToString() };
                facturaPorPagar.Importe = (decimal)fila[5];
                facturaPorPagar.Saldo = (decimal)fila[6];
                // Only the account id is filled, since this query does not join the account table
                // for its key or name.
                facturaPorPagar.Cuenta = fila[12] != DBNull.Value ? new CuentaDeCuentaPorCobrarDTO { Id = (int)fila[12] } : null;
                facturaPorPagar.Sucursal = new SucursalDTO { Id = (int)fila[7], Nombre = fila[8].ToString() };
                facturaPorPagar.Empresa = new EmpresaDTO { Id = (int)fila[11], Clave = (int)fila[13], Nombre = fila[14].ToString() };
                if (!string.IsNullOrEmpty(fila[15].ToString()))
                    facturaPorPagar.Moneda = new Moneda { Id = (int)fila[15], Clave = (int)fila[16], Nombre = fila[17].ToString() };
                facturaPorPagar.IdVenta = (long)fila[9];
                facturaPorPagar.DiasTranscurridos = (DateTime.Today - (DateTime)fila[2]).Days;
                facturaPorPagar.MetodoId = Convert.ToInt32(fila[18]);
                facturaPorPagar.MetodoClave = Convert.ToInt32(fila[19]);
                facturaPorPagar.MetodoNombre = fila[20].ToString();
                facturaPorPagar.CondicionId = Convert.ToInt32(fila[21]);
                facturaPorPagar.CondicionClave = Convert.ToInt32(fila[22]);
                facturaPorPagar.CondicionNombre = fila[23].ToString();
                facturaPorPagar.Uuid = fila[24].ToString();

                listaFacturaPorPagar.Add(facturaPorPagar);
            }

            if (configuracionPago != null && configuracionPago.NoAplicarPagosCartera)
            {
                foreach (FacturaPorPagar factura in listaFacturaPorPagar)
                {
                    factura.PendienteAplicar = VerificarComprobanteAplicacion(factura.Serie, factura.Folio);
                }
            }

            // The result is the number of rows the query returned.
            return listaFacturaPorPagar.Count;
        }

        /// <summary>
        /// Returns true as soon as any open charge belonging to the client, or to a client whose
        /// idClienteCabecera is idCte, has a due date before today. Null due dates are skipped, and
        /// an empty result gives false.
        /// </summary>
        public bool TieneComprobantesVencidos(int idEmp, int idSuc, int idCta, int idCte, string conn)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionPago _servicioConfigPag = (IServiciosConfiguracionPago)contexto.GetObject("ServiciosConfiguracionPago");

            ConfiguracionPago configuracionPago = _servicioConfigPag.ObtenerConfiguracionPagos();

            IList<FacturaPorPagar> listaFacturaPorPagar = new List<FacturaPorPagar>();


            // A charge counts as open when its amount minus the non-cancelled abonos pointing to
            // it is above zero, with no diferencia or credit-note adjustment. The abonos must
            // belong to idCte, or else the outer row must belong to one of its linked clients. The
            // company and branch filters fall back to ">0" when their ids are 0.
            string consultaCargos = "select det.fechaVencimiento from tblMovimientosCXCDetalle det with(nolock) inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC where det.cargoAbono = 'C' and det.fechaCancelacion is null " +
            " and (det.importeCargo - isnull((select sum(det2.importeAbono) from tblMovimientosCXCDetalle det2 with(nolock) inner join tblMovimientosCXC movcxc2 with(nolock) on det2.idMovimientoCXC = movcxc2.id where movcxc2.idEmpresa " + ((idEmp == 0) ? ">0" : (" = " + idEmp)) + " and movcxc2.idSucursal " + ((idSuc == 0) ? "> 0" : (" = " + idSuc)) + " and " +
            " det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuAfectaSerie = det.docuSerie and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'A' " + ((idCta > 0) ? " and det2.idcxc = " + idCta : "") + @" and (det2.idCliente = " + idCte + " or (det.idCliente in (select id from tblClientes with(nolock) where idClienteCabecera = " + idCte + @")) ) ),0)) > 0" +
            (idEmp > 0 ? " and mov.idEmpresa = " + idEmp : "") + (idSuc > 0 ? " and mov.idSucursal = " + idSuc : "") + (idCta > 0 ? " and det.idcxc = " + idCta : "") + " and (det.idCliente = " + idCte + " or (det.idCliente in (select id from tblClientes with(nolock) where idClienteCabecera = " + idCte + ")) )";

            consultaCargos += " order by mov.fecha asc ";

            DataTable tabla = _servicioBaseDatos.ObtenerDataTable(conn, consultaCargos);

            foreach (DataRow fila in tabla.Rows)
            {
                if (fila[0] != DBNull.Value)
                {
                    // DateTime.Today is midnight of the current day, so a document due today at
                    // midnight is not yet counted as overdue.
                    if ((DateTime)fila[0] < DateTime.Today)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
