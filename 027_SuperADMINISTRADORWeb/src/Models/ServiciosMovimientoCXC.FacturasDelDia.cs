/*
 * Builds one receivables charge line for each uncancelled sale that a company and branch issued on
 * a given day. An account and a concept, when their keys are given, are looked up once and set on
 * every line. Each line takes its customer, currency, series, folio and total from the sale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The day's invoices loaded into a receivables movement (015 MovimientoCXC's "cargar facturas", with the company and
    /// branch's settings DiversosCxcCuentaCargaFacturasDia and DiversosCxcConceptoCargaFacturasDia).
    /// </summary>
    public partial class ServiciosMovimientoCXC
    {
        public IList<MovimientoCXCDetalle> ObtenerFacturasDelDia(int idEmpresa, int idSucursal, string fecha, string cuenta, string concepto)
        {
            // ParseExact throws FormatException unless fecha is exactly eight digits in yyyyMMdd
            // form, so a bad date fails before any query runs.
            string dia = DateTime.ParseExact(fecha, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyyMMdd");
            // A blank key gives null; a key that is not a number makes int.Parse throw, and an
            // unmatched key gives null through FirstOrDefault.
            CuentaDeCuentaPorCobrar cxc = string.IsNullOrWhiteSpace(cuenta) ? null : _DAO.FindObjectsByQuery(
                "from CuentaDeCuentaPorCobrar c where c.Clave = " + int.Parse(cuenta), 1).Cast<CuentaDeCuentaPorCobrar>().FirstOrDefault();
            ConceptoCargoAbonoCuentaPorCobrar conceptoCxc = string.IsNullOrWhiteSpace(concepto) ? null : _DAO.FindObjectsByQuery(
                "from ConceptoCargoAbonoCuentaPorCobrar c where c.Clave = " + int.Parse(concepto), 1).Cast<ConceptoCargoAbonoCuentaPorCobrar>().FirstOrDefault();
            // Style 112 turns FechaEmision into yyyyMMdd text, so the time of day is ignored; the
            // lines keep the series-then-folio order.
            var ventas = _DAO.FindObjectsByQuery("select vc from VentaCXCDetalle vc, Venta v where v.Id = vc.Id and v.Empresa.Id = " + idEmpresa +
                " and v.Sucursal.Id = " + idSucursal + " and v.FechaCancelacion is null and convert(varchar, v.FechaEmision, 112) = '" + dia +
                "' order by vc.Serie, vc.Folio", 1).Cast<VentaCXCDetalle>();
            // Every line is a charge ("C"), with the sale total in ImporteCargo.
            return ventas.Select(v => new MovimientoCXCDetalle
            {
                CXC = cxc,
                ConceptoCargoAbonoCXC = conceptoCxc,
                Cliente = v.Cliente,
                Venta = v,
                Moneda = v.Moneda,
                CargoAbono = "C",
                DocuSerie = v.Serie,
                DocuNumero = v.Folio,
                ImporteCargo = v.Total,
                IdEmpresa = idEmpresa,
                IdSucursal = idSucursal
            }).ToList();
        }
    }
}
