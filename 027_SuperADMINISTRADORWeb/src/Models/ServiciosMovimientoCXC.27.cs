/*
 * Builds the rows of an income report for a date range. ObtenerComprobantesPendientesPago runs an
 * HQL query and passes the raw rows to ObtenerMovimientosInformeIngresos, which maps fixed column
 * positions into InformeIngreso objects. Then, for each row, it looks up the invoice total and the
 * credits applied up to the end date, and decides whether the row is kept whole, trimmed to the
 * part not yet covered, moved to the cancelled list, or dropped. Rows that
 * ObtenerMovimientosInformeIngresos sets to IdVenta 0 are later matched by series and number
 * instead of by sale id. The result is a two-element object array: kept rows first, cancelled rows
 * second.
 */
using System;
using System.Linq;
using System.Web;

using System.Collections;
using System.Collections.Generic;


using Spring.Context;
using Spring.Context.Support;

//Framework

using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.View;

using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;



using Bytescout.XLS;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Items from pagos count as already applied to an item when their Id equals the item's Id.
        /// The return value is an object[] holding two List&lt;InformeIngreso&gt;, so callers must
        /// cast each element.
        /// </summary>
        private object[] ObtenerComprobantesPendientesPago(string hql, DateTime fechaInicio, DateTime fechaFin, List<InformeIngreso> pagos)
        {
            List<InformeIngreso> comprobantesCancelados = new List<InformeIngreso>();
            List<InformeIngreso> comprobantes = new List<InformeIngreso>();
            // Moves fechaFin to 23:59:59 of its own day so that anything timed on the last day
            // passes the <= fechaFin checks below; fechaInicio is used exactly as given.
            DateTime FechaFinAux = fechaFin.AddHours(23);
            FechaFinAux = FechaFinAux.AddMinutes(59);
            fechaFin = FechaFinAux.AddSeconds(59);
            // The result is cast directly to ArrayList. Each element must be an object[] in the
            // column layout that ObtenerMovimientosInformeIngresos reads.
            ArrayList objs = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            List<InformeIngreso> comprobantesPendientesPago = ObtenerMovimientosInformeIngresos(objs);

            // esDia tracks whether the current item still belongs in the day's list. The branches
            // below clear it, and it is set back to true at the end of every iteration.
            bool esDia = true;
            decimal resto = 0;
            long idVentaCancelacion = 0;

            foreach (var item in comprobantesPendientesPago)
            {
                idVentaCancelacion = item.IdVenta;

                // For a cancelled row with a negative amount, credits are looked up under the sale
                // whose VentaCanceladaRojo points at this sale, when one exists. Only the sale-id
                // Abonos query uses this substitute id; Factura and the cancelled-charge sum still
                // use item.IdVenta.
                if (item.FechaCancelacion != null)
                {
                    if (item.ImporteAbono < 0)
                    {
                        long? idVenta = (long?)_DAO.FindObjectByQuery("select v.Id from Venta v where v.VentaCanceladaRojo.Id = " + idVentaCancelacion, new string[0], new object[0]);

                        if (idVenta.HasValue)
                        {
                            idVentaCancelacion = idVenta.Value;
                        }
                    }
                }

                // Factura is the sum of charges on details that are not cancelled, matched by sale
                // id when one is known, otherwise by series and number with single quotes doubled.
                // It is null when no detail matches.
                decimal? Factura = 0;

                if (item.IdVenta > 0)
                {
                    Factura = (decimal?)_DAO.FindObjectByQuery(String.Format("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.Venta.Id = {0}", item.IdVenta), new string[0], new object[0]);
                }
                else
                {
                    Factura = (decimal?)_DAO.FindObjectByQuery(String.Format("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.FechaCancelacion is null and det.DocuSerie = '{0}' and det.DocuNumero = {1}", (item.DocuSerie ?? "").Replace("'", "''"), item.DocuNumero), new string[0], new object[0]);
                }

                // Abonos sums credit details ('A') plus their Diferencia, excluding concept type
                // clave 170, for movements dated on or before fechaFin's day. Convert style 112
                // yields yyyyMMdd, so the string comparison follows date order.
                decimal? Abonos = 0;

                if (item.IdVenta > 0)
                {
                    Abonos = (decimal?)_DAO.FindObjectByQuery(String.Format("select sum(det.ImporteAbono + det.Diferencia) from MovimientoCXCDetalle det where det.ConceptoCargoAbonoCXC.Tipo.Clave != 170 and det.CargoAbono = 'A' and det.Venta.Id = {0} and convert(varchar,det.MovimientoCXC.Fecha,112) <= '{1}'", idVentaCancelacion, fechaFin.ToString("yyyyMMdd")), new string[0], new object[0]);
                }
                else
                {
                    Abonos = (decimal?)_DAO.FindObjectByQuery(String.Format("select sum(det.ImporteAbono + det.Diferencia) from MovimientoCXCDetalle det where det.ConceptoCargoAbonoCXC.Tipo.Clave != 170 and det.CargoAbono = 'A' and det.DocuAfectaSerie = '{1}' and det.DocuAfectaNumero = {2} and convert(varchar,det.MovimientoCXC.Fecha,112) <= '{0}'", fechaFin.ToString("yyyyMMdd"), (item.DocuSerie ?? "").Replace("'", "''"), item.DocuNumero), new string[0], new object[0]);
                }

                decimal? ImporteAbonosPago = pagos.Where(P => P.Id == item.Id).Sum(P => P.ImporteAbono);

                // If the database sum was null, the lifted addition keeps Abonos null, so resto
                // becomes 0 and the pagos amount is ignored for this item.
                Abonos += ImporteAbonosPago;

                resto = Abonos == null ? 0 : Abonos.Value;

                if (item.FechaCancelacion != null)
                {
                    // For cancelled rows, Factura is replaced by the absolute value of the
                    // cancelled charges for the sale, while cargos keeps the signed sum for the
                    // test further down.
                    decimal cargos = 0;
                    decimal? importefacturaCancelacion = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where det.FechaCancelacion is not null and det.Venta.Id = " + item.IdVenta, new string[0], new object[0]);
                    cargos = importefacturaCancelacion.HasValue ? importefacturaCancelacion.Value : 0;

                    if (importefacturaCancelacion < 0 && importefacturaCancelacion != null)
                    {
                        importefacturaCancelacion = (decimal?)(importefacturaCancelacion * -1);
                    }

                    Factura = importefacturaCancelacion;

                    // When the applied credits cover the cancelled amount, the row leaves the
                    // day's list. A positive ImporteAbono, Iva and SubTotal are negated so the row
                    // reads as a reversal, and the Total fields copy the signed values.
                    if (resto > 0 && resto >= importefacturaCancelacion && importefacturaCancelacion != null)
                    {
                        esDia = false;

                        if (item.ImporteAbono > 0)
                        {
                            item.Iva = item.Iva * -1;
                            item.SubTotal = item.SubTotal * -1;
                            item.ImporteAbono = item.ImporteAbono * -1;
                            item.SubTotalTotal = item.SubTotal;
                            item.IvaTotal = item.Iva;
                            item.ImporteAbonoTotal = item.ImporteAbono;
                        }
                        else
                        {
                            item.SubTotalTotal = item.SubTotal;
                            item.IvaTotal = item.Iva;
                            item.ImporteAbonoTotal = item.ImporteAbono;
                        }

                        if (item.FechaCancelacion == null)
                        {
                            comprobantesCancelados.Add(item);
                        }
                        else
                        {
                            // A cancellation inside the range labels the first item with a given
                            // Id as TipoDia 1. The item is added to the cancelled list only when
                            // it was cancelled on the same calendar day it was issued.
                            if (item.FechaCancelacion >= fechaInicio && item.FechaCancelacion <= fechaFin)
                            {
                                if (comprobantesCancelados.Where(P => P.Id == item.Id).Count() == 0)
                                {
                                    item.TipoDia = 1;
                                    item.NombreTipoDia = "Facturas Del Día";

                                    if (item.FechaCancelacion.Value.ToString("yyyyMMdd") == item.Fecha.ToString("yyyyMMdd"))
                                    {
                                        comprobantesCancelados.Add(item);
                                    }
                                }
                            }
                        }
                    }
                    else if (resto > 0 && resto < importefacturaCancelacion && importefacturaCancelacion != null)
                    {
                        if (cargos > 0)
                        {
                            esDia = false;
                        }

                        resto = 0;
                    }
                }

                // Tipo "S" marks an item with positive credits below its invoice total. For
                // example, Factura 1000 and resto 400 give "S", while resto 1000 leaves Tipo as
                // read.
                if (resto > 0)
                {
                    if (Factura != null)
                    {
                        if (resto < Factura)
                        {
                            item.Tipo = "S";
                        }
                    }
                }

                // Credits that reach the item's amount remove it from the day's list. Otherwise
                // the amount is reduced by resto and Iva is scaled by the remaining share. For
                // example, ImporteAbono 116, Iva 16 and resto 58 give ImporteAbono 58, a share of
                // 58*100/(58+58) = 50, Iva 8 and SubTotal 50.
                if (resto > 0)
                {
                    if (resto >= item.ImporteAbono)
                    {
                        esDia = false;
                    }
                    else
                    {
                        item.ImporteAbono = item.ImporteAbono - resto;

                        decimal m_Porcentanje = ((item.ImporteAbono * 100) / (resto + item.ImporteAbono));
                        item.Iva = Math.Round((item.Iva * (m_Porcentanje / 100)), 2);
                        item.SubTotal = item.ImporteAbono - item.Iva;
                    }
                }

                // A surviving item takes its possibly trimmed amounts into the Total fields before
                // it is placed.
                if (esDia)
                {
                    item.SubTotalTotal = item.SubTotal;
                    item.IvaTotal = item.Iva;
                    item.ImporteAbonoTotal = item.ImporteAbono;

                    item.NombreTipoDia = "Subtotal Del Día";

                    // Items that are not cancelled are added without checking Fecha against the
                    // range.
                    if (item.FechaCancelacion == null)
                    {
                        comprobantes.Add(item);
                    }
                    else
                    {
                        if (item.Fecha >= fechaInicio && item.Fecha <= fechaFin)
                        {
                            esDia = true;
                        }

                        if (item.FechaCancelacion != null)
                        {
                            if (item.FechaCancelacion >= fechaInicio && item.FechaCancelacion <= fechaFin)
                            {
                                esDia = true;
                            }
                            else
                            {
                                // A cancellation outside the range is cleared on the item itself.
                                // From here on the item is treated as not cancelled, so it is kept
                                // only if its Fecha falls in the range.
                                item.FechaCancelacion = null;
                            }
                        }

                        if (esDia)
                        {
                            if (item.Fecha >= fechaInicio && item.Fecha <= fechaFin)
                            {
                                comprobantes.Add(item);
                            }
                            else if (item.FechaCancelacion != null)
                            {
                                if (item.FechaCancelacion >= fechaInicio && item.FechaCancelacion <= fechaFin)
                                {
                                    if (item.ImporteAbono <= 0)
                                    {
                                        comprobantes.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }

                esDia = true;
            }

            object[] regresar = { comprobantes, comprobantesCancelados };
            return regresar;
        }

        /// <summary>
        /// Turns each query row, an object[] read by fixed positions, into an InformeIngreso. The
        /// list keeps row order, and an optional difference entry follows its source row. Columns
        /// 0–3, 9, 10, 34 and 35 must be non-null. Columns 8, 11, 13, 14, 15, 31 and 33 must hold
        /// exactly the type they are unboxed to, or the whole mapping throws.
        /// </summary>
        private List<InformeIngreso> ObtenerMovimientosInformeIngresos(ArrayList objs)
        {
            var ctx = ContextRegistry.GetContext();
            // The database service comes from the Spring context under the name
            // "ServiciosBaseDatos" and is used only for the advance-document lookup below.
            IServiciosBaseDatos SvBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            List<InformeIngreso> list = new List<InformeIngreso>();

            for (int i = 0; i < objs.Count; i++)
            {
                // Setting esPago to false keeps the mapped row out of the result.
                bool esPago = true;

                InformeIngreso obj = new InformeIngreso();
                // Id is the row position. ObtenerComprobantesPendientesPago matches pagos and
                // detects repeated cancelled items by this value.
                obj.Id = i;
                obj.EmpresaClave = ((object[])objs[i])[0].ToString();
                obj.EmpresaNombre = ((object[])objs[i])[1].ToString();
                obj.SucursalClave = ((object[])objs[i])[2].ToString();
                obj.SucursalNombre = ((object[])objs[i])[3].ToString();

                if (((object[])objs[i])[4] != null)
                {
                    obj.IdVenta = Int64.Parse(((object[])objs[i])[4].ToString());
                }

                if (((object[])objs[i])[5] != null)
                {
                    obj.TipoComprobanteClave = ((object[])objs[i])[5].ToString();
                }

                if (((object[])objs[i])[6] != null)
                {
                    obj.TipoComprobanteNombre = ((object[])objs[i])[6].ToString();
                }

                obj.DocuSerie = ((object[])objs[i])[7] == null ? "" : ((object[])objs[i])[7].ToString();
                obj.DocuNumero = (Int64)((object[])objs[i])[8];
                obj.ClienteClave = ((object[])objs[i])[9].ToString();

                // A null column 28 is replaced by "" in the caller's row array itself, so the
                // ToString call below cannot fail on it.
                if (((object[])objs[i])[28] == null)
                {
                    ((object[])objs[i])[28] = "";
                }

                if (!String.IsNullOrEmpty(((object[])objs[i])[28].ToString()))
                {
                    // When column 28 has text and column 30 equals this fixed code, the client
                    // name is column 28 plus " (Consignado)". Otherwise it is column 10. Either
                    // way it is upper-cased, and column 30 must be non-null whenever column 28 has
                    // text.
                    if (((object[])objs[i])[30].ToString().ToUpper() == "XAXX010101000")
                    {
                        obj.ClienteNombre = ((object[])objs[i])[28].ToString().ToUpper() + " (Consignado)";
                    }
                    else
                    {
                        obj.ClienteNombre = ((object[])objs[i])[10].ToString().ToUpper();
                    }
                }
                else
                {
                    obj.ClienteNombre = ((object[])objs[i])[10].ToString().ToUpper();
                }

                obj.ImporteAbono = (decimal)((object[])objs[i])[11];

                // Fecha falls back to column 32 when column 12 is null.
                if (((object[])objs[i])[12] != null)
                {
                    obj.Fecha = (DateTime)((object[])objs[i])[12];
                }
                else
                {
                    obj.Fecha = (DateTime)((object[])objs[i])[32];
                }

                obj.TipoConcepto = (int)((object[])objs[i])[33];

                obj.SubTotal = (decimal)((object[])objs[i])[13];
                obj.Iva = (decimal)((object[])objs[i])[14];
                obj.IdEmpresa = (int)((object[])objs[i])[15];
                obj.IdSucursal = (int)((object[])objs[i])[31];

                // A payment method is built only when column 17 has text, and then columns 26 and
                // 22 must hold ints.
                if (((object[])objs[i])[17] != null)
                {
                    if (!String.IsNullOrEmpty(((object[])objs[i])[17].ToString()))
                    {
                        obj.Metodo = new MetodoPagoIngreso()
                        {
                            Id = (int)((object[])objs[i])[26],
                            Abreviacion = ((object[])objs[i])[18] != null ? ((object[])objs[i])[18].ToString() : "",
                            Nombre = ((object[])objs[i])[17].ToString(),
                            Tipo = new MetodoPagoIngresoTipo()
                            {
                                Id = (int)((object[])objs[i])[22]
                            }
                        };
                    }
                }

                if (((object[])objs[i])[20] != null)
                {
                    if (!String.IsNullOrEmpty(((object[])objs[i])[20].ToString()))
                    {
                        obj.Chequera = new Chequera()
                        {
                            Id = (int)((object[])objs[i])[27],
                            Abreviacion = ((object[])objs[i])[21].ToString(),
                            Nombre = ((object[])objs[i])[20].ToString(),
                            Orden = ((object[])objs[i])[29] != null ? Int32.Parse(((object[])objs[i])[29].ToString()) : 0
                        };

                        // ChequeraNombre joins the checkbook name and the method name with no
                        // separator.
                        obj.ChequeraNombre = obj.Chequera.Nombre.ToString();

                        if (obj.Metodo != null)
                        {
                            obj.ChequeraNombre += obj.Metodo.Nombre;
                        }
                    }
                }

                if (((object[])objs[i])[23] != null)
                {
                    obj.FechaCancelacion = (DateTime)((object[])objs[i])[23];
                }

                obj.Diferencia = ((object[])objs[i])[24] != null ? (decimal)((object[])objs[i])[24] : 0;
                obj.ImporteFactura = ((object[])objs[i])[25] != null ? (decimal)((object[])objs[i])[25] : 0;

                // A JSON round trip of obj made at this point becomes the difference entry. It is
                // taken before the amount adjustment and before the fields set further down, such
                // as TipoComp, EsAnticipo and Poliza.
                InformeIngreso clon = (InformeIngreso)JsonManager.ConvertJsonToObject(typeof(InformeIngreso), JsonManager.ConvertObjectToJSON(obj, ""));

                bool aggClon = false;

                // A nonzero Diferencia queues the copy flagged EsDiferencia, with its tax and all
                // totals zeroed but its ImporteAbono kept. It shares obj's Id.
                if (obj.Diferencia != 0)
                {
                    clon.EsDiferencia = true;
                    clon.Iva = 0;
                    clon.SubTotal = 0;
                    clon.SubTotalTotal = 0;
                    clon.IvaTotal = 0;
                    clon.ImporteAbonoTotal = 0;

                    aggClon = true;
                }

                // With a positive invoice amount, the difference is folded in only when it lands
                // on the invoice exactly, and a sum above the invoice is capped. For example,
                // 99.50 + 0.50 against 100 gives 100, 100 + 5 against 102 gives 102, and 90 + 5
                // against 100 stays 90.
                if (obj.ImporteFactura > 0)
                {
                    if (obj.Diferencia != 0)
                    {
                        if ((obj.ImporteAbono + obj.Diferencia) == obj.ImporteFactura)
                        {
                            obj.ImporteAbono = obj.ImporteAbono + obj.Diferencia;
                        }
                        else if ((obj.ImporteAbono + obj.Diferencia) > obj.ImporteFactura)
                        {
                            obj.ImporteAbono = obj.ImporteFactura;
                        }
                    }
                }

                if (obj.Metodo != null)
                {
                    // Method type 1 puts the amount in Directo; any other type puts it in Sbc.
                    if (obj.Metodo.Tipo.Id == 1)
                    {
                        obj.Directo = obj.ImporteAbono;
                    }
                    else
                    {
                        obj.Sbc = obj.ImporteAbono;
                    }
                }

                if (((object[])objs[i])[36] != null)
                {
                    obj.EsAnticipo = (bool)((object[])objs[i])[36];
                }

                if (((object[])objs[i])[37] != null)
                {
                    obj.DocuAfectaSerie = ((object[])objs[i])[37].ToString();
                }

                if (((object[])objs[i])[38] != null)
                {
                    obj.DocuAfectaNumero = (long)((object[])objs[i])[38];
                }

                if (((object[])objs[i])[39] != null)
                {
                    obj.TipoComp = (int)((object[])objs[i])[39];
                }

                if (((object[])objs[i])[40] != null)
                {
                    obj.IdEgresoAnticipo = (long)((object[])objs[i])[40];

                    // A positive IdEgresoAnticipo clears IdVenta unless the concept type is 101 or
                    // 102. Rows with IdVenta 0 are matched by series and number in
                    // ObtenerComprobantesPendientesPago.
                    if (obj.IdEgresoAnticipo > 0)
                    {
                        if (obj.TipoConcepto != 101 && obj.TipoConcepto != 102)
                        {
                            obj.IdVenta = 0;
                        }
                    }
                }

                // An advance on comprobante type 50 takes the affected document's series and
                // number as its own and drops the sale id. It then reads that document's type from
                // the issued-documents table.
                if (obj.TipoComp == 50 && obj.EsAnticipo)
                {
                    obj.DocuSerie = obj.DocuAfectaSerie;
                    obj.DocuNumero = obj.DocuAfectaNumero;
                    obj.IdVenta = 0;

                    System.Data.DataTable dt = SvBD.ObtenerDataTable(
                        NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                        "select top 1 tcv.clave, tcv.nombre from tblDocumentosVentasEmitidos doc inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta where doc.serie = '" +
                        (obj.DocuSerie ?? "").Replace("'", "''") + "' and doc.folio = " + obj.DocuNumero);

                    if (dt != null)
                    {
                        // The type is overwritten only when exactly one row comes back; otherwise
                        // the values from columns 5 and 6 remain.
                        if (dt.Rows.Count == 1)
                        {
                            obj.TipoComprobanteClave = dt.Rows[0][0].ToString();
                            obj.TipoComprobanteNombre = dt.Rows[0][1].ToString();
                        }
                    }
                }

                // A type-50 row that is not an advance is left out entirely, together with its
                // difference entry.
                if (obj.TipoComp == 50 && !obj.EsAnticipo)
                {
                    aggClon = false;
                    esPago = false;
                }

                if (obj.TipoComp != 50 && obj.EsAnticipo)
                {
                    obj.IdVenta = 0;
                }

                // Poliza records the capturing movement from columns 34 and 35, joined by a
                // hyphen.
                obj.Poliza = String.Format("CAPTURADO EN MOVTO: {0}-{1}", ((object[])objs[i])[34].ToString(), ((object[])objs[i])[35].ToString());

                if (esPago)
                {
                    list.Add(obj);
                }

                if (aggClon)
                {
                    list.Add(clon);
                }
            }
            return list;
        }
    }
}
