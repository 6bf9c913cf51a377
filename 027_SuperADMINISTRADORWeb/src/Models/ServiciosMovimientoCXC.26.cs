/*
 * Builds two accounts-receivable views for this partial service class, using the shared _DAO for
 * queries. The first view is a month-by-month running balance for a year, where each month's
 * opening balance is the previous month's closing balance. The second is an income report. It
 * turns raw query rows into InformeIngreso records, classifies each row and drops sales cancelled
 * on the day of the movement. It can also prepend pending invoices before sorting. The report
 * pulls other services from the Spring context and also uses the sm connection string for one
 * direct SQL lookup.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;    
    using System.Web;
    using System.Web.Mvc;
    using Core;
    using Core.BusinessInterfaces;
    using Core.DataInterfaces;
    using Core.Enumeraciones;
    using VelleLio.Base.Utils;
    using VelleLio.Infraestructure;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using NHibernate;
    using NHibernate.Cfg;
    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;

    #endregion
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        #region Métodos
        /// <summary>
        /// Walks months 1 through mesFin of anio. It sums cargos and abonos per month, chains
        /// closing balances forward, and returns only months with some non-zero amount.
        /// </summary>
        public IList<AcumuladoMensualCXC> ObtenerControlGlobalAnualizado(string hql, bool anualizado, DateTime fechaInicio, DateTime fechaFin, int mesFin, int anio, int tipo) 
        {
         

            IList<AcumuladoMensualCXC> registros = new List<AcumuladoMensualCXC>();
            // These hold the month and year used for the opening balance. Month 1 maps to December
            // of the previous year.
            int mesTemp = 0; int anioTemp = 0;
            for (int i = 1; i <= mesFin; i++)
            {
                decimal SaldoAnterior = 0; decimal cargos = 0; decimal abonos = 0; int numCargos = 0; int numAbonos = 0; long NumeroRegistrosSaldoAnterior = 0;

                // January has no earlier month in anio, so its opening balance and count come from
                // December of anio - 1.
                if (i ==1) { mesTemp = 12; anioTemp = anio - 1; } else { mesTemp = i; anioTemp = anio; }

                if (i == 1)
                {
                    SaldoAnterior = ObtenerSaldoAnteriorControlGlobal(hql, 12, anioTemp, tipo);
                    NumeroRegistrosSaldoAnterior = ObtenerNumeroRegistrosSaldoAnteriorControlGlobal(hql, 12, anioTemp, tipo);
                }
              else
                {
                    // Carries the last kept row's closing balance forward. A skipped month has
                    // all-zero amounts, so carrying from an earlier kept row gives the same
                    // figure.
                    if (registros.Count > 0) { SaldoAnterior = registros[registros.Count-1].SaldoActual; NumeroRegistrosSaldoAnterior = registros[registros.Count - 1].NumeroRegistrosSaldoActual; }
                    else
                    {
                        // Used only when no month has been kept yet. It queries the month before
                        // mesTemp directly.
                        SaldoAnterior = ObtenerSaldoAnteriorControlGlobal(hql, mesTemp-1, anioTemp, tipo); NumeroRegistrosSaldoAnterior = ObtenerNumeroRegistrosSaldoAnteriorControlGlobal(hql, mesTemp - 1, anioTemp, tipo);
                    }
                }
                numCargos = ObtenerNumeroRegistrosPorMovimientosMes(hql, i, anio,  tipo, enumTipoMovimiento.Cargos);
                numAbonos = ObtenerNumeroRegistrosPorMovimientosMes(hql, i, anio, tipo, enumTipoMovimiento.Abonos);
                cargos = ObtenerSaldoPorMovimientosMes(hql, i, anio, enumTipoMovimiento.Cargos, tipo, false);
                abonos = ObtenerSaldoPorMovimientosMes(hql, i, anio, enumTipoMovimiento.Abonos, tipo, false);
             

                // NombreMes is the two-digit month number, two spaces, then the month name. For
                // example, i = 3 gives "03" followed by that name.
                AcumuladoMensualCXC reg = new AcumuladoMensualCXC() { NombreMes = i.ToString("00") + "  " + Tools.ObtenerMesNombre(i, false), NumeroRegistrosSaldoAnterior = NumeroRegistrosSaldoAnterior, SaldoAnterior = SaldoAnterior, Cargos = cargos, NumeroCargos = numCargos,
                Abonos = abonos, NumeroAbonos = numAbonos
                    ,NumeroRegistrosSaldoActual = NumeroRegistrosSaldoAnterior + numCargos + numAbonos,
                    SaldoActual = tipo == 1 ? SaldoAnterior + cargos - abonos : SaldoAnterior - cargos + abonos};

                // Months whose opening, cargos, abonos and closing are all zero are left out of
                // the result.
                if (reg.SaldoAnterior != 0 || reg.Cargos != 0 || reg.Abonos != 0 || reg.SaldoActual != 0) { registros.Add(reg); }
            }
            
            
          
            return registros;          
        }

        public IList<AcumuladoMensualCXC> ObtenerControlGlobalMensual(string hql, bool anualizado, DateTime fechaInicio, DateTime fechaFin, int mesFin, int anio, int tipo) 
        {
         
            IList<AcumuladoMensualCXC> registros = new List<AcumuladoMensualCXC>();
            ControlGlobalMensual reg = new ControlGlobalMensual();
            // Year, month and day are concatenated with no zero padding. The string has eight
            // digits only when month and day both have two digits.
            String fechainicial = fechaInicio.Year.ToString() + fechaInicio.Month.ToString() + fechaInicio.Day.ToString();
            String fechafinal = fechaFin.Year.ToString() + fechaFin.Month.ToString() + fechaFin.Day.ToString();
            // Tipo 2 selects the payables entities (MovimientoCXPDetalle, MovimientoCXP). Any
            // other value selects the receivables ones.
            String abreviatura = ""; if (tipo == 2) { abreviatura = "CXP"; } else { abreviatura = "CXC"; }
            reg.SaldoAnterior = _DAO.ObtenerSaldoAnteriorPorMeses(fechaInicio, tipo);
            // Style 112 of SQL Server's convert renders a date as yyyymmdd text, so the range test
            // compares strings. SUM over no rows yields null, which is why the result is decimal?.
            decimal? cargos = _DAO.FindObjectByQuery("select sum(det.ImporteCargo) from Movimiento" + abreviatura + "Detalle det where (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + abreviatura + ".Fecha),112) < '" + fechaFin + "' or convert(varchar,det.Movimiento" + abreviatura + ".Fecha,112) <='" + fechaFin + "') " +
                    "and convert(varchar,det.Movimiento" + abreviatura + ".Fecha,112) " + 
                    "between '" + fechainicial + "' and '" + fechafinal +
                    "' ") as decimal?;
            decimal? abonos = _DAO.FindObjectByQuery("select sum(det.ImporteAbono) from Movimiento" + abreviatura + "Detalle det where (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + abreviatura + ".Fecha),112) < '" + fechaFin + "' or convert(varchar,det.Movimiento" + abreviatura + ".Fecha,112) <='" + fechaFin + "') " +
                    "and convert(varchar,det.Movimiento" + abreviatura + ".Fecha,112) " +
                    "between '" + fechainicial + "' and '" + fechafinal + 
                    "' ") as decimal?;
            
         

            
          
            return registros;          
        }

		/// <summary>
		/// Returns a two-element list: index 0 holds the sorted report rows and index 1 the
		/// pending-cancelled rows. Index 1 stays empty unless incluirFacturasPendientes is true.
		/// </summary>
		public IList<object> ObtenerInformeIngresos(string hql, string hqlPendientes, DateTime fechaInicio, DateTime fechaFin, bool incluirFacturasPendientes)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
            // confSrv uses as, so a wrong type yields null. The casts below throw
            // InvalidCastException instead.
            IServiciosConfiguracionGlobal confSrv = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosChequera cheqSrv = (IServiciosChequera)ctx.GetObject("ServiciosChequera");
            IServiciosBaseDatos srvBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMetodoPagoIngreso metIngSrv = (IServiciosMetodoPagoIngreso)ctx.GetObject("ServiciosMetodoPagoIngreso");
            
            List<InformeIngreso> registros;
            List<InformeIngreso> registrosPendientesCancelados = new List<InformeIngreso>();
            ArrayList tmp = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            // Converts the raw query results into InformeIngreso rows, and every later step works
            // on this list.
            registros = ObtenerMovimientosInformeIngresos(tmp);
            // Ids are collected here and removed after the loop, because removing from a List
            // during foreach throws InvalidOperationException.
            IList<int> eliminar = new List<int>();
            foreach (var P in registros)
            {               
                InformeIngreso row = P;
                if (row.IdVenta == 0)
                {
                    // A row with no sale takes its comprobante key and name from the first row
                    // having both filled, which may be itself. If no row has both, its values stay
                    // as they are.
                    foreach (var P2 in registros)
                    {
                        if (!string.IsNullOrEmpty(P2.TipoComprobanteClave) &&
                            !string.IsNullOrEmpty(P2.TipoComprobanteNombre))
                        {
                            row.TipoComprobanteClave = P2.TipoComprobanteClave;
                            row.TipoComprobanteNombre = P2.TipoComprobanteNombre;
                            break;
                        }
                    }
                }


                if (row.IdVenta > 0)
                {                    
                    DateTime? fcancela = (DateTime?)_DAO.FindObjectByQuery("select FechaCancelacion from Venta where Id =  " + row.IdVenta);
                    if (fcancela != null)
                    {
                        // Dates are compared as yyyyMMdd, so a sale cancelled on the same calendar
                        // day as the row is queued for removal.
                        if (((DateTime)fcancela).ToString("yyyyMMdd") == row.Fecha.ToString("yyyyMMdd"))
                        {
                            eliminar.Add(row.Id); 
                        }
                    }

                    // Net open balance of the sale's detail lines whose movement or cancellation
                    // date is on or before fechaInicio.
                    decimal? importeTotalDetalles = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteCargo) - sum(det.ImporteAbono) from MovimientoCXCDetalle det where  det.Venta.Id = {0} and (convert(varchar,det.MovimientoCXC.Fecha,112) <= '{1}' or convert(varchar,det.FechaCancelacion,112) <= '{1}')", row.IdVenta, fechaInicio.ToString("yyyyMMdd")));
                    decimal? importeTotalCargos = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.Venta.Id = " + row.IdVenta);
                    // Only detail lines marked 'A' dated on or before fechaFin count toward total
                    // abonos.
                    decimal? importeTotalAbonos = (decimal?)_DAO.FindObjectByQuery(string.Format("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.CargoAbono = 'A' and det.Venta.Id = {0} and (convert(varchar,det.MovimientoCXC.Fecha,112) <= '{1}'or convert(varchar,det.FechaCancelacion,112) <= '{1}')", row.IdVenta, fechaFin.ToString("yyyyMMdd")));
                    if (importeTotalAbonos != null)
                    {
                        if (importeTotalCargos != null)
                        {
                           

                            // Marks "S" when total abonos cover the cargos but this row paid less
                            // than the cargos and is not the whole paid amount. For example,
                            // cargos 1000, abonos 1000 and row abono 400 give "S".
                            if (importeTotalAbonos >= importeTotalCargos)
                            {
                                if (row.ImporteAbono < importeTotalCargos)
                                {
                                    if (importeTotalAbonos != row.ImporteAbono) { row.Tipo = "S"; }
                                }

                               
                            }
                        }
                    }
                    // Runs after the "S" check, so a positive open balance at fechaInicio
                    // overrides it with "A".
                    if (importeTotalDetalles != null)
                    {
                        if (importeTotalDetalles > 0) { row.Tipo = "A"; } 
                    }
                }
                else
                {
                    // Single quotes are doubled so the serie can sit inside the SQL string
                    // literals below.
                    string docuSerie = (row.DocuSerie ?? string.Empty).Replace("'", "''");
                    // Looks up the date of the cargo ('C') movement for this document and branch.
                    // The date replaces row.Fecha and so drives the TipoDia split further down.
                    DateTime? dateCXC = (DateTime?)srvBaseDatos.ExecuteScalar(sm.cadenaConexion, "select top 1 cxc.fecha from tblMovimientosCXC cxc inner join tblMovimientosCXCDetalle det on det.idMovimientoCXC = cxc.id where det.cargoAbono = 'C' and det.docuSerie = '" + docuSerie + "' and det.docuNumero = " + row.DocuNumero + " and cxc.idsucursal = " + row.IdSucursal);
                    if (dateCXC != null)
                    {

                        row.Fecha = (DateTime)dateCXC;
                    }
                    // Open balance of the document's non-cancelled lines up to fechaInicio. A
                    // positive value marks the row "A".
                    decimal? importeTotalDetalles = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) - sum(det.ImporteAbono) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.DocuNumero = " + row.DocuNumero + " and det.DocuSerie = '" + docuSerie + "' and det.MovimientoCXC.Sucursal.Id=" + row.IdSucursal + " and  convert(varchar,det.MovimientoCXC.Fecha,112) <= '" + fechaInicio.ToString("yyyyMMdd") + "'");
                    if (importeTotalDetalles != null)
                    {
                        if (importeTotalDetalles > 0) { row.Tipo = "A"; }
                    }
                }
                row.SubTotalTotal = row.SubTotal;
                row.IvaTotal = row.Iva;
                row.ImporteAbonoTotal = row.ImporteAbono;
                // Difference rows keep their own amounts but contribute zero to the total columns.
                if (row.EsDiferencia == true)
                {
                    row.SubTotalTotal = 0;
                    row.IvaTotal = 0;
                    row.ImporteAbonoTotal = 0;
                }

                // Fecha is compared with its time of day. Later checks override TipoDia: 3 for
                // anticipo abonos and 4 for anticipo facturas.
                if (row.Fecha >= fechaInicio) { row.TipoDia = 1; row.NombreTipoDia = "Facturas Del Día"; }
                else { row.NombreTipoDia = "Facturas Días Anteriores"; row.TipoDia = 2; }
                if (row.TipoComp == (int)TipoComprobanteMovimientoCXC.Abono && row.EsAnticipo)
                { row.NombreTipoDia = "Aplicaciones de Anticipo"; row.TipoDia = 3; }
                if (row.TipoComp == (int)TipoComprobanteMovimientoCXC.Factura && row.EsAnticipo)
                { row.NombreTipoDia = "Facturación de Anticipo"; row.TipoDia = 4; }
            }

            // Each queued id removes one row, the first one in the list with that Id.
            foreach (int i in eliminar)
            {

                var querys = from P in registros
                             where
                             i == P.Id
                             select P;
                if (querys.ToList().Count > 0)
                {
                    var query = from P in registros
                                where
                                P.Id == i
                                select P;
                    if (query.ToList().Count > 0)
                    {
                        InformeIngreso clon = query.ToList()[0];
                        if (clon != null)
                        {
                            registros.Remove(clon);
                        }
                    }
                }
            }

            if (incluirFacturasPendientes)
            {
                // datos[0] holds the pending-cancelled rows and datos[1] the pending rows. The
                // current registros list is passed in.
                var datos = ObtenerComprobantesPendientesPago(hqlPendientes, fechaInicio, fechaFin, registros);
                registrosPendientesCancelados = (List<InformeIngreso>)datos[0];
                var registrosPendientes = (List<InformeIngreso>)datos[1];
                if (registrosPendientes.Count > 0)
                {
                    foreach (InformeIngreso P in registrosPendientes)
                    {
                        InformeIngreso row = P;

                        ConfiguracionGlobal chequeras = confSrv.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" },new object[] { "DiversosCajaChequera",row.IdEmpresa,row.IdSucursal });
                        ConfiguracionGlobal metodos = confSrv.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" },new object[] { "DiversosCajaMetodo",row.IdEmpresa,row.IdSucursal });
                        // The global settings DiversosCajaChequera and DiversosCajaMetodo for the
                        // row's company and branch supply the ids. int.Parse throws if Valor is
                        // not an integer.
                        row.Chequera = cheqSrv.FindById(int.Parse(chequeras.Valor));
                        row.Metodo = metIngSrv.FindById(int.Parse(metodos.Valor)); 
                    }
                    // Pending rows are prepended, but the sort below still decides their final
                    // position.
                    registros.InsertRange(0, registrosPendientes);   
                }
            }

            registrosPendientesCancelados = (from P in registrosPendientesCancelados
                        orderby P.EmpresaClave,
                        P.SucursalClave,
                        P.Cancelado,
                        P.DocuNumero,
                        P.SerieFolio
                        select P).ToList();
            // TipoDia descending puts groups 4, 3, 2 and 1 in that order. Within a group, rows are
            // ordered by company, branch, document number and serie-folio.
            registros = (from P in registros
                        orderby P.TipoDia descending,
                        P.EmpresaClave, 
                        P.SucursalClave,
                        P.DocuNumero,
                        P.SerieFolio
                                  select P).ToList();
            // Callers read the two lists by position, so their order here matters.
            IList<object> collection = new object[2]{registros,registrosPendientesCancelados};
            return collection;
		}

		#endregion
	}

	
}
