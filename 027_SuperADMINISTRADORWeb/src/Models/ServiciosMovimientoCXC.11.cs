/*
 * Builds the list of a salesperson's unpaid receivables, each with its remaining balance. The list
 * comes from one SQL query that joins the receivables detail with sales, users, currencies,
 * clients, branches and companies. Each returned row becomes a FacturaPorPagar. When the payment
 * configuration enables NoAplicarPagosCartera, each document is then checked for a recorded
 * payment that has not yet been applied.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web.Mvc;

    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;

    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>,
                                          IServiciosMovimientoCXC
    {
        /// <summary>
        /// Obtener los comprobantes del vendedor
        /// </summary>
        public IList<FacturaPorPagar> ObtenerComprobantesPendientesVendedor(int idEmp, int idSuc, int idCta, int idVendedor, string conn)
        {
            // Both services are fetched by name from the Spring context registry on every call,
            // not held as fields.
            IApplicationContext _context = ContextRegistry.GetContext();
            var _servDB = (IServiciosBaseDatos)_context.GetObject("ServiciosBaseDatos");

            var _servCfgPago = (IServiciosConfiguracionPago)_context.GetObject("ServiciosConfiguracionPago");
            // Read before the query runs; its NoAplicarPagosCartera flag decides whether the
            // per-document check runs at the end.
            var _cfgPago = _servCfgPago.ObtenerConfiguracionPagos();

            IList<FacturaPorPagar> fpp = new List<FacturaPorPagar>();
            // Selects non-cancelled charge rows ('C') of sales made by the salesperson. Column 6
            // is the balance: the charge minus the sum of non-cancelled abonos ('A') that point at
            // the same client, series, number and account, each abono reduced by its diferencia.
            // An id of 0 for company or branch turns its condition into "> 0", so any value
            // matches. The WHERE clause keeps a row only when a second balance, computed without
            // diferencia and limited to idCta and to clients assigned to the salesperson, is above
            // zero.
            string cmd = "select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeCargo," +
            "det.importeCargo - isnull((select sum(det2.importeAbono - isnull(det2.diferencia,0)) from tblMovimientosCXCDetalle det2 " +
            " inner join tblMovimientosCXC movcxc2 on det2.idMovimientoCXC = movcxc2.id "+
            "inner join tblclientes ccc on ccc.id = det2.idcliente " +
            "where movcxc2.idEmpresa "+(idEmp==0?">0":" = "+idEmp)+" and movcxc2.idSucursal "+(idSuc==0?"> 0":" = "+idSuc)+ " and  det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuAfectaSerie = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero " +
            "and det2.cargoAbono = 'A' and det2.idcxc = det.idcxc),0), " +
            "suc.id, suc.Nombre, isnull(venta.id,0), isnull(usuario.nombre,''), " +
            "emp.id, det.idcxc, emp.clave,emp.nombre,mon.id,mon.clave,mon.nombre, c.id, c.clave, c.nombre from tblMovimientosCXCDetalle det " +
            "inner join tblMovimientosCXC mov on mov.id = det.idMovimientoCXC " +
            "left join tblDocumentosVentasEmitidos venta on venta.id = det.idVenta left join tblUsuarios usuario on usuario.id = venta.idVendedor left join tblMonedas mon on mon.id = det.idMoneda left join tblclientes c on c.id = det.idCliente " +
            "inner join tblsucursales suc on suc.id = mov.idSucursal inner join" +
            " tblEmpresas emp on emp.id = mov.idEmpresa " +
            "where venta.idVendedor = "+idVendedor+" and det.cargoAbono = 'C' and det.fechaCancelacion is null " +
            " and (det.importeCargo - isnull((select sum(det2.importeAbono) from tblMovimientosCXCDetalle det2 "+
                "  inner join tblMovimientosCXC movcxc2 on det2.idMovimientoCXC = movcxc2.id "+
                "inner join tblclientes cc on cc.id = det2.idcliente "+
                "where movcxc2.idEmpresa " + (idEmp == 0 ? ">0" : " = " + idEmp) + " and movcxc2.idSucursal " + (idSuc == 0 ? "> 0" : " = " + idSuc) + " and  det2.fechaCancelacion is null and det2.idCliente = det.idCliente and det2.docuAfectaSerie = det.docuSerie and det2.docuAfectaNumero = det.docuNumero " +
                "and det2.cargoAbono = 'A'  and det2.idcxc = " + idCta + " and cc.idVendedorAsignado = " + idVendedor + " ),0)) > 0";
            // Company, branch and account filters are added only for positive ids, so 0 leaves
            // that dimension unfiltered.
            if (idEmp > 0)
            {
                cmd += " and mov.idEmpresa = " + idEmp;
            }
            if (idSuc > 0)
            {
                cmd += " and mov.idSucursal = " + idSuc;
            }
            if (idCta > 0)
            {
                cmd += " and det.idcxc = " + idCta;
            }
            // A client matches when the salesperson is either its first or its second assigned
            // salesperson.
            cmd += string.Format(" and (c.idVendedorAsignado = {0} or c.idVendedorAsignado2 = {0})", idVendedor);
            // Oldest issue date first, so the list keeps that order.
            cmd += " order by mov.fecha asc ";

            // obtenemos los datos de la tabla
            System.Data.DataTable dtTable = _servDB.ObtenerDataTable(conn, cmd);

            // recorrer la tabla para crear modelo de la vista
            foreach (System.Data.DataRow row in dtTable.Rows)
            {
                var fac = new FacturaPorPagar();
                fac.Seleccionado = false;
                fac.Serie = row[0].ToString();
                // The reading below relies on the SELECT column order: 0-3 document and dates, 5-6
                // amount and balance, 7-8 branch, 9 sale, 11-14 company, 12 account, 15-17
                // currency, 18-20 client.
                fac.Folio = (long)row[1];
                
                fac.FechaEmision = (DateTime)row[2];
                // Credit term is the gap between due date and issue date, e.g. due 30 days after
                // issue gives 30.
                fac.DiasPlazo = ((DateTime)row[3] - (DateTime)row[2]).Days;
                fac.FechaVence = (DateTime)row[3];

                fac.Vendedor = row[4] == System.DBNull.Value ? null : new UsuarioDTO { Id = (int)row[4], Nombre = row[10].ToString() };
                fac.Importe = (decimal)row[5];
                fac.Saldo = (decimal)row[6];
                fac.Cuenta = row[12]!=System.DBNull.Value ? new CuentaDeCuentaPorCobrarDTO() { Id = (int)row[12] } : null;
                fac.Sucursal = new SucursalDTO { Id = (int)row[7], Nombre = row[8].ToString() };
                fac.Empresa = new EmpresaDTO { Id = (int)row[11], Clave = (int)row[13], Nombre = row[14].ToString() };
                // The currency comes from a left join, so it is set only when column 15 has a
                // value.
                if (!string.IsNullOrEmpty(row[15].ToString())) fac.Moneda = new Moneda() { Id = (int)row[15], Clave = (int)row[16], Nombre = row[17].ToString() };
                fac.Cliente = new ClienteDTO() { Id = (int)row[18], Clave = (int)row[19], Nombre = row[20].ToString() };
                
                // The query replaces a missing sale with 0, so IdVenta is 0 for rows without a
                // sale.
                fac.IdVenta = (long)row[9];
                // Days elapsed from issue to the current date, counted as whole days.
                fac.DiasTranscurridos = (DateTime.Today - (DateTime)row[2]).Days;
                fpp.Add(fac);
            }

            if (_cfgPago.NoAplicarPagosCartera)
            {
                foreach (FacturaPorPagar factura in fpp)
                {
                    // Runs one extra query per document, so its cost grows with the number of rows
                    // returned.
                    factura.PendienteAplicar = this.VerificarComprobanteAplicacion(factura.Serie, factura.Folio);
                }
            }

            return fpp;
        }


        /// <summary>
        /// Returns true when a payment detail with this series and folio belongs to a payment that
        /// has Aplicado = 0 and no FechaAplicado. Single quotes in the series are doubled so that
        /// it fits inside the quoted query literal, and a null series is searched as an empty
        /// string. Any null or empty result gives false.
        /// </summary>
        private bool VerificarComprobanteAplicacion(string serie, long folio)
        {
            string serieSegura = (serie ?? string.Empty).Replace("'", "''");
            System.Collections.ArrayList documentos = (System.Collections.ArrayList)_DAO.FindObjectsByQuery(
   string.Format(" select Id from MovimientoPagoDetalle det where det.Serie = '{0}' and det.Folio = {1} and det.MovimientoPago.Aplicado = 0 and det.MovimientoPago.FechaAplicado is null ", serieSegura, folio), 1);
            if (documentos != null)
            {
                if (documentos.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
