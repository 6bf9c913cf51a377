/*
 * Feeds hand-built CFDI 3.3 documents to CFDDAO.XmlToComprobante and checks the fields it fills.
 * Xml wraps the caller's concept, tax and complement fragments in a fixed comprobante, with the
 * same issuer, receiver, totals and stamp each time. Each test therefore varies only the part it
 * examines. One test reads a payroll receipt; the other reads an income receipt carrying a fuel
 * account statement and a transferred tax.
 */
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// Reading a received CFDI 3.3 XML into the comprobante (CFDDAO.XmlToComprobante): taxes, nómina totals
    /// and the fuel account statement complement.
    /// </summary>
    public class ComprobanteRecibidoTests
    {
        /// <summary>
        /// The stamp supplies the UUID the payroll test asserts. Xml appends it to the complement
        /// after the caller's fragment.
        /// </summary>
        private const string Timbre =
            "<tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"1.1\" UUID=\"6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E8F\" FechaTimbrado=\"2024-01-31T10:00:00\" />";

        /// <summary>
        /// tipo fills TipoDeComprobante. An empty impuestos leaves the document without an
        /// Impuestos node. SubTotal 1000.00 and Total 1160.00 stay the same whatever the fragments
        /// say.
        /// </summary>
        private static string Xml(string tipo, string conceptos, string impuestos, string complemento)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Serie=\"A\" Folio=\"15\" Fecha=\"2024-01-31T09:00:00\" " +
                "SubTotal=\"1000.00\" Total=\"1160.00\" Moneda=\"MXN\" TipoDeComprobante=\"" + tipo + "\" MetodoPago=\"PUE\" LugarExpedicion=\"64000\">" +
                "<cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Emisor SA\" RegimenFiscal=\"601\" />" +
                "<cfdi:Receptor Rfc=\"BBB010101BBB\" Nombre=\"Receptor\" UsoCFDI=\"G03\" />" +
                "<cfdi:Conceptos>" + conceptos + "</cfdi:Conceptos>" + impuestos +
                "<cfdi:Complemento>" + complemento + Timbre + "</cfdi:Complemento>" +
                "</cfdi:Comprobante>";
        }

        [Fact]
        public void LeeElReciboDeNominaConSusTotales()
        {
            // Payroll complement with 10000.00 of salaries, 500.00 of other deductions, 1200.00
            // withheld, and a single other-payment of 150.00 with type 002.
            string nomina =
                "<nomina12:Nomina xmlns:nomina12=\"http://www.sat.gob.mx/nomina12\" Version=\"1.2\" TipoNomina=\"O\">" +
                "<nomina12:Percepciones TotalSueldos=\"10000.00\" TotalGravado=\"10000.00\" TotalExento=\"0\" />" +
                "<nomina12:Deducciones TotalOtrasDeducciones=\"500.00\" TotalImpuestosRetenidos=\"1200.00\" />" +
                "<nomina12:OtrosPagos><nomina12:OtroPago TipoOtroPago=\"002\" Clave=\"002\" " +
                "Concepto=\"Subsidio para el empleo efectivamente entregado al trabajador\" Importe=\"150.00\" /></nomina12:OtrosPagos>" +
                "</nomina12:Nomina>";
            string xml = Xml("N",
                "<cfdi:Concepto ClaveProdServ=\"84111505\" Cantidad=\"1\" ClaveUnidad=\"ACT\" Descripcion=\"Pago de nómina\" ValorUnitario=\"10000.00\" Importe=\"10000.00\" />",
                "", nomina);

            Comprobante comprobante = CFDDAO.XmlToComprobante(xml, false);

            // TipoDeComprobante "N" is expected to map to nomina and set EsNomina.
            Assert.True(comprobante.EsNomina);
            Assert.Equal(TipoComprobante.nomina, comprobante.TipoDeComprobante);
            Assert.Equal("6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E8F", comprobante.UUID);
            Assert.Equal(10000m, comprobante.Percepciones);
            // The expected figure is the 500 of other deductions plus the 1200 withheld, 1700,
            // less the 150 other-payment, which gives 1550.
            Assert.Equal(1700m - 150m, comprobante.Deducciones);
            // ISRNomina is expected to equal the 1200.00 given as TotalImpuestosRetenidos.
            Assert.Equal(1200m, comprobante.ISRNomina);
            // The subsidy is expected to come from the Importe of the single OtroPago.
            Assert.Equal(150m, comprobante.SubsidioEmpleo);
            // This document has no fuel complement, so the property is expected to be null rather
            // than an empty collection.
            Assert.Null(comprobante.EstadoDeCuentaCombustible);
        }

        [Fact]
        public void LeeElEstadoDeCuentaDeCombustiblesYElIvaTrasladado()
        {
            // A single fuel charge of 50 units at 20.00, which is 1000.00, with 160.00 transferred
            // at 0.16. These figures agree with the comprobante's SubTotal 1000.00 and Total
            // 1160.00.
            string combustible =
                "<ecc12:EstadoDeCuentaCombustible xmlns:ecc12=\"http://www.sat.gob.mx/EstadoDeCuentaCombustible12\" Version=\"1.2\" TipoOperacion=\"Tarjeta\" NumeroDeCuenta=\"123\" SubTotal=\"1000.00\" Total=\"1160.00\">" +
                "<ecc12:Conceptos><ecc12:ConceptoEstadoDeCuentaCombustible Identificador=\"1\" Fecha=\"2024-01-15T08:00:00\" Rfc=\"GAS010101AAA\" ClaveEstacion=\"E1\" " +
                "Cantidad=\"50.000\" TipoCombustible=\"1\" NombreCombustible=\"Magna\" FolioOperacion=\"F-9\" ValorUnitario=\"20.00\" Importe=\"1000.00\">" +
                "<ecc12:Traslados><ecc12:Traslado Impuesto=\"IVA\" TasaOCuota=\"0.160000\" Importe=\"160.00\" /></ecc12:Traslados>" +
                "</ecc12:ConceptoEstadoDeCuentaCombustible></ecc12:Conceptos></ecc12:EstadoDeCuentaCombustible>";
            // The comprobante-level Impuestos node holds one transfer with code 002 for 160.00.
            // TotalImporteIva is expected to read that value.
            string xml = Xml("I",
                "<cfdi:Concepto ClaveProdServ=\"15101514\" Cantidad=\"50\" ClaveUnidad=\"LTR\" Descripcion=\"Magna\" ValorUnitario=\"20.00\" Importe=\"1000.00\" />",
                "<cfdi:Impuestos TotalImpuestosTrasladados=\"160.00\"><cfdi:Traslados><cfdi:Traslado Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"160.00\" /></cfdi:Traslados></cfdi:Impuestos>",
                combustible);

            Comprobante comprobante = CFDDAO.XmlToComprobante(xml, false);

            Assert.False(comprobante.EsNomina);
            Assert.Equal(TipoComprobante.ingreso, comprobante.TipoDeComprobante);
            Assert.Equal(160m, comprobante.TotalImporteIva);
            // LugarExpedicion is expected to stay the string "64000", exactly as written in the
            // attribute.
            Assert.Equal("64000", comprobante.LugarExpedicion);
            // Assert.Single fails unless exactly one fuel concept was read, and it returns that
            // concept for the field checks.
            ConceptoEstadoDeCuentaCombustible carga = Assert.Single(comprobante.EstadoDeCuentaCombustible);
            Assert.Equal("GAS010101AAA", carga.Rfc);
            Assert.Equal(50m, carga.Cantidad);
            Assert.Equal(1000m, carga.Importe);
            Assert.Equal(160m, Assert.Single(carga.Traslados).Importe);
        }
    }
}
