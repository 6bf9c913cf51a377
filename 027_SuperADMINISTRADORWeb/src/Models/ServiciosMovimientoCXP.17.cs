/*
 * Reads open accounts-payable documents, meaning credit rows ('A') in the movement detail table
 * that are not cancelled, through SQL text assembled in code. Each method resolves its services
 * from the Spring context on every call, builds one base query, and appends filters only for
 * positive ids. It then maps each DataRow by column position into a DTO. The first method computes
 * the balance in C# and drops repeated documents; the other two compute the balance inside the
 * SQL. The column positions read from each row must stay in step with that method's select list.
 */
namespace SuperADMINISTRADOR.Web.Models {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;

    using System.Collections;
    using System.Data.SqlClient;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;

    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP {

        /// <summary>
        /// Lists documents for cheque payment. Rows must come from account classes 2130 or 2230,
        /// have a concept type other than 140, and carry a document number or a supplier invoice.
        /// Supplier matching depends on two global settings. The balance is Importe minus the
        /// charges recorded against each document, and only documents with a positive balance are
        /// returned, sorted by emission date.
        /// </summary>
        public IList<FacturaPorPagarCXP> ObtenerComprobantesPendientes(int idEmp, int idSuc, int idCta, int idProveedor, string conn, bool Tesoreria = true, int idTipoCheque = 0) {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var servicioTipoCheque = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoCheque)ctx.GetObject("ServiciosTipoCheque");
            IList<FacturaPorPagarCXP> facturas = new List<FacturaPorPagarCXP>();

            // The transaction for the current database is passed to the two supplier lookups
            // below, which need it for their ExecuteScalar calls.
            SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            int idCxP = 0;
            // When a cheque type is given, its payable account id later narrows the results to
            // that account (see the filter on idCxP).
            if (idTipoCheque > 0) {
                var tipoChequeEncontrado = servicioTipoCheque.FindById(idTipoCheque);
                idCxP = tipoChequeEncontrado.Cxp.Id;
            }
            
            // Two settings, looked up by field name for the session's company and branch, decide
            // whether supplier documents are matched by RFC, by supplier clave, or by plain
            // supplier id.
            var servicioDiversillos = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            var diversilloRFC = servicioDiversillos.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosChequesCXPCompConSaldoRFC", Convert.ToInt32(sm.idEmpresa), Convert.ToInt32(sm.idSucursal) });
            ConfiguracionGlobal diversilloClave = servicioDiversillos.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosChequesCXPCompConSaldoClave", Convert.ToInt32(sm.idEmpresa), Convert.ToInt32(sm.idSucursal) });

            // A missing setting counts as false. If both settings are true, RFC matching wins
            // because it is tested first.
            bool filtroConRFC = diversilloRFC != null ? Convert.ToBoolean(diversilloRFC.Valor) : false;
            bool filtroPorClave = diversilloClave != null ? Convert.ToBoolean(diversilloClave.Valor) : false;

            // Column 14 is the first linked cheque detail id, or 0. The last column (36) is the
            // amount paid: the sum of importeCargo plus diferencia over non-cancelled charge rows
            // from any supplier with this row's supplier clave that point at the same serie (nulls
            // compared as empty), number and supplier invoice.
            string query = "select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeAbono,0"
                    + ",suc.id, suc.Nombre, det.idCompra, isnull(usuario.nombre,''), emp.id, det.idcxp, det.facturaProveedor, isnull((select top 1 id from tblChequeDetalle as cd where cd.idMovimientoCXPDetalle = det.id),0), det.id, det.subtotal,det.iva, emp.clave, emp.nombre,'','',det.idConceptoCargoAbonoCXP,mon.id,mon.clave,mon.nombre,suc.Clave, det.ivaGrabado, det.ivaRetenido, det.isrRetenido, det.subtotalTasa0, det.subtotalExento, det.ieps, det.tipoCambio, det.subtotalGrabado,det.UUID,isnull((select sum(det2.importeCargo + isnull(det2.diferencia,0))from tblMovimientosCXPDetalle det2  "+
                    "left join tblProveedores p2 on p2.id  = det2.idProveedor where det2.fechaCancelacion is null and p2.clave = p.clave and isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0) " +
                    "from tblMovimientosCXPDetalle det inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP "+
                    "inner join tblEmpresas emp on emp.id = mov.idEmpresa inner join tblsucursales suc on suc.id = mov.idSucursal "+
                    "inner join tblConceptosCargosAbonosCuentasPorPagar as con on con.id = det.idConceptoCargoAbonoCXP " +
                    "inner join tblTiposConceptosCargosAbonosCuentasPorPagar as tccacpp on tccacpp.id = con.idClase " +
                    "left join tblDocumentosComprasEmitidos compra on compra.id = det.idCompra left join tblUsuarios usuario on usuario.id = compra.idVendedor "+
                    "left join tblCuentasDeCuentasPorPagar as ccxp on ccxp.id  = det.idcxp " +
                    "left join tblTiposCuentasPorPagar as tcxp on tcxp.id = ccxp.idClaseCuentaPorPagar " +
                    "left join tblProveedores p on p.id  = det.idProveedor "+
                    "left join tblMonedas mon on mon.id = det.idMoneda " +
                    "where 1=1 and (tcxp.clave = 2130 or tcxp.clave = 2230) and (tccacpp.clave <> 140 " +
                    "and (det.docuNumero <> 0 or LEN(isnull(det.facturaProveedor,'')) > 0) ) and det.cargoAbono = 'A' and det.fechaCancelacion is null ";
            // Zero or negative ids add no condition. For example, idEmp=3 with idSuc=0 appends
            // only " and mov.idEmpresa = 3".
            if (idEmp > 0) {
                query = query + " and mov.idEmpresa = " + idEmp;
            }
            if (idSuc > 0) {
                query = query + " and mov.idSucursal = " + idSuc;
            }
            if (idCta > 0) {
                query = query + " and det.idcxp = " + idCta;
            }
            // This can stack with the idCta condition, and the two det.idcxp conditions together
            // match nothing if their ids differ.
            if (idTipoCheque > 0 && idCxP > 0) {
                query = query + " and det.idcxp = " + idCxP;
            }
            if (idProveedor > 0) {
                if (filtroConRFC) {
                    // The supplier's RFC is embedded with single quotes doubled, and a null RFC
                    // becomes an empty string. Every supplier record sharing that RFC then
                    // matches.
                    string rfc = (string)servicioBaseDatos.ExecuteScalar(tran, "select p.RFC from tblProveedores p WITH(NOLOCK) where id  = "+idProveedor);
                    query += " and p.rfc = '" + (rfc ?? "").Replace("'", "''") + "' ";
                }
                else if (filtroPorClave) {
                    // Matching on the clave widens results to all supplier records that share the
                    // selected supplier's clave.
                    int clave = (int)servicioBaseDatos.ExecuteScalar(tran, "select p.clave from tblProveedores p WITH(NOLOCK) where id  = " + idProveedor);
                    query += " and p.clave = " + clave;
                }
                else
                {
                    // With neither setting enabled, only rows of the exact supplier id match.
                    query += " and det.idProveedor = " + idProveedor;
                }
            }
            // This ordering is required by the duplicate check below, which compares each row only
            // with the entry added just before it.
            query += " order by det.docuSerie asc, det.docuNumero asc, det.facturaProveedor asc";

            // The list query runs on the conn argument, not on the transaction used for the
            // supplier lookups.
            DataTable resultado = servicioBaseDatos.ObtenerDataTable(conn, query);

            int posicion = 0;
            foreach (DataRow row in resultado.Rows) {
                int tipoComprobante = 0;
                // Column 22 is the concept id. An empty value counts as 0 and keeps the row, while
                // rows with concept 5 are skipped.
                if (!String.IsNullOrEmpty(row[22].ToString()))
                {
                    tipoComprobante = int.Parse(row[22].ToString());
                }
                if (tipoComprobante != 5)
                {
                    FacturaPorPagarCXP factura = new FacturaPorPagarCXP();
                    factura.Seleccionado = false;
                    factura.Serie = row[0].ToString();
                    factura.Folio = (long)row[1];
                    factura.FechaEmision = (DateTime)row[2];
                    // DiasPlazo is the whole days between emission and due date. For example, 1
                    // March to 31 March gives 30.
                    factura.DiasPlazo = ((DateTime)row[3] - (DateTime)row[2]).Days;
                    factura.FechaVence = (DateTime)row[3];
                    // Vendedor stays null only when the column is DBNull, and its name comes from
                    // column 10.
                    factura.Vendedor = row[4] == DBNull.Value ? null : new UsuarioDTO { Id = (int)row[4], Nombre = row[10].ToString() };
                    factura.Importe = (decimal)row[5];
                    factura.Saldo = 0;
                    factura.Cuenta = row[12] != DBNull.Value ? new CuentaDeCuentaPorPagarDTO { Id = (int)row[12] } : null;
                    factura.FacturaProveedor = row[13].ToString() == "" ? "" : row[13].ToString();
                    // ExisteCheque holds the id of a linked cheque detail, or 0 when none exists.
                    factura.ExisteCheque = int.Parse(row[14].ToString());
                    factura.Sucursal = new SucursalDTO { Id = (int)row[7], Clave = (int)row[26], Nombre = row[8].ToString() };
                    factura.Empresa = new EmpresaDTO { Id = (int)(row[11]), Clave = (int)(row[18]), Nombre = row[19].ToString() };
                    factura.Otro1 = row[20].ToString();
                    factura.Otro2 = row[21].ToString();
                    factura.IdCompra = row[9] != DBNull.Value ? (long?)(row[9]) : null;
                    factura.IdMovimientoCXPDetalle = (long)row[15];
                    factura.SubTotal = row[16] == DBNull.Value ? 0 : (decimal)row[16];
                    factura.Iva = row[17] == DBNull.Value ? 0 : (decimal)row[17];
                    factura.Moneda = row[23] == DBNull.Value ? null : new Moneda { Id = (int)row[23], Clave = (int)row[24], Nombre = row[25].ToString() };
                  
                    factura.IvaGrabado = row[27] == DBNull.Value ? 0 : (decimal)row[27];
                    factura.IvaRetenido = row[28] == DBNull.Value ? 0 : (decimal)row[28];
                    factura.IsrRetenido = row[29] == DBNull.Value ? 0 : (decimal)row[29];
                    factura.SubtotalTasa0 = row[30] == DBNull.Value ? 0 : (decimal)row[30];
                    factura.SubtotalExento = row[31] == DBNull.Value ? 0 : (decimal)row[31];
                    factura.Ieps = row[32] == DBNull.Value ? 0 : (decimal)row[32];
                    factura.TipoCambio = row[33] == DBNull.Value ? 0 : (decimal)row[33];
                    factura.SubtotalGrabado = row[34] == DBNull.Value ? 0 : (decimal)row[34];
                    factura.UUID = row[35].ToString();
                    // Pagado is never DBNull, because the subquery is wrapped in isnull(...,0).
                    factura.Pagado = (decimal)row[36];
                    // posicion always equals facturas.Count, so posicion - 1 is the last entry
                    // added. With sorted rows A-10-X, A-10-X, A-11-X, two entries result and the
                    // first of the repeated rows is kept.
                    if (facturas.Count > 0)
                    {
                        if (facturas[posicion - 1].Serie != factura.Serie || facturas[posicion - 1].Folio != factura.Folio || facturas[posicion - 1].FacturaProveedor != factura.FacturaProveedor)
                        {
                            facturas.Add(factura);
                            posicion++;
                        }
                    }
                    else
                    {
                        facturas.Add(factura);
                        posicion++;
                    }
                }
            }


            // The balance is computed after deduplication. For example, Importe 1000 with Pagado
            // 400 gives Saldo 600 and the document is kept, while Pagado 1000 gives 0 and it is
            // dropped.
            IList<FacturaPorPagarCXP> facturasConSaldo = new List<FacturaPorPagarCXP>();
            foreach (FacturaPorPagarCXP facturaconSaldo in facturas)
            {
                facturaconSaldo.Saldo = facturaconSaldo.Importe - facturaconSaldo.Pagado;
                if (facturaconSaldo.Saldo > 0)
                {
                    facturasConSaldo.Add(facturaconSaldo);
                }
            }

            // OrderBy is a stable sort, so documents with the same emission date keep the serie,
            // number and invoice order from the query.
            facturasConSaldo = facturasConSaldo.OrderBy(p => p.FechaEmision).ToList();

            return facturasConSaldo;
        }

        /// <summary>
        /// Treasury variant. The balance column subtracts only importeCargo of charges from the
        /// same supplier id, without diferencia. Only positive balances are returned, ordered by
        /// movement date, with no concept or account-class restriction.
        /// </summary>
        public IList<ChequeDetalle> ObtenerComprobantesPendientesTesoreria(int idEmp, int idSuc, int idCta, int idProveedor, string conn)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ChequeDetalle> facturas = new List<ChequeDetalle>();

            // Column 6 is the balance, and the WHERE clause repeats the same subquery to keep rows
            // whose balance is above 0.
            string query = "select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeAbono"
                    + ",det.importeAbono - isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and "
                    + "isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0),suc.id, "
                    + "suc.Nombre, isnull(compra.id,0), isnull(usuario.nombre,''), emp.id, det.idcxp, det.facturaProveedor from tblMovimientosCXPDetalle det inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP "
                    + "left join tblDocumentosComprasEmitidos compra on compra.id = det.idCompra left join tblUsuarios usuario on usuario.id = compra.idVendedor "
                    + "inner join tblsucursales suc on suc.id = mov.idSucursal "
                    + "inner join tblEmpresas emp on emp.id = mov.idEmpresa where det.cargoAbono = 'A' and det.fechaCancelacion is null "
                    + " and (det.importeAbono - "
                    + "isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and "
                    + "isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0)) > 0";
            if (idEmp > 0)
            {
                query = query + " and mov.idEmpresa = " + idEmp;
            }
            if (idSuc > 0)
            {
                query = query + " and mov.idSucursal = " + idSuc;
            }
            if (idCta > 0)
            {
                query = query + " and det.idcxp = " + idCta;
            }
            // Unlike the other filters, the supplier condition is always appended, so idProveedor
            // 0 becomes the literal condition det.idProveedor = 0.
            query = query + " and det.idProveedor = " + idProveedor;
            query += " order by mov.fecha asc ";

            DataTable resultado = servicioBaseDatos.ObtenerDataTable(conn, query);

            foreach (DataRow row in resultado.Rows)
            {
                // IdCompra comes from isnull(compra.id,0), so documents without a purchase get 0
                // here rather than null.
                facturas.Add(new ChequeDetalle
                {
                    Seleccionado = false,
                    Serie = row[0].ToString(),
                    Folio = (long)row[1],
                    FechaEmision = (DateTime)row[2],
                    FechaVence = (DateTime)row[3],
                    Importe = (decimal)row[5],
                    Saldo = (decimal)row[6],
                    Sucursal = new SucursalDTO { Id = (int)row[7] , Nombre = row[8].ToString() },
                    Empresa = new EmpresaDTO { Id = (int)(row[11]) },
                    IdCompra = (long)row[9],
                });
            }
            // The list is in the SQL order, by movement date ascending.
            return facturas;
        }

        /// <summary>
        /// Scheduling variant. It takes uncancelled credits whose concept has clave 101 and whose
        /// account class id is not 1, that are not yet marked programado, and whose balance is
        /// nonzero (negative balances included). The caller's where text is added to these
        /// conditions. Every returned row costs one extra query to set Usado.
        /// </summary>
        public IList<ProgramacionChequeDetalle> ObtenerComprobantesPendientesTesoreriaProg(int idEmp, int idSuc, int idCta, int idProveedor, string conn, string where)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ProgramacionChequeDetalle> detalles = new List<ProgramacionChequeDetalle>();

            where = where.Replace("where", "and");
            // Before this, every occurrence of "where" in the caller's text is replaced by "and",
            // so the text can be appended after the fixed conditions; any other "where" inside it
            // is replaced too. The inner join on payment methods leaves out documents whose
            // supplier has no payment method.
            string query = "select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeAbono"
                    + ",det.importeAbono - isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and "
                    + "isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0), suc.id, "
                    + "suc.Nombre, isnull(compra.id,0), isnull(usuario.nombre,''), emp.id, det.idcxp, det.facturaProveedor, emp.Clave, emp.Nombre, suc.Clave, "
                    + "p.id, p.clave, p.nombre, mp.id, mp.clave, mp.nombre, det.id, det.programado, det.cargoAbono, m.id, m.clave, m.nombre, det.tipoCambio, "
                    + "cxp.id, cxp.clave, cxp.nombre, det.subtotalGrabado, det.ivaGrabado, det.ivaRetenido, det.isrRetenido, det.subtotalTasa0, det.subtotalExento, det.ieps, det.Subtotal, det.Iva "
                    + "from tblMovimientosCXPDetalle det inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP "
                    + "left join tblDocumentosComprasEmitidos compra on compra.id = det.idCompra left join tblUsuarios usuario on usuario.id = compra.idVendedor "
                    + "left join tblCuentasDeCuentasPorPagar as cxp on cxp.id = det.idcxp "
                    + "left join tblConceptosCargosAbonosCuentasPorPagar as conc on conc.id = det.idConceptoCargoAbonoCXP "
                    + "left join tblTiposConceptosCargosAbonosCuentasPorPagar as tconc on tconc.id = conc.idClase "
                    + "left join tblTiposCuentasPorPagar as tcxp on tcxp.id = cxp.idClaseCuentaPorPagar "
                    + "inner join tblsucursales suc on suc.id = mov.idSucursal "
                    + "inner join tblEmpresas emp on emp.id = mov.idEmpresa "
                    + "left join tblProveedores as p on p.id = det.idProveedor "
                    + "inner join tblMetodosPago as mp on mp.id = p.idMetodoPago "
                    + "left join tblMonedas as m on m.id = det.idMoneda "
                    + "where tcxp.id != 1 and det.cargoAbono = 'A' and (conc.clave = 101) and det.fechaCancelacion is null and isnull(det.programado,0) <> 1 "
                    + "and (det.importeAbono - isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and "
                    + "isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0)) <> 0 "
                    + where;
            // These id filters follow the caller's text, and each one applies only for a positive
            // id.
            if (idEmp > 0)
            {
                query = query + " and mov.idEmpresa = " + idEmp;
            }
            if (idSuc > 0)
            {
                query = query + " and mov.idSucursal = " + idSuc;
            }
            if (idCta > 0)
            {
                query = query + " and det.idcxp = " + idCta;
            }
            if (idProveedor > 0)
            {
                query = query + " and det.idProveedor = " + idProveedor;
            }
            // Results are grouped by supplier name, and by movement date within each supplier.
            query += " order by p.nombre asc, mov.fecha asc ";

            DataTable resultado = servicioBaseDatos.ObtenerDataTable(conn, query);

            foreach (DataRow row in resultado.Rows)
            {
                // Only the part before the first hyphen of the supplier invoice is kept. For
                // example, "F123-2" becomes "F123", and that value is used both in the DTO and in
                // the lookup below.
                string facturaProveedor = row[13].ToString() == "" ? "" : row[13].ToString().Split('-')[0];

                ProgramacionChequeDetalle detalle = new ProgramacionChequeDetalle();
                detalle.Seleccionado = false;
                detalle.Serie = row[0].ToString();
                detalle.Folio = (long)row[1];
                detalle.FechaEmision = (DateTime)row[2];
                // Same calculation as in the cheque listing: the whole days between emission and
                // due date.
                detalle.DiasPlazo = ((DateTime)row[3] - (DateTime)row[2]).Days;
                detalle.FechaVence = (DateTime)row[3];
                detalle.Importe = (decimal)row[5];
                detalle.Saldo = (decimal)row[6];
                detalle.FacturaProveedor = facturaProveedor;
                detalle.Sucursal = new SucursalDTO { Id = (int)row[7], Clave = (int)row[16], Nombre = row[8].ToString() };
                detalle.Empresa = new EmpresaDTO { Id = (int)row[11], Clave = (int)row[14], Nombre = row[15].ToString() };
                detalle.IdCompra = (long)row[9];
                detalle.Proveedor = new ProveedorDTO { Id = (int)row[17], Clave = (int)row[18], Nombre = row[19].ToString() };
                detalle.IdMovimientoCXPDetalle = (long)row[23];
                // DBNull.ToString() returns an empty string, so Moneda is set only when the
                // currency join found a row.
                if (!String.IsNullOrEmpty(row[26].ToString()))
                {
                    detalle.Moneda = new Moneda { Id = (int)row[26], Clave = (int)row[27], Nombre = row[28].ToString() };
                }
                // The exchange rate is parsed from its string form, and a DBNull value leaves
                // TipoCambio unchanged.
                if (!String.IsNullOrEmpty(row[29].ToString()))
                {
                    detalle.TipoCambio = decimal.Parse(row[29].ToString());
                }
                // The entry is added before its Usado, IdCompra and amount fields are filled in;
                // those later changes act on the same object held in the list.
                detalles.Add(detalle);

                // This marks the document as used if any scheduled cheque detail shares its folio,
                // serie (quotes doubled) and shortened supplier invoice. Any returned id other
                // than "0" sets Usado.
                string qr = "select pcd.id from tblProgramacionChequeDetalle as pcd "
                                        + " where pcd.folio = " + (long)row[1] + " and pcd.serie ='" + row[0].ToString().Replace("'", "''") + "' and pcd.facturaProveedor ='" +
                                        facturaProveedor.Replace("'", "''") + "'";
                DataTable chequeDetalleCollection = servicioBaseDatos.ObtenerDataTable(conn, qr);
                foreach (DataRow rowAux in chequeDetalleCollection.Rows)
                {
                    if (rowAux[0].ToString() != "0")
                    {
                        detalle.Usado = true;
                    }
                }
                // The SQL returns 0 for a missing purchase, and here that 0 is turned back into
                // null.
                if (detalle.IdCompra == 0)
                {
                    detalle.IdCompra = null;
                }

                // The account values are parsed from their string forms, since columns 30–32 come
                // from the account join.
                detalle.Cuenta = new CuentaDeCuentaPorPagar { Id = int.Parse(row[30].ToString()), Clave = int.Parse(row[31].ToString()), Nombre = row[32].ToString() };
                // The tax and subtotal columns can be DBNull through the nullable detail fields,
                // so ValorDecimal maps those to 0.
                detalle.SubtotalGrabado = ValorDecimal(row[33]);
                detalle.IvaGrabado = ValorDecimal(row[34]);
                detalle.IvaRetenido = ValorDecimal(row[35]);
                detalle.IsrRetenido = ValorDecimal(row[36]);
                detalle.SubtotalTasa0 = ValorDecimal(row[37]);
                detalle.SubtotalExento = ValorDecimal(row[38]);
                detalle.Ieps = ValorDecimal(row[39]);
                detalle.Subtotal = ValorDecimal(row[40]);
                detalle.Iva = ValorDecimal(row[41]);
            }
            return detalles;
        }

        /// <summary>
        /// Turns a cell value into a decimal, treating null and DBNull as 0, because
        /// DBNull.ToString() is empty. Any other value goes through ToString and decimal.Parse in
        /// the current culture. For example, a decimal 125.50 becomes "125.50" and parses back to
        /// 125.50.
        /// </summary>
        private static decimal ValorDecimal(object valor)
        {
            if (valor == null || String.IsNullOrEmpty(valor.ToString()))
            {
                return 0;
            }
            return decimal.Parse(valor.ToString());
        }
    }
}
