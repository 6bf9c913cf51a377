// q30: the stored CFDI screens' generic catalogue that had no mapping, saved as 004 ctrlCatalogoGenerico saves it
// (Control/GuardarActualizarCatalogoSL) and listed as it lists them (Control/BusquedaGenericaSL).
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    /// <summary>
    /// Tests in the "Web" collection run one after another, and the fixture gives every test of the
    /// class the same server.
    /// </summary>
    [Collection("Web")]
    public class ContabilidadEntidadesTests : PruebasCatalogoGenerico, IClassFixture<StandInServer>
    {
        public ContabilidadEntidadesTests(StandInServer server) : base(server, "PRUEBACONTAENT")
        {
        }

        [Fact]
        public void ConceptosDePagoDeLosXmlSeGuardanConSusCuentasYSeListanPorClave()
        {
            // The two concepts are saved in reverse key order, and the list is asked for by
            // "Clave".
            var lista = GuardarYListar<ConceptoPagoXml>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"FLETES\",\"Orden\":2,\"CodigoContableCargo\":\"6101\",\"CodigoContableAbono\":\"2101\",\"CodigoContableIVA\":\"1190\"}," +
                "{\"Id\":0,\"Clave\":1,\"Nombre\":\"PAPELERIA\",\"Orden\":1,\"CodigoContableCargo\":\"6102\",\"CodigoContableAbono\":\"2101\",\"ISRRetenido\":\"2160\",\"IVARetenido\":\"2161\"}]", "Clave");
            // Codes left unset come out as empty strings, which leaves double spaces: PAPELERIA
            // has no VAT code between 2101 and 2160, and FLETES has two trailing spaces for its
            // missing retentions.
            Assert.Equal(new[] { "1 PAPELERIA 6102 2101  2160 2161", "2 FLETES 6101 2101 1190  " },
                lista.Select(c => c.Clave + " " + c.Nombre + " " + c.CodigoContableCargo + " " + c.CodigoContableAbono + " " + c.CodigoContableIVA + " " + c.ISRRetenido + " " + c.IVARetenido).ToArray());
        }

        [Fact]
        public void TiposDeCuentaContableSeGuardanYSeListanPorClave()
        {
            // Account kinds go through the save that checks the licence, and the list returns them
            // by key: ACTIVO (1) before PASIVO (2).
            Assert.Equal(new[] { "1 ACTIVO", "2 PASIVO" }, GuardarTrasLicenciaYListar<TipoCuentaContable>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"PASIVO\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"ACTIVO\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void TiposDeReposicionDeLosXmlSeListanEnLaBusquedaDelFiltro()
        {
            // The stored CFDI search's F2 reads them; no screen saves them (the service has no SaveSL): rows go in by SQL.
            Ejecutar("insert into tblTiposReposicionesXml (clave, nombre) values (2, 'GASTOS DE VIAJE')");
            // Key 2 went in before key 1, so the ordered listing is what puts CAJA CHICA first.
            Ejecutar("insert into tblTiposReposicionesXml (clave, nombre) values (1, 'CAJA CHICA')");
            Assert.Equal(new[] { "1 CAJA CHICA", "2 GASTOS DE VIAJE" }, Listar<TipoReposicionXml>().Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void EmisoresDeLosXmlRecibidosSeListanEnLaBusquedaPorRfcConSuConcepto()
        {
            // No screen saves the issuers (the stored CFDI search's F2 only lists them): rows by SQL.
            GuardarYListar<ConceptoPagoXml>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"FLETES\"}]");
            // Issuer 2 points at concept 1, which the assertion expects to resolve to FLETES, the
            // only concept saved.
            Ejecutar("insert into tblProveedoresXmlRecibidos (clave, nombre, rfc, idConcepto) values (2, 'TRANSPORTES DEL NORTE', 'TNO010101AAA', 1)");
            // Issuer 1 has no concept, so its Concepto is null.
            Ejecutar("insert into tblProveedoresXmlRecibidos (clave, nombre, rfc) values (1, 'PAPELERA SA', 'PAP020202BBB')");
            // The list is ordered by Rfc, and PAP… sorts before TNO…; the issuer without a concept
            // ends with a trailing space.
            Assert.Equal(new[] { "PAP020202BBB PAPELERA SA ", "TNO010101AAA TRANSPORTES DEL NORTE FLETES" },
                Listar<ProveedorXmlRecibido>("Rfc").Select(p => p.Rfc + " " + p.Nombre + " " + (p.Concepto == null ? "" : p.Concepto.Nombre)).ToArray());
        }

        [Fact]
        public void NumerosDeCatalogoDeConceptosDeGastoSeGuardanTrasLaLicenciaYSeListan()
        {
            // q39: the expense concepts' and accounts' Número de catálogo catalogue (ctrlCatalogoGenerico; its SaveSL checks the licence first).
            Assert.Equal(new[] { "1 GASTOS GENERALES", "2 GASTOS DE VENTA" }, GuardarTrasLicenciaYListar<ConceptoGastoNumeroCatalogo>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"GASTOS DE VENTA\"},{\"Id\":0,\"Clave\":1,\"Nombre\":\"GASTOS GENERALES\"}]")
                .Select(x => x.Clave + " " + x.Nombre).ToArray());
        }
            /// <summary>
            /// Runs inside the application's domain and asks Control/ComboTextSL for the TipoRubro
            /// combo; its parameters go as a single Base64 string whose fields are separated by ¬.
            /// </summary>
            static void ComboDeTiposDeRubro()
        {
            CuentasPorPagarTests.EnPeticion<ControlController>(c => c.ComboTextSL(EncryptionHelper.Base64Encode("TipoRubro¬0¬¬false¬0¬true¬false")));
        }

        [Fact]
        public void TiposDeRubroLlenanElComboDeLosRubrosDelCatalogoDeCuentas()
        {
            // q47: CatalogoCuentasContables' headings grid, its Tipo column's combo (ctrlGrid ComboText NombreEntidad TipoRubro, AutoCargar:
            // Control/ComboTextSL). No screen saves the kinds (the combo only lists them): rows by SQL.
            Ejecutar("insert into tblTiposRubros (clave, nombre) values (2, 'PASIVO'), (1, 'ACTIVO')");
            // Both kinds go in with one insert, key 2 first, so the combo's key order is what the
            // assertion checks.
            aplicacion.Ejecutar(ComboDeTiposDeRubro);
            // The combo's answer is a JSON list that can be read straight into ConsultaGenerica
            // objects.
            var lista = (List<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<ConsultaGenerica>), (string)aplicacion.Dato("respuesta"));
            Assert.Equal(new[] { "1 ACTIVO", "2 PASIVO" }, lista.Select(x => x.Clave + " " + x.Nombre).ToArray());
        }

        [Fact]
        public void DistribucionesMensualesDelPresupuestoAnualSeGuardanConSusMesesSeListanYNoRepitenClave()
        {
            // q47: ctrlPresupuesto's Distribución Mensual catalogue (ctrlCatalogoGenerico of TablaPresupuestoAnual; Save checks the key).
            string meses = ",\"Enero\":10,\"Febrero\":5,\"Marzo\":5,\"Abril\":5,\"Mayo\":5,\"Junio\":10,\"Julio\":10,\"Agosto\":5,\"Septiembre\":5,\"Octubre\":10,\"Noviembre\":10,\"Diciembre\":20}";
            // TEMPORADA's months add up to 10+5+5+5+5+10+10+5+5+10+10+20 = 100; PAREJA sets only
            // January and December (8.5 + 91.5 = 100) and leaves the rest at zero.
            var lista = GuardarYListar<TablaPresupuestoAnual>("[{\"Id\":0,\"Clave\":2,\"Nombre\":\"TEMPORADA\"" + meses + ",{\"Id\":0,\"Clave\":1,\"Nombre\":\"PAREJA\",\"Enero\":8.5,\"Diciembre\":91.5}]");
            // With the "0.##" format, trailing zeros are dropped, so 8.5, 91.5, 10 and 20 print as
            // written, and each row ends with its twelve-month total.
            Assert.Equal(new[] { "1 PAREJA 8.5 91.5 100", "2 TEMPORADA 10 20 100" }, lista.Select(t => t.Clave + " " + t.Nombre + " " + t.Enero.ToString("0.##") + " " + t.Diciembre.ToString("0.##") + " "
                + (t.Enero + t.Febrero + t.Marzo + t.Abril + t.Mayo + t.Junio + t.Julio + t.Agosto + t.Septiembre + t.Octubre + t.Noviembre + t.Diciembre).ToString("0.##")).ToArray());
            // A repeated key: the save answers the key check's message (not {success:true}) and saves nothing.
            var repetida = Assert.ThrowsAny<Exception>(() => GuardarYListar<TablaPresupuestoAnual>("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"OTRA\"}]"));
            // The repeated key 1 fails with the key check's message.
            Assert.Contains("Ya existe un registro con esa clave", repetida.Message);
            // Only the two distributions from the first save remain.
            Assert.Equal(2, Listar<TablaPresupuestoAnual>().Count);
        }

        /// <summary>
        /// Opens a transaction on the session's database before the save, then sends the domain's
        /// "json" data Base64-encoded to GuardarActualizarCapturaSAT with 1 as its second argument.
        /// </summary>
        static void GuardarCapturaSAT()
        {
            CuentasPorPagarTests.EnPeticion<ContabilidadController>(c =>
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(new SessionManager().currentDataBase);
                return c.GuardarActualizarCapturaSAT(EncryptionHelper.Base64Encode((string)AppDomain.CurrentDomain.GetData("json")), 1);
            });
        }

        /// <summary>
        /// Reads the capture back by the id stored in the domain's "id" data.
        /// </summary>
        static void LeerCapturaSAT()
        {
            CuentasPorPagarTests.EnPeticion<ContabilidadController>(c => c.ObenterCapturaSAT((long)AppDomain.CurrentDomain.GetData("id")));
        }

        /// <summary>
        /// Passes values through domain data because the save and the read run in the application's
        /// domain: the JSON goes first, then the save, then the new id, then the read. It returns
        /// the capture as read back, not as saved.
        /// </summary>
        CapturasSAT GuardarYLeerCapturaSAT(CapturasSAT captura)
        {
            // As 015 PopupCapturaSAT's Aceptar (ServiciosCapturaPoliza.GuardarActualizarCapturaSAT), then the line's popup reopened (ObenterCapturaSAT).
            aplicacion.Dato("json", JsonManager.ConvertObjectToJSON(captura));
            aplicacion.Ejecutar(GuardarCapturaSAT);
            var guardada = (CapturasSAT)JsonManager.ConvertJsonToObject(typeof(CapturasSAT), (string)aplicacion.Dato("respuesta"));
            // An Id above zero shows the save created or kept a stored record.
            Assert.True(guardada.Id > 0);
            aplicacion.Dato("id", guardada.Id);
            aplicacion.Ejecutar(LeerCapturaSAT);
            return (CapturasSAT)JsonManager.ConvertJsonToObject(typeof(CapturasSAT), (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void DocumentosSATDeUnaLineaDePolizaSeGuardanSeLeenYAlCambiarlosQuedanLosEnviados()
        {
            // q45: an entry line's SAT documents (015 PopupCapturaSAT and its popups): two national CFDIs and a cheque, read back; then
            // saved again with the first CFDI changed and the second left out.
            Ejecutar("insert into tblMonedasSAT (clave, nombre) values ('MXN', 'PESO MEXICANO')");
            Ejecutar("insert into tblMetodosPagoSAT (clave, nombre) values ('PUE', 'PAGO EN UNA SOLA EXHIBICION')");
            Ejecutar("insert into tblBancos (clave, nombre) values (2, 'BANAMEX')");
            // Currency Id 1 and the bank's Id 1 name the first rows inserted above; the assertions
            // expect them to read back as MXN and BANAMEX (bank key 2).
            var mxn = new MonedaSAT { Id = 1 };
            var captura = new CapturasSAT
            {
                ComprobantesNacionales = new List<CapturaPolizaDetalleComprobanteNacional> {
                    new CapturaPolizaDetalleComprobanteNacional { Orden = 1, UUID = "AAAA-1111", RFC = "PUN010101AAA", Fecha = new DateTime(2026, 3, 2), MontoTotal = 1160m, SubTotal = 1000m, IVA = 160m, Moneda = mxn, TipoCambio = 1m, MetodoPago = new MetodoPagoSAT { Id = 1 } },
                    new CapturaPolizaDetalleComprobanteNacional { Orden = 2, UUID = "BBBB-2222", RFC = "PDO010101AAA", Fecha = new DateTime(2026, 3, 5), MontoTotal = 580m, SubTotal = 500m, IVA = 80m, Moneda = mxn, TipoCambio = 1m } },
                Cheques = new List<CapturaPolizaDetalleCheque> {
                    new CapturaPolizaDetalleCheque { Orden = 1, Numero = 55, Banco = new Banco { Id = 1 }, Fecha = new DateTime(2026, 3, 6), Monto = 1740m, Beneficiario = "PROVEEDOR UNO", Moneda = mxn, TipoCambio = 1m } }
            };
            // Saves two national CFDIs and one cheque, then reads them back.
            var leida = GuardarYLeerCapturaSAT(captura);
            // Only the first CFDI has a payment method, so the second ends with an empty field
            // after MXN.
            Assert.Equal("AAAA-1111 1160.00 MXN PUE, BBBB-2222 580.00 MXN ", string.Join(", ", leida.ComprobantesNacionales.Select(n => n.UUID + " " + n.MontoTotal.ToString("0.00") + " " + n.Moneda.Clave + " " + (n.MetodoPago == null ? "" : n.MetodoPago.Clave))));
            Assert.Equal("55 BANAMEX 1740.00", string.Join(", ", leida.Cheques.Select(c => c.Numero + " " + c.Banco.Nombre + " " + c.Monto.ToString("0.00"))));
            // No transfers were sent, and the read gives an empty list, not null.
            Assert.Empty(leida.Transferencias);

            // The capture goes back with only the first CFDI, its total changed from 1160 to 1200.
            leida.ComprobantesNacionales = new List<CapturaPolizaDetalleComprobanteNacional> { leida.ComprobantesNacionales[0] };
            leida.ComprobantesNacionales[0].MontoTotal = 1200m;
            var otra = GuardarYLeerCapturaSAT(leida);
            // The same Id shows the second save updated the capture instead of creating another.
            Assert.Equal(leida.Id, otra.Id);
            Assert.Equal("AAAA-1111 1200.00", string.Join(", ", otra.ComprobantesNacionales.Select(n => n.UUID + " " + n.MontoTotal.ToString("0.00"))));
            Assert.Single(otra.Cheques);
            // One cheque row, and the CFDI count plus one equals 2: the CFDI left out was removed
            // from its table and not kept beside the new list.
            Assert.Equal("1:2", Consultar("select count(*), (select count(*) from tblCapturaPolizaDetalleComprobantesNacionales) + 1 from tblCapturaPolizaDetalleCheques"));
        }
    }
}
