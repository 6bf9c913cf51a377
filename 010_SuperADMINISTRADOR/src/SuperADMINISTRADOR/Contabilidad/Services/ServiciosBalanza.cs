using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Contabilidad.Core;
using SuperADMINISTRADOR.Contabilidad.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Contabilidad.Services
{
    /// <summary>
    /// The trial balance (BalanzaComprobacion 1.3) of one month, or of the annual closing period 13, built
    /// from the monthly balances the same way ServiciosAuxiliarCtas builds its account balances.
    /// </summary>
    public class ServiciosBalanza : IServiciosBalanza
    {
        public XmlDocument GenerarXMLBalanzaMensual(List<SaldoMensualCapturaPoliza> ListaSaldos, GenerarXMLBalanzaMensual _parametros, ref decimal TotalCargos, ref decimal TotalAbonos, CSDContabilidad _csd = null)
        {
            Balanza balanza = new Balanza
            {
                Anio = _parametros.Anio,
                Mes = (BalanzaMes)System.Enum.Parse(typeof(BalanzaMes), "Item" + (_parametros.Anual ? 13 : _parametros.Mes).ToString("0#")),
                RFC = ServiciosXML.StringToXML(_parametros.EmpresaRFC),
                TipoEnvio = ServiciosXML.StringToXML(_parametros.TipoEnvio),
                Version = "1.3"
            };
            if (_parametros.FechaModificacion.HasValue)
            {
                balanza.FechaModBal = _parametros.FechaModificacion.Value;
                balanza.FechaModBalSpecified = true;
            }

            List<string> SelloOriginal = new List<string> { balanza.Version, balanza.RFC, balanza.Mes.ToString(), balanza.Anio.ToString(), balanza.TipoEnvio };
            if (balanza.FechaModBalSpecified)
            {
                SelloOriginal.Add(balanza.FechaModBal.ToString("yyyy-MM-dd"));
            }

            List<BalanzaCtas> ctas = ObtenerBalanza(ListaSaldos, _parametros);
            foreach (BalanzaCtas cta in ctas)
            {
                SelloOriginal.Add(cta.NumCta);
                SelloOriginal.Add(cta.SaldoIni.ToString());
                SelloOriginal.Add(cta.Debe.ToString());
                SelloOriginal.Add(cta.Haber.ToString());
                SelloOriginal.Add(cta.SaldoFin.ToString());
            }
            // The totals are those of the first-level accounts, which hold their sub-accounts.
            TotalCargos = ctas.Sum(f => f.DebeTotales);
            TotalAbonos = ctas.Sum(f => f.HaberTotales);
            balanza.Ctas = ctas.ToArray();

            ResultadoSellado _resultado = ServiciosCSD.SellarXML(SelloOriginal, _csd);
            if (_resultado != null)
            {
                balanza.Certificado = _resultado.Certificado;
                balanza.noCertificado = _resultado.NumeroCertificado;
                balanza.Sello = _resultado.Sello;
            }

            return ServiciosXML.ConvertObjectToXML(balanza, null);
        }

        /// <summary>
        /// One line per account (its balances summed when the list holds it more than once), ordered by
        /// LineaImpresion. The opening balance adds periods 00 up to the month before; the movements are
        /// those of the month (period 13 for the annual balance). The *Totales values are set on the
        /// first-level accounts only, so that the report's sums do not count a sub-account twice.
        /// </summary>
        public List<BalanzaCtas> ObtenerBalanza(List<SaldoMensualCapturaPoliza> ListaSaldos, GenerarXMLBalanzaMensual _parametros)
        {
            int mes = _parametros.Anual ? 13 : _parametros.Mes;
            List<BalanzaCtas> ctas = new List<BalanzaCtas>();
            foreach (var grupo in ListaSaldos.GroupBy(f => f.CuentaContable.Id).OrderBy(g => g.First().CuentaContable.LineaImpresion))
            {
                CuentaContable cuenta = grupo.First().CuentaContable;
                bool deudora = cuenta.NaturalezaDelSaldo == 1;
                decimal anteriorD = grupo.Sum(s => s.SaldoAnterior(true, mes));
                decimal anteriorA = grupo.Sum(s => s.SaldoAnterior(false, mes));
                decimal debe = System.Convert.ToDecimal(grupo.Sum(s => s.SaldoPeriodo(true, mes, mes)).ToString("0.00"));
                decimal haber = System.Convert.ToDecimal(grupo.Sum(s => s.SaldoPeriodo(false, mes, mes)).ToString("0.00"));
                decimal saldoIni = System.Convert.ToDecimal((deudora ? anteriorD - anteriorA : anteriorA - anteriorD).ToString("0.00"));
                decimal saldoFin = deudora ? saldoIni + debe - haber : saldoIni + haber - debe;
                bool primerNivel = cuenta.NumeroNivel == 1;

                ctas.Add(new BalanzaCtas
                {
                    NumCta = ServiciosXML.StringToXML(cuenta.LineaImpresion),
                    SaldoIni = saldoIni,
                    Debe = debe,
                    Haber = haber,
                    SaldoFin = saldoFin,
                    NumeroNivel = cuenta.NumeroNivel,
                    Naturaleza = deudora ? "D" : "A",
                    Nombre = cuenta.Nombre,
                    CodigoSAT = cuenta.CodigoAgrupadorSATRender != null ? cuenta.CodigoAgrupadorSATRender.Clave : null,
                    SaldoIniDTotales = primerNivel && deudora ? saldoIni : 0,
                    SaldoIniATotales = primerNivel && !deudora ? saldoIni : 0,
                    DebeTotales = primerNivel ? debe : 0,
                    HaberTotales = primerNivel ? haber : 0,
                    SaldoFinDTotales = primerNivel && deudora ? saldoFin : 0,
                    SaldoFinATotales = primerNivel && !deudora ? saldoFin : 0
                });
            }
            return ctas;
        }
    }
}
