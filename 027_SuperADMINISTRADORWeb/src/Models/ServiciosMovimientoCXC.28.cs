/*
 * Implements accounts-receivable work for the partial ServiciosMovimientoCXC service: grouping
 * cash movements into deposit totals per chequera and payment method, checking whether a sale or a
 * serie/folio document is paid, splitting a document's outstanding amount into subtotal and IVA,
 * stamping cancellation dates and totalling a client's advances. Collaborating services are looked
 * up by object name from the Spring ContextRegistry on each call instead of being held in fields.
 * Reads go either through the inherited _DAO with HQL over MovimientoCXCDetalle, or through
 * IServiciosBaseDatos with raw SQL on tblMovimientosCXCDetalle inside the current NHibernate
 * transaction for sm.currentDataBase. Charges are detail rows with CargoAbono 'C' and payments
 * rows with 'A', and dates are compared as yyyyMMdd strings produced by SQL Server convert style
 * 112.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Base;
using VelleLio.Base.Data;
using System.Data.SqlClient;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// This is the concrete service implementation for doing business logic functionality on the domain model objects.
    /// </summary>
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>,
                                     IServiciosMovimientoCXC
    {
        /// <summary>
        /// Turns income report rows, other incomes and expenses into signed DepositoDTO items, then
        /// returns either the deposits already stored for the period or new Deposito totals built
        /// per chequera and payment-method pair.
        /// </summary>
        public IList<Deposito> AgruparDepositos(IList<OtroIngresoEgresoCajaDetalle> ingresos, IList<OtroIngresoEgresoCajaDetalle> egresos, IList<InformeIngreso> informe, int idEmpresa, int idSucursal, string clavesComprobantes, DateTime fechaInicio, DateTime fechaFin)
        {
            // Services are resolved by object name from the Spring context on every call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosDeposito serviciosDeposito = (IServiciosDeposito)ctx.GetObject("ServiciosDeposito");
            IServiciosChequera serviciosChequera = (IServiciosChequera)ctx.GetObject("ServiciosChequera");
            IServiciosTipoComprobanteVenta serviciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)ctx.GetObject("ServiciosTipoComprobanteVenta");
            IServiciosMetodoPagoIngreso serviciosMetodoPagoIngreso = (IServiciosMetodoPagoIngreso)ctx.GetObject("ServiciosMetodoPagoIngreso");

            List<DepositoDTO> listaDepositos = new List<DepositoDTO>();
            TipoComprobanteVenta tipoComprobanteVenta = null;
            decimal importe;
            if (!string.IsNullOrEmpty(clavesComprobantes))
            {
                // Only the first comma-separated key selects the comprobante type; for "3,7" key 3
                // is looked up.
                tipoComprobanteVenta = serviciosTipoComprobanteVenta.BuscarTipoComprobanteVentaPorClave(Convert.ToInt32(clavesComprobantes.Split(',')[0]));
            }
            // Rows flagged EsDiferencia are left out; importe stays 0, so each DTO carries
            // ImporteAbonoTotal.
            foreach (InformeIngreso informeIngreso in informe.Where(P => P.EsDiferencia == false).ToList())
            {

                importe = 0;

                listaDepositos.Add(new DepositoDTO
                {
                    Chequera = informeIngreso.Chequera,
                    Metodo = informeIngreso.Metodo,
                    Importe = importe > 0 ? importe : informeIngreso.ImporteAbonoTotal,
                    Tipo = enumMovimientoCaja.IngresoFacturacion
                });
            }

            foreach (OtroIngresoEgresoCajaDetalle otroIngreso in ingresos)
            {
                listaDepositos.Add(new DepositoDTO
                {
                    Chequera = otroIngreso.Chequera,
                    Metodo = otroIngreso.Metodo,
                    Importe = otroIngreso.Importe,
                    Tipo = enumMovimientoCaja.OtroIngreso
                });
            }

            foreach (OtroIngresoEgresoCajaDetalle otroEgreso in egresos)
            {
                DepositoDTO depositoDTO = new DepositoDTO
                {
                    Chequera = otroEgreso.Chequera,
                    Metodo = otroEgreso.Metodo,
                    Importe = otroEgreso.Importe,
                    Tipo = enumMovimientoCaja.Egreso
                };
                // Expenses are negated so they subtract within their group: an income of 100 and
                // an expense of 30 on the same chequera and method add up to 70.
                depositoDTO.Importe = depositoDTO.Importe * -1;

                listaDepositos.Add(depositoDTO);
            }

            //verificamos si ya estan caputarados los depositos en la tabla de depositos 
            IList<Deposito> depositos = serviciosDeposito.ObtenerDepositos(idEmpresa, idSucursal, clavesComprobantes, fechaInicio, fechaFin);
            // New totals are built only when nothing is stored yet for the company, branch, keys
            // and dates; otherwise the stored list is returned unchanged.
            if (depositos.Count == 0)
            {
                // Sorting by chequera name, then method name (null counted as ""), makes equal
                // pairs adjacent, so a deposit is emitted at the last item of each run. Example:
                // A/Efectivo 100, A/Cheque 50, A/Efectivo -30 sorts to A/Cheque 50, A/Efectivo
                // 100, A/Efectivo -30; i=0 closes A/Cheque with 50 and 1 record, i=1 emits
                // nothing, i=2 closes A/Efectivo with 70 and 2 records.
                listaDepositos = listaDepositos.OrderBy(P => P.Chequera != null ? P.Chequera.Nombre : "").ThenBy(P => P.Metodo != null ? P.Metodo.Nombre : "").ToList();
                var chequeras = listaDepositos.GroupBy(P => P.Chequera.Nombre);
                var metodos = listaDepositos.GroupBy(P => P.Metodo.Nombre);
                for (int i = 0; i < listaDepositos.Count; i++)
                {
                    // Items without a Metodo neither emit a deposit nor close a run.
                    if (listaDepositos[i].Metodo != null)
                    {
                        if (i + 1 < listaDepositos.Count)
                        {
                            // A run ends when the next item's chequera name or method name differs
                            // from the current one.
                            if ((listaDepositos[i + 1].Chequera != null ? listaDepositos[i + 1].Chequera.Nombre : "") != (listaDepositos[i].Chequera != null ? listaDepositos[i].Chequera.Nombre : "") || listaDepositos[i + 1].Metodo.Nombre != listaDepositos[i].Metodo.Nombre)
                            {

                                // The total and count are recomputed over the whole list by name
                                // pair, not only over the run, and Registros stores how many items
                                // were summed.
                                decimal importes =
                                    listaDepositos.Where(P => P.Chequera.Nombre == listaDepositos[i].Chequera.Nombre && P.Metodo.Nombre == listaDepositos[i].Metodo.Nombre).
                                        Sum(P => P.Importe);

                                //cantidad de registros por chequera por metodo de pago
                                int registros =
                                    listaDepositos.Where(P => P.Chequera.Nombre == listaDepositos[i].Chequera.Nombre && P.Metodo.Nombre == listaDepositos[i].Metodo.Nombre).
                                        Count();

                                depositos.Add(new Deposito
                                {
                                    Empresa = new EmpresaDTO { Id = idEmpresa },
                                    Registros = registros,
                                    Sucursal = new SucursalDTO { Id = idSucursal },
                                    Chequera = listaDepositos[i].Chequera,
                                    Metodo = listaDepositos[i].Metodo,
                                    TipoComprobante = new TipoComprobanteVenta { Id = tipoComprobanteVenta.Id },
                                    FechaInicio = fechaInicio,
                                    FechaFin = fechaFin,
                                    Importe = importes
                                });


                            }
                        }
                        else
                        {
                            // The final element always closes its run, since there is no next item
                            // to compare.
                            decimal importes =
                                      listaDepositos.Where(P => P.Chequera.Nombre == listaDepositos[i].Chequera.Nombre && P.Metodo.Nombre == listaDepositos[i].Metodo.Nombre).
                                          Sum(P => P.Importe);

                            //cantidad de registros por chequera por metodo de pago
                            int registros =
                                listaDepositos.Where(P => P.Chequera.Nombre == listaDepositos[i].Chequera.Nombre && P.Metodo.Nombre == listaDepositos[i].Metodo.Nombre).
                                    Count();

                            depositos.Add(new Deposito
                            {
                                Empresa = new EmpresaDTO { Id = idEmpresa },
                                Registros = registros,
                                Sucursal = new SucursalDTO { Id = idSucursal },
                                Chequera = listaDepositos[i].Chequera,
                                Metodo = listaDepositos[i].Metodo,
                                TipoComprobante = new TipoComprobanteVenta { Id = tipoComprobanteVenta.Id },
                                FechaInicio = fechaInicio,
                                FechaFin = fechaFin,
                                Importe = importes
                            });
                        }

                    }
                }

            }
            return depositos;
        }


        /// <summary>
        /// Compares the charges of a sale with its payments plus differences dated within the
        /// range; importePagado receives the payment sum, or 0 when the query returns null.
        /// </summary>
        public Boolean EsComprobantePagado(long idVenta, out decimal importePagado, DateTime fechaInicio, DateTime fechaFin)
        {
            importePagado = 0;
            decimal? total = 0;
            decimal? sum = 0;
            // The sale id is concatenated into the HQL; no parameters are passed.
            total = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where CargoAbono ='C' and  det.Venta.Id = " + idVenta, new string[0], new object[0]);

            // Both bounds are inclusive because dates are compared as yyyyMMdd text, which orders
            // the same way as the dates.
            string query = string.Format("select sum(det.ImporteAbono) + sum(det.Diferencia) from MovimientoCXCDetalle det where CargoAbono ='A' and det.Venta.Id = {0} and convert(varchar,det.MovimientoCXC.Fecha,112)  between '{1}' and '{2}'", idVenta, fechaInicio.ToString("yyyyMMdd"), fechaFin.ToString("yyyyMMdd"));
            sum = (decimal?)_DAO.FindObjectByQuery(query, new string[0], new object[0]);
            importePagado = sum == null ? 0 : (decimal)sum;

            total = (total == null ? 0 : total);

            // A missing charge total counts as 0, but a null payment sum makes the lifted
            // comparison false, so the method then returns false.
            return (sum >= total ? true : false);
        }
        /// <summary>
        /// Same paid check for a document found by serie and folio: charges match
        /// DocuSerie/DocuNumero, payments match DocuAfectaSerie/DocuAfectaNumero dated up to fecha
        /// with no lower bound; fecha is compared as text with the style-112 date, so it must be
        /// yyyyMMdd to order correctly.
        /// </summary>
        public Boolean EsComprobantePagado(string serie, long folio,string fecha)
        {
            decimal? total = 0;
            decimal? sum = 0;
            total = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where CargoAbono ='C' and  det.DocuSerie = :serie and det.DocuNumero = " + folio, new string[] { "serie" }, new object[] { serie ?? "" });
            sum = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteAbono) + sum(det.Diferencia) from MovimientoCXCDetalle det where CargoAbono ='A' and  det.DocuAfectaSerie = :serie and det.DocuAfectaNumero = " + folio + " and convert(varchar,det.MovimientoCXC.Fecha,112) <= :fecha", new string[] { "serie", "fecha" }, new object[] { serie ?? "", fecha ?? "" });

            total = (total == null ? 0 : total);

            return (sum >= total ? true : false);
        }        
        /// <summary>
        /// Returns the summed payments plus differences applied to the document up to fecha, not
        /// the remaining balance; the balance is only used to fill subtotal and iva, and encontro
        /// turns false when no charge total is found.
        /// </summary>
        public decimal ObtenerSaldoFactura(string serie, long folio,string fecha,out decimal subtotal,out decimal iva, out Boolean encontro)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos =
                (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            encontro = true;
            subtotal = 0;
            iva = 0;
            decimal saldo = 0;
            decimal? total = 0;
            decimal? sum = 0;
            try
            {
                total = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where CargoAbono ='C' and  det.DocuSerie = :serie and det.DocuNumero = " + folio, new string[] { "serie" }, new object[] { serie ?? "" });
                // Subtotal and IVA of the first matching charge row are read with raw SQL, with
                // isnull giving 0 when no row exists; serie goes through EscaparComillas before
                // being concatenated.
                decimal importeOriginal = (decimal)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 isnull(subtotal,0) from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuserie = '" + EscaparComillas(serie) + "' and docunumero = " + folio + " ),0)");
                decimal ivaOriginal = (decimal)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 isnull(iva,0) from tblMovimientosCXCDetalle where cargoAbono = 'C' and docuserie = '" + EscaparComillas(serie) + "' and docunumero = " + folio + " ),0)");
                sum = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteAbono) + sum(det.Diferencia) from MovimientoCXCDetalle det where CargoAbono ='A' and  det.DocuAfectaSerie = :serie and det.DocuAfectaNumero = " + folio + " and convert(varchar,det.MovimientoCXC.Fecha,112) <= :fecha", new string[] { "serie", "fecha" }, new object[] { serie ?? "", fecha ?? "" });
                if (sum == null)
                {
                    sum = 0;
                }
                // A null charge total means the document was not found; it is treated as 0 and
                // encontro is set to false.
                if (total == null){
                    total = 0;
                    encontro = false;
                }

                total = (total == null ? 0 : total);
                saldo = (decimal)total - (decimal)sum;

                // Any positive payment makes the balance smaller than the total, so the balance is
                // split using the original IVA rate. Example: total 116, payments 58, original
                // subtotal 100 and IVA 16 give a rate of 16, subtotal 58 / 1.16 = 50.00 and iva
                // 8.00.
                if (saldo < (decimal)total) //se aplico un abono por tanto hay que calcular el siva y el subtotal de acuerdo al importe original
                {
                    // Without an original subtotal no rate can be derived, and subtotal and iva
                    // stay 0.
                    if (importeOriginal > 0)
                    {
                        decimal porcentajeIva = ivaOriginal * 100 / importeOriginal;
                        // Formatting to "0.00" and parsing back rounds the subtotal to two
                        // decimals; iva takes the remainder, so the two always add up to the
                        // balance exactly.
                        subtotal = decimal.Parse((saldo / (1 + (porcentajeIva / 100))).ToString("0.00"));
                        iva = saldo - subtotal;
                    }
                }
                else
                {
                    // With no payments applied the original charge figures are returned as they
                    // are.
                    subtotal = importeOriginal;
                    iva = ivaOriginal;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return (decimal)sum;
        }

        public void ColocarFechaCancelacionMovimientoDetallePorSerieFolio(string serie, long folio, DateTime fechaCancelacion, string tipo,int idCliente)
        {
            _DAO.ColocarFechaCancelacionMovimientoDetallePorSerieFolio(serie, folio, fechaCancelacion, tipo,idCliente);
        }
        public void ColocarFechaCancelacionMovimientoDetalle(long idVenta, DateTime fechaCancelacion, string tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos =
                           (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Marks every detail row of the sale with the given cargoAbono type as cancelled on
            // the date, written as a yyyyMMdd literal, within the current transaction and with a
            // rowlock hint.
            serviciosBaseDatos.ExecuteNonQuery("update det set det.fechaCancelacion = '" + fechaCancelacion.ToString("yyyyMMdd") + "' from tblMovimientosCXCDetalle det with(rowlock) where det.cargoAbono = '" + EscaparComillas(tipo) + "' and det.idVenta = " + idVenta, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void CancelarCerosMovimientoDetalle(long idVenta, string tipo)
        {
            _DAO.CancelarCerosMovimientoDetalle(idVenta, tipo);
        }

        public IList<AnalisisSaldoDTO> ObtenerFacturasPendientes(int idEmpresa, int idSucursal, int idCliente)
        {
            IList<AnalisisSaldoDTO> resultDTO = new List<AnalisisSaldoDTO>();
            StringBuilder sb = new StringBuilder();
            sb.Append("select * " +
                                "from Venta v inner join v.Pagos p " +
                                "where (select sum(pp.Importe) - sum(pp.ImporteAbono) from VentaPago PP where PP.Venta.Id = v.Id) > 0 " +
                                "and v.Empresa.Id = {0} " +
                                "and v.Sucursal.Id = {1} " +
                                "and v.Cliente.Id = {2}");
            return resultDTO;
        }


        public decimal ObtenerTotalAnticipo(int idCliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Sums charges minus payments of the client's uncancelled detail rows whose account
            // has type id 4; the inner isnull calls treat null amounts as 0 and the outer one
            // returns 0 when no rows match.
            string query = string.Format("select isnull((select sum(isnull(det.importeCargo,0)) - sum(isnull(det.importeAbono,0)) from tblMovimientosCXCDetalle det inner join tblCuentasDeCuentasPorCobrar cuenta on cuenta.id = det.idcxc inner join tblTiposCuentasPorCobrar tipo on tipo.id = cuenta.idTipoCuentaPorCobrar where det.idcliente = " + idCliente + " and tipo.id = 4 and det.fechaCancelacion is null),0)");

            return (decimal)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query);
        }

        private static string EscaparComillas(string valor)
        {
            // Doubles single quotes so a value can sit inside a T-SQL string literal, so "A'B"
            // becomes "A''B"; null is returned as null.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
