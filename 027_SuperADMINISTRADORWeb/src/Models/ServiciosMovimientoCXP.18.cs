/*
 * Lists accounts-payable charge entries that still carry an open balance and turns each one into a
 * ProgramacionChequeDetalle. Both overloads build a single SQL string, attach the caller's filter
 * and the optional id filters, and run it through the ServiciosBaseDatos object taken from the
 * Spring context. Result columns are read by position, so the SELECT list and the index reads must
 * change together. The four-argument overload also returns currency, exchange rate and accounting
 * policy columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using System.Data;
using Spring.Context.Support;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        
        /// <summary>
        /// Returns one entry per non-cancelled, unscheduled charge ('C') of account class 1 whose
        /// computed balance is not zero, sorted by supplier name and then by movement date. Importe
        /// and Saldo come back negated. For example, a 1000 charge with 400 paid against it gives
        /// Importe -1000 and Saldo -600. The where argument must not be null, because Replace would
        /// throw on it.
        /// </summary>
        public IList<ProgramacionChequeDetalle> ObtenerAnticiposConSaldo(int idEmp, int idSuc, int idCta, int idProveedor, string conn, string where)
        {
            // The database service is looked up by name on each call, so the Spring configuration
            // must define an object named ServiciosBaseDatos.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var _servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            //Obtener saldo CxP
            IList<ProgramacionChequeDetalle> _Saldos = new List<ProgramacionChequeDetalle>();
            where = where.Replace("where", "and");
            //Realizarmos una consulta a la bd directa como piden 
            string query = "";

            // The where argument has every "where" replaced with "and" so it can follow the fixed
            // conditions. Column 6 is the matching charges minus the abonos that point at this
            // document through docuAfectaSerie/docuAfectaNumero, within the same company and
            // supplier. The reader below depends on these positions: 13 is facturaProveedor, 23 is
            // the detail id and 26 is formaPago.
            query = " select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeCargo," +
                       " isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 inner join tblMovimientosCXP as mov2 on mov2.id  = det2.idMovimientoCXP where mov2.idEmpresa = mov.idEmpresa and det2.fechaCancelacion is null and " +
                       " det2.idProveedor = det.idProveedor and isnull(det.docuSerie,'') = isnull(det2.docuSerie,'') and det.docuNumero = det2.docuNumero and det2.cargoAbono = 'C' and isnull(det.facturaProveedor,'') = isnull(det2.facturaProveedor,'')),0) - " +
                       " isnull((select sum(det2.importeAbono) from tblMovimientosCXPDetalle det2 inner join tblMovimientosCXP as mov2 on mov2.id  = det2.idMovimientoCXP where mov2.idEmpresa = mov.idEmpresa and det2.fechaCancelacion is null and " +
                       " det2.idProveedor = det.idProveedor and isnull(det.docuSerie,'') = isnull(det2.docuAfectaSerie,'') and det.docuNumero = det2.docuAfectaNumero and det2.cargoAbono = 'A' and isnull(det.facturaProveedor,'') = isnull(det2.facturaProveedor,'')),0), " +
                       " suc.id,suc.Nombre,isnull(compra.id,0),isnull(usuario.nombre,''),emp.id,det.idcxp,det.facturaProveedor,emp.Clave, emp.Nombre, suc.Clave, p.id, p.clave, p.nombre, mp.id, mp.clave, mp.nombre, det.id, det.programado, det.cargoAbono, det.formaPago " +
                       " from tblMovimientosCXPDetalle det " +
                       " inner join tblMovimientosCXP mov " +
                       " on mov.id = det.idMovimientoCXP " +
                       " left join tblDocumentosComprasEmitidos compra " +
                       " on compra.id = det.idCompra " +
                       " left join tblUsuarios usuario " +
                       " on usuario.id = compra.idVendedor " +
                       " left join tblCuentasDeCuentasPorPagar as cxp on cxp.id = det.idcxp " +
                       " left join tblTiposCuentasPorPagar as tcxp on tcxp.id = cxp.idClaseCuentaPorPagar " +
                       " inner join tblsucursales suc " +
                       " on suc.id = mov.idSucursal " +
                       " inner join tblEmpresas emp " +
                       " on emp.id = mov.idEmpresa " +
                       " left join tblProveedores as p on p.id  = det.idProveedor " +
                       " inner join tblMetodosPago as mp  on mp.id = p.idMetodoPago " +
                       " where tcxp.id = 1 and det.cargoAbono = 'C' and det.fechaCancelacion is null " +
                       " and isnull(det.programado,0)<>1 " +
                       " and  (det.importeCargo - isnull((select sum(det2.importeAbono) from tblMovimientosCXPDetalle det2 inner join tblMovimientosCXP as mov2 on mov2.id  = det2.idMovimientoCXP where mov2.idEmpresa = mov.idEmpresa and det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and isnull(det2.docuSerie,'') = isnull(det.docuAfectaSerie,'') and det2.docuNumero = det.docuAfectaNumero and det2.cargoAbono = 'A' and det.facturaProveedor = det2.facturaProveedor),0)) <> 0 " + where;
            // Id filters are added only for positive values, so 0 means "all" for company, branch
            // and supplier.
            if (idEmp > 0)
            {
                query += " and mov.idEmpresa = " + idEmp;
            }
            if (idSuc > 0)
            {
                query += " and mov.idSucursal = " + idSuc;
            }
            if (idProveedor > 0)
            {
                query += " and det.idProveedor = " + idProveedor;
            }
            // The ORDER BY goes last, after every filter has been appended.
            query += " order by p.nombre asc, mov.fecha asc ";

            //Ejecutar el query

            DataTable dt = _servBD.ObtenerDataTable(conn, query);
            //Recorrer los resultados y obtener los saldos

            foreach (DataRow r in dt.Rows)
            {
                // The balance is checked again here, and only rows whose balance is not zero are
                // mapped.
                if (decimal.Parse(r[6].ToString())!=0)
                { 
                // DiasPlazo is the whole-day gap between the due date and the movement date, so
                // two dates 30 days apart give 30. FacturaProveedor keeps the text before the
                // first '-', so "A12-3" becomes "A12".
                _Saldos.Add(
                    new ProgramacionChequeDetalle()
                {
                    Seleccionado = false,
                    Serie = r[0].ToString(),
                    Folio = (long)r[1],
                    FechaEmision = (DateTime)r[2],
                    DiasPlazo = ((DateTime)r[3] - (DateTime)r[2]).Days,// Cálculo de días
                    FechaVence = (DateTime)r[3],
                    Importe = (((decimal)r[5]) * (-1)),
                    Saldo = ((decimal)r[6]) * (-1),
                    FacturaProveedor = r[13].ToString() == "" ? "" : r[13].ToString().Split('-')[0].ToString(),
                    Sucursal = new SucursalDTO{Id = (int)r[7],Clave = (int)r[16], Nombre = r[8].ToString()},
                    Empresa = new EmpresaDTO{Id = (int)r[11],Clave = (int)r[14], Nombre = r[15].ToString()},
                    IdCompra = new Nullable<long>((long)r[9]),
                    Proveedor = new ProveedorDTO { Id = (int)r[17], Clave = (int)r[18], Nombre = r[19].ToString() },
                    IdMovimientoCXPDetalle = new Nullable<long>((long)r[23]),
                    FormaPago = r[26].ToString(),
                });
                // The query writes 0 into column 9 when no purchase document is joined, and this
                // step turns that 0 back into null.
                if (_Saldos[_Saldos.Count - 1].IdCompra == 0 && _Saldos[_Saldos.Count - 1].IdCompra != null)
                {
                    _Saldos[_Saldos.Count - 1].IdCompra = null;
                }
                }
            }
            return _Saldos;
        }
        /// <summary>
        /// Same selection as the other overload, without the branch filter. The balance in column 6
        /// is the charge amount minus its abonos. That abono subquery is limited to the company id
        /// passed in, while the subquery in the WHERE clause is not limited by company. Currency,
        /// exchange rate and policy data are added to each entry.
        /// </summary>
        public IList<ProgramacionChequeDetalle> ObtenerAnticiposConSaldo(int idEmp, int idProveedor, string conn, string where)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var _servBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            //Obtener saldo CxP
            IList<ProgramacionChequeDetalle> _Saldos = new List<ProgramacionChequeDetalle>();
            where = where.Replace("where", "and");
            //Realizarmos una consulta a la bd directa como piden 
            string query = "";
            // Extra columns: 26 to 28 are the currency id, key and name, 29 is tipoCambio, 30 is
            // formaPago, 31 is the policy type key, 32 is the policy number (0 when there is none)
            // and 33 is the policy date. All of them come from left joins, so they can be DBNull.
            query = "select det.docuSerie,det.docuNumero,mov.fecha, " +
                    "det.fechaVencimiento,isnull(usuario.id,''),det.importeCargo," +
                    "det.importeCargo - isnull((select sum(det2.importeAbono) from tblMovimientosCXPDetalle det2 " +
                    "inner join tblMovimientosCXP mov2 on mov2.id = det2.idMovimientoCXP " +
                    "where mov2.idEmpresa = " + idEmp + " and det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and isnull(det.docuSerie,'') = isnull(det2.docuAfectaSerie,'') " +
                    "and det.docuNumero=det2.docuAfectaNumero and det2.cargoAbono = 'A' and isnull(det.facturaProveedor,'') = isnull(det2.facturaProveedor,'')),0), " +
                    "suc.id,suc.Nombre,isnull(compra.id,0),isnull(usuario.nombre,''),emp.id,det.idcxp,det.facturaProveedor,emp.Clave, emp.Nombre, suc.Clave, p.id, p.clave, p.nombre, mp.id, mp.clave, mp.nombre, " +
                    "det.id, det.programado, det.cargoAbono, mon.id, mon.clave, mon.nombre, det.tipoCambio, det.formaPago " +
                    ",isnull(tpcp.clave,'') " +
                    ",ISNULL(cp.clave,0) " +
                    ",cp.fecha " +
                    "from tblMovimientosCXPDetalle det " +
                    "inner join tblMovimientosCXP mov " +
                    "on mov.id = det.idMovimientoCXP " +
                    "left join tblDocumentosComprasEmitidos compra on compra.id = det.idCompra " +
                    "left join tblUsuarios usuario on usuario.id = compra.idVendedor " +
                    "left join tblCuentasDeCuentasPorPagar as cxp on cxp.id = det.idcxp " +
                    "left join tblTiposCuentasPorPagar as tcxp on tcxp.id = cxp.idClaseCuentaPorPagar " +
                    "inner join tblsucursales suc on suc.id = mov.idSucursal " +
                    "inner join tblEmpresas emp on emp.id = mov.idEmpresa " +
                    "left join tblProveedores as p on p.id  = det.idProveedor " +
                    "inner join tblMetodosPago as mp  on mp.id = p.idMetodoPago " +
                    "left join tblMonedas as mon on mon.id = det.idMoneda " +
                    "left join tblCheques ch on ch.id=det.idCheque " +
                    "left join tblCapturasPoliza cp on cp.id = ch.idPoliza " +
                    "left join tblTiposPolizas tpcp on tpcp.id = cp.idTipoPoliza " +
                    " where " +
                    "tcxp.id = 1 " +
                    "and det.cargoAbono = 'C' " +
                    "and det.fechaCancelacion is null " +
                    "and isnull(det.programado,0)<>1 " +
                    "and (det.importeCargo - isnull((select sum(det2.importeAbono) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and isnull(det2.docuSerie,'') = isnull(det.docuAfectaSerie,'') " +
                    "and det2.docuNumero=det.docuAfectaNumero and det2.cargoAbono = 'A' and isnull(det.facturaProveedor,'') = isnull(det2.facturaProveedor,'')),0)) <> 0 " + where; 
            if (idEmp > 0)
            {
                query += " and mov.idEmpresa = " + idEmp;
            }
            
            if (idProveedor > 0)
            {
                query += " and det.idProveedor = " + idProveedor;
            }
            query += " order by p.nombre asc, mov.fecha asc ";

            //Ejecutar el query

            DataTable dt = _servBD.ObtenerDataTable(conn, query);
            //Recorrer los resultados y obtener los saldos

            foreach (DataRow r in dt.Rows)
            {
                if (decimal.Parse(r[6].ToString()) != 0)
                {
                    ProgramacionChequeDetalle spc = new ProgramacionChequeDetalle();
                    spc.Seleccionado = false;
                    spc.Serie = r[0].ToString();
                    spc.Folio = (long)r[1];
                    spc.FechaEmision = (DateTime)r[2];
                    spc.DiasPlazo = ((DateTime)r[3] - (DateTime)r[2]).Days;// Cálculo de días
                    spc.FechaVence = (DateTime)r[3];
                    spc.Importe = (((decimal)r[5]) * (-1));
                    spc.Saldo = ((decimal)r[6]) * (-1);
                    spc.FacturaProveedor = r[13].ToString() == "" ? "" : r[13].ToString().Split('-')[0].ToString();
                    spc.Sucursal = new SucursalDTO { Id = (int)r[7], Clave = (int)r[16], Nombre = r[8].ToString() };
                    spc.Empresa = new EmpresaDTO { Id = (int)r[11], Clave = (int)r[14], Nombre = r[15].ToString() };
                    spc.IdCompra = new Nullable<long>((long)r[9]);
                    spc.Proveedor = new ProveedorDTO { Id = (int)r[17], Clave = (int)r[18], Nombre = r[19].ToString() };
                    spc.IdMovimientoCXPDetalle = new Nullable<long>((long)r[23]);
                    // A DBNull currency turns into an empty string, so a row with no currency
                    // leaves Moneda unset.
                    if (r[26] != null)
                    { 
                        if(!string.IsNullOrEmpty(r[26].ToString()))
                        {
                            spc.Moneda = new Moneda { Id = (int)r[26], Clave = (int)r[27], Nombre = r[28].ToString() };
                        }
                    }
                    if (r[29] != null)
                    {
                        if (!string.IsNullOrEmpty(r[29].ToString()))
                        {
                            spc.TipoCambio = decimal.Parse(r[29].ToString());
                        }
                    }
                    spc.FormaPago = r[30].ToString();
                    // A policy is shown only when its number is above 0. The type key and the
                    // number are joined without a separator, so type "E" with number 12 gives
                    // "E12".
                    if (Convert.ToInt32(r[32]) > 0)
                    {
                        spc.Poliza = String.Format("{0}{1}", r[31], r[32]);
                        // The policy date comes from a left join, so it is set only when the
                        // column is not DBNull.
                        if (r[33] != DBNull.Value)
                        {
                            spc.PolizaFecha = Convert.ToDateTime(r[33]);
                        }
                    }

                    _Saldos.Add(spc);
                    if (_Saldos[_Saldos.Count - 1].IdCompra == 0 && _Saldos[_Saldos.Count - 1].IdCompra != null)
                    {
                        _Saldos[_Saldos.Count - 1].IdCompra = null;
                    }
                }
            }
            return _Saldos;
        }

        /// <summary>
        /// Returns false for null or empty text and otherwise uses Convert.ToBoolean, which throws
        /// for any text other than "true" or "false" in any letter case.
        /// </summary>
        private bool OCVB(string value)
        {
            return !string.IsNullOrEmpty(value) ? Convert.ToBoolean(value) : false;
        }
    }
}
