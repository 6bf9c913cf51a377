/*
 * Writes sales-related data into the receivables detail table (tblMovimientosCXCDetalle) and
 * rebuilds missing payments for payroll-linked sales. The Asignar* helpers run single-row UPDATEs
 * on the transaction that is already open for the current database, so they join the work in
 * progress. ReprocesarFacturasTrabajadores instead queries through an explicit connection string,
 * maps each row with ObtenerVentasRegenerar and posts one abono per sale through
 * InsertaMovimientoCXC. ObtenerDetalleMovimientoCXC builds a positional value list for a detail
 * movement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate.Criterion;
using NHibernate;
using NHibernate.Transform;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using NHibernate.SqlCommand;
using System.Data.SqlClient;
using System.Data;
using Spring.Objects.Factory;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Validation;
using log4net;
using NHibernate.Util;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Its currentDataBase picks which open SqlTransaction the update helpers join.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// Copies the client's idCobrador onto one CXC detail row. It does nothing when the setting
        /// flag is false.
        /// </summary>
        private void AsignarCobradorCartera(bool diversosVentasAsignarCobradorCartera, long idCXCDetalle)
        {
                        
                if (diversosVentasAsignarCobradorCartera)
                {
                    IApplicationContext ctx = ContextRegistry.GetContext();
                    IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                    // Passing the current transaction makes the update commit or roll back
                    // together with the rest of the sale.
                    SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                    sb.ExecuteNonQuery(string.Format("update md set idCobrador = c.idCobrador "
                    + "from tblMovimientosCXCDetalle md with(nolock) "
                            + "inner join tblClientes c with(nolock) "
	                            + "on c.id = md.idCliente "
	                + "where md.id = {0};", idCXCDetalle), tx);
                }
            
        }

        /// <summary>
        /// Sets esPPD on a cargo ('C') row from the payment form type. A value of 2 gives 1 and a
        /// value of 1 gives 0. Any other value matches no CASE branch, so the column is set to
        /// NULL.
        /// </summary>
        private void AsignarEsPPD(int TipoFormaPago, long idCXCDetalle)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            sb.ExecuteNonQuery(string.Format("update md set md.esPPD =  (select case " 
                +  TipoFormaPago + "        when 2 then 1"
                +  "        when 1 then 0 end)  "
                + "from tblMovimientosCXCDetalle as md with(nolock) "
                + "where md.cargoabono = 'C' and md.id = " + idCXCDetalle + ";", TipoFormaPago), tx);
        
        }

        /// <summary>
        /// Stores the worker on the detail row only when the flag is on and idTrabajador is
        /// positive. A value of 0 or less leaves the row as it is.
        /// </summary>
        private void AsignarTrabajadorCartera(bool diversosVentasAsignarTrabajadorCartera,long idCXCDetalle, int idTrabajador)
        {

            if (diversosVentasAsignarTrabajadorCartera && idTrabajador >0)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                sb.ExecuteNonQuery(string.Format("update md set idTrabajador = " + idTrabajador
                    + " from tblMovimientosCXCDetalle md with(nolock)  "
                    + "where md.id = " + idCXCDetalle +";"), tx);
            }
            

        }

        /// <summary>
        /// Finds sales that match all of these: the client has a non-empty codigoNomina, the sale
        /// is not cancelled, idCuentaVenta is 5 and the comprobante type is 7. No abono ('A') may
        /// yet reference the sale's serie and folio in its CXC account. Each such sale gets one
        /// abono for its full total.
        /// </summary>
        public void ReprocesarFacturasTrabajadores(DateTime fechaInicio, DateTime fechaFin, string cadenaConexion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos sb = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            StringBuilder sqlBuilder = new StringBuilder();
            

            // The column order is the contract with ObtenerVentasRegenerar, which reads by index.
            // Column 1 becomes the concept, the subquery becomes the total rounded to 2 decimals,
            // and the last column is the CXC account id.
            sqlBuilder.Append("select distinct doc.id,tipocomp.idContraMovimientoCuentaXCobrarPagoContado, doc.idempresa, doc.idSucursal,doc.fechaEmision, doc.idcliente, doc.serie, doc.folio, (select ROUND(SUM(docDet.total),2) from tblDocumentosVentasEmitidosDetalle docDet with(nolock) where docDet.idDocumentoVentaEmitido = doc.id), doc.idUsuarioElabora, det.idcxc ");
            sqlBuilder.Append("from tblDocumentosVentasEmitidos doc with(nolock) ");
            sqlBuilder.Append("inner join tblMovimientosCXCDetalle det with(nolock) ");
            sqlBuilder.Append("on det.idVenta = doc.id ");
            sqlBuilder.Append("inner join tblClientes cli with(nolock) ");
            sqlBuilder.Append("on cli.id = doc.idCliente ");
            sqlBuilder.Append("inner join tblTiposComprobantesVentas tipoComp with(nolock) on tipoComp.id = doc.idDocumentoVenta ");
            sqlBuilder.Append("where (cli.codigoNomina is not null and cli.codigoNomina != '') ");
            sqlBuilder.Append("and (doc.fechaCancelacion is null) and (doc.idCuentaVenta = 5) ");
            sqlBuilder.Append("and tipoComp.idComprobanteTipo = 7 ");
            // Sums only the abono rows that point at this document in the same CXC account. A sale
            // with any payment against it is skipped.
            sqlBuilder.Append("and  ((select isnull(SUM(isnull(pago.importeAbono,0)),0) from tblMovimientosCXCDetalle pago with(nolock) where pago.idcxc = det.idcxc and pago.docuAfectaSerie = doc.serie and pago.docuAfectaNumero = doc.folio and pago.cargoAbono ='A') =0 ) ");
            // Both bounds are reduced to yyyyMMdd and compared as text, so the time part is
            // ignored and both whole days are included.
            sqlBuilder.Append(string.Format("and  CONVERT(varchar,doc.fechaEmision,112) between '{0}' and '{1}' ",fechaInicio.ToString("yyyyMMdd"),fechaFin.ToString("yyyyMMdd")));
            sqlBuilder.Append("order by doc.id");

            DataTable dt = sb.ObtenerDataTable(cadenaConexion, sqlBuilder.ToString());
            IList<VentaRegenerarSaldo> ventasRegenerar = ObtenerVentasRegenerar(dt);
            string observaciones;

            foreach (VentaRegenerarSaldo vr in ventasRegenerar)
            {
                // Sales whose document type has no counter-movement concept (0) are skipped and
                // get no abono.
                if (vr.IdConceptoCXC > 0)
                {
                    observaciones = "No Identificado";
                    // Posts the abono for the whole rounded total against the sale itself, with
                    // the fixed observation text "No Identificado".
                    InsertaMovimientoCXC(vr.IdEmpresa, vr.IdSucursal, vr.FechaEmision, vr.IdCuentaCXC, vr.IdCliente,vr.IdConceptoCXC, vr.Serie, vr.Folio, (decimal)vr.Total, vr.Id, vr.IdUsuarioElabora, "A",observaciones,true,0, "", "0", 0L, "");
                    
                }

            }

        }

        /// <summary>
        /// Converts each row by position with direct casts. Every column except serie must be
        /// non-null and must have exactly the cast type (long for id and folio, int for the other
        /// ids).
        /// </summary>
        private IList<VentaRegenerarSaldo> ObtenerVentasRegenerar(DataTable dt)
        {
            IList<VentaRegenerarSaldo> lista = new List<VentaRegenerarSaldo>(); 
            
            foreach (DataRow registro in dt.Rows) {
                               
                lista.Add(new VentaRegenerarSaldo
                {
                    Id = (long)registro[0],
                    IdConceptoCXC = (int)registro[1],
                    IdEmpresa = (int)registro[2],
                    IdSucursal = (int)registro[3],
                    FechaEmision = (DateTime)registro[4],
                    IdCliente = (int)registro[5],
                    Serie = registro[6] == DBNull.Value ? "" : registro[6].ToString(),
                    Folio = (long)registro[7],
                    Total = (decimal)registro[8],
                    IdUsuarioElabora = (int)registro[9],
                    IdCuentaCXC = (int)registro[10]
                    

                });
            }


            return lista;
        
        }

        /// <summary>
        /// Returns values in the order the comment below lists the detail columns. The receiver
        /// depends on that position, so neither order may change.
        /// </summary>
        private List<object> ObtenerDetalleMovimientoCXC(Venta entity, ConceptoCargoAbonoCuentaPorCobrar cga,
            CuentaDeCuentaPorCobrar cxc, decimal importe = 0)
        {
            //TblMovimientosCXCDetalle
            //idCuentaCXC,idCliente, idCXCConceptoCargoAbono,serie, folio
            //,esAnticipo,docuAfectaSerie,docuAfectaFolio,importeAbono,iva,
            //fechaVencimiento
            return new List<object>() {
                new CuentaDeCuentaPorCobrar {Id = cxc.Id},//cxc
                new ClienteDTO{Id=entity.Cliente.Id},//cliente
                new ConceptoCargoAbonoCuentaPorCobrar
                {
                    Id = cga.Id
                },//concepto
                entity.Serie,//entity serie
                entity.Folio,//entity folio
                false, //es anticipo
                importe == 0 ? entity.DocumentoAfectaCxcSerie:"",//documentoAfecta
                importe == 0 ? entity.DocumentoAfectaCxcFolio:0,//documentoAfecta
                importe == 0 ? Decimal.Parse(entity.Total.ToString("0.00")) : importe,  //importe
                1, //iva
                entity.FechaEmision,//fechaemosion
                importe == 0 ? entity.Total : importe,//total
                //Venta es solo para el documentoAfecta (No es null)
                new VentaCXCDetalle
                {
                    Id = entity.Id,
                    Estado = entity.Estado,
                    Cliente = entity.Cliente,
                    TipoComprobanteVenta = new TipoComprobanteVentaDTO { Id = entity.TipoComprobanteVenta.Id },
                    AfectaFolio = entity.AfectaFolio,
                    AfectaSerie = entity.AfectaSerie
                }
            };
        }
    }
}
