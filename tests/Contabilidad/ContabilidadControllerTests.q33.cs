// Accounting prints by SAT grouping code (#23, q33): the e-accounting trial balance screen's balance and analytic relations
// (Contabilidad/ObtenerBalanceCodigoSAT, ObtenerRelacionesCodigoSAT; keys rptBalanceSAT, rptRelacionAnaliticaSAT) over the codes the
// chart of accounts holds, and the yearly inflation adjustment (Contabilidad/ImprimirAjusteInflacionario, key rptAjusteInflacionario),
// printed through Reportes/Visualizador; the tax authority's CFDI download screens (015 ctrlDescargarSAT, ctrlDescargarSATFiel:
// Fiscal/BuscarComprobantesSAT, BuscarComprobantesSATFIEL; ctrlDescargaSatNuevo: Fiscal/SolicitarDescargaSAT, VerificarSolicitudes)
// against a listener that answers as the download service of the setting ServicioDescargaSAT (stubs/PacServer's /sat/descarga) does.
using System;
using System.Collections.Generic;
using System.IO;
using SuperADMINISTRADOR.Tests.Base;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        void CuentasConCodigoAgrupador()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (3101, 'RESULTADO DEL EJERCICIO', 1, '3101')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idNaturalezaSaldo, cuentaNivel1) values (1, 3, 2, 3101)");
            Ejecutar("update tblCuentasContables set codigoAgrupadorSAT = case idNivel when 1 then '102.01' when 2 then '401.01' else '305' end");
        }

        static void BalanceYRelacionesPorCodigoSAT()
        {
            string mes = B64("{\"Empresa\":1,\"Anio\":2024,\"Mes\":3}");
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ObtenerBalanceCodigoSAT(mes), Visualizador);
            string balance = (string)AppDomain.CurrentDomain.GetData("pdf"), json = (string)AppDomain.CurrentDomain.GetData("json");
            Acciones(c => Contabilidad(c).ObtenerRelacionesCodigoSAT(mes), Visualizador);
            AppDomain.CurrentDomain.SetData("pdf", balance + "\n---\n" + AppDomain.CurrentDomain.GetData("pdf"));
            AppDomain.CurrentDomain.SetData("json", json + "\n" + AppDomain.CurrentDomain.GetData("json"));
        }

        /// <summary>The balance puts the bank's code and its whole code under current assets and the month's result on 305; the
        /// relations give each code its debits or credits, the whole codes those of their sub-codes.</summary>
        [Fact]
        public void ElBalanceYLasRelacionesPorCodigoSatSumanLasCuentasDeCadaCodigo()
        {
            CuentasConCodigoAgrupador();

            aplicacion.Ejecutar(BalanceYRelacionesPorCodigoSAT);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:true}", json[1]);
            Assert.Equal("{success:true}", json[3]);
            string[] pdf = ((string)aplicacion.Dato("pdf")).Split(new[] { "\n---\n" }, StringSplitOptions.None);
            string total = 1160m.ToString("#,##0.00");
            Assert.Contains("BALANCE GENERAL POR AGRUPADOR SAT AL 31 DE MARZO DEL 2024", pdf[0]);
            Assert.Contains("Activo a corto plazo\n102\nBANCOS\n" + total, pdf[0]);
            Assert.Contains("Activo a corto plazo\n102.01\nBANCOS\n" + total, pdf[0]);
            Assert.Contains("Capital\n305\nRESULTADO DEL EJERCICIO\n" + total, pdf[0]);
            Assert.DoesNotContain("VENTAS", pdf[0]);
            Assert.Contains("RELACIONES ANALÍTICAS DEL 01 AL 31 MAR 2024", pdf[1]);
            Assert.Contains("102.01\nBANCOS\n0.00\n" + total + "\n0.00\n" + total, pdf[1]);
            Assert.Contains("401.01\nVENTAS\n0.00\n0.00\n" + total + "\n" + total, pdf[1]);
        }

        static void AjusteInflacionario()
        {
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ImprimirAjusteInflacionario(B64("{\"Anio\":2024,\"Mes\":3,\"INPC\":133.555,\"INPCAnterior\":128.363,\"Factor\":0.0404,\"PromedioId\":1}")),
                Visualizador);
        }

        /// <summary>Each line of the setting takes the account it is saved with (no screen sends account kinds): the bank as a credit
        /// and the sales as a debt, each with March's balance summed over the three months and averaged.</summary>
        [Fact]
        public void ElAjusteInflacionarioPromediaLosSaldosDeLaCuentaDeCadaRenglon()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblTiposPromedioInteres (clave, nombre) values (1, 'CREDITOS'), (2, 'DEUDAS')");
            Ejecutar("insert into tblTiposOpcionPromedioInteres (clave, nombre) values (1, 'SALDO PROMEDIO')");
            Ejecutar("insert into tblPromediosIntereses (idEmpresa, clave, nombre) values (1, 1, 'INTERESES 2024')");
            Ejecutar("insert into tblPromediosInteresesDetalle (idPromedioInteres, orden, idTipoPromedioInteres, descripcion, idTipoOpcionPromedioInteres, idCuentaContable) " +
                "values (1, 1, 1, 'CUENTA DE CHEQUES', 1, 1), (1, 2, 2, 'VENTAS', 1, 2)");

            aplicacion.Ejecutar(AjusteInflacionario);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("AJUSTE INFLACIONARIO ANUAL DEL MES DE MARZO 2024", pdf);
            Assert.Contains("CREDITOS\nBANCOS\n" + 1160m.ToString("#,##0.00") + "\n3\n" + 386.67m.ToString("#,##0.00"), pdf);
            Assert.Contains("DEUDAS\nVENTAS\n" + 1160m.ToString("#,##0.00") + "\n3\n" + 386.67m.ToString("#,##0.00"), pdf);
        }
        const string CfdiRecibido =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Serie=\"B\" Folio=\"77\" Fecha=\"2024-02-10T09:00:00\" " +
            "SubTotal=\"500.00\" Total=\"580.00\" Moneda=\"MXN\" TipoDeComprobante=\"I\" MetodoPago=\"PUE\" LugarExpedicion=\"64000\">" +
            "<cfdi:Emisor Rfc=\"PRO010101AAA\" Nombre=\"Proveedor SA\" RegimenFiscal=\"601\" />" +
            "<cfdi:Receptor Rfc=\"EKU9003173C9\" Nombre=\"ESCUELA KEMPER URGATE\" UsoCFDI=\"G03\" />" +
            "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"01010101\" Cantidad=\"5\" ClaveUnidad=\"H87\" Descripcion=\"Insumo\" ValorUnitario=\"100.00\" Importe=\"500.00\" /></cfdi:Conceptos>" +
            "<cfdi:Complemento><tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"1.1\" " +
            "UUID=\"1A2B3C4D-0B1A-4C5E-9E57-3A2B1C0D9E8F\" FechaTimbrado=\"2024-02-10T10:00:00\" /></cfdi:Complemento>" +
            "</cfdi:Comprobante>";

        /// <summary>The download service at the setting's address: every request (its query kept in pedidos) answers the one received CFDI.</summary>
        System.Net.HttpListener ServicioDescargaSat(List<string> pedidos)
        {
            var servicio = new System.Net.HttpListener();
            servicio.Prefixes.Add("http://127.0.0.1:" + puertoInpc + "/");
            servicio.Start();
            byte[] cuerpo = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(new { status = "success",
                data = new[] { new { Uuid = "1A2B3C4D-0B1A-4C5E-9E57-3A2B1C0D9E8F", Estado = "Vigente", Xml = CfdiRecibido } } }));
            AsyncCallback atender = null;
            atender = r =>
            {
                System.Net.HttpListenerContext contexto;
                try { contexto = servicio.EndGetContext(r); } catch (Exception) { return; }
                lock (pedidos) pedidos.Add(contexto.Request.Url.AbsolutePath + contexto.Request.Url.Query);
                servicio.BeginGetContext(atender, null);
                contexto.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                contexto.Response.Close();
            };
            servicio.BeginGetContext(atender, null);
            return servicio;
        }

        /// <summary>Runs the download's calls with the service listening and the company's _XML database (the stored CFDI's XML) made, then drops it.</summary>
        void Descargar(List<string> pedidos, CrossAppDomainDelegate llamadas)
        {
            var xml = SuperADMINISTRADOR.Tests.Web.RegistroEnAplicacion.Entidad((string)aplicacion.Dato("servidor"), (string)aplicacion.Dato("nombre") + "_XML");
            dao.CrearBaseDatos(xml);
            try
            {
                dao.CrearTablas(xml, Aplicacion.Carpeta());
                using (ServicioDescargaSat(pedidos))
                    aplicacion.Ejecutar(llamadas);
            }
            finally
            {
                dao.EliminarBaseDatos(xml);
            }
        }

        void EmpresaQueDescarga()
        {
            EmpresaConCuentas();
            Ejecutar("update tblEmpresas set rfc = 'EKU9003173C9', claveCIEC = 'ciec-1', nombreFielCer = 'eku.cer', nombreFielKey = 'eku.key', contrasenaFiel = 'fiel-1'");
        }

        static void DescargaConCiec()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            Func<System.Web.Mvc.ControllerContext, System.Web.Mvc.ActionResult> descarga = c => Fiscal(c).BuscarComprobantesSAT("01/02/2024", "29/02/2024", 1, false, 2, 0, 0, 0, "", 0, "", "1", 0, "");
            Acciones(LeerAjustesDelDominio, descarga, descarga);
        }

        /// <summary>The received CFDI of February are downloaded with the company's CIEC and stored once: the second download finds it stored.</summary>
        [Fact]
        public void LaDescargaDelSatConCiecGuardaLosRecibidosUnaSolaVez()
        {
            EmpresaQueDescarga();
            var pedidos = new List<string>();

            Descargar(pedidos, DescargaConCiec);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("1|0|1|0|0", json[1]);
            Assert.Equal("1|1|0|0|0", json[2]);
            Assert.Equal("/sat/descarga?rfc=EKU9003173C9&contrasena=ciec-1&tipo=2&desde=2024-02-01&hasta=2024-02-29&uuid=&rfcEmisor=", pedidos[0]);
        }

        static void DescargaConFiel()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            Func<System.Web.Mvc.ControllerContext, System.Web.Mvc.ActionResult> descarga = c => Fiscal(c).BuscarComprobantesSATFIEL("01/02/2024", "29/02/2024", 1, false, 2, 0, 0, 0, "", 0, "", "1", 0, "");
            Acciones(LeerAjustesDelDominio, descarga, c =>
            {
                string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FielEmpresas_SAT");
                Directory.CreateDirectory(carpeta);
                File.WriteAllText(Path.Combine(carpeta, "eku.cer"), "cer");
                File.WriteAllText(Path.Combine(carpeta, "eku.key"), "key");
                return descarga(c);
            });
        }

        /// <summary>With the e.firma: without its files under FielEmpresas_SAT the download is refused; with them it goes with the e.firma's password.</summary>
        [Fact]
        public void LaDescargaDelSatConFielPideSusArchivos()
        {
            EmpresaQueDescarga();
            var pedidos = new List<string>();

            Descargar(pedidos, DescargaConFiel);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("ERROR|No se encontraron los archivos de la FIEL (.cer y .key) de la empresa.", json[1]);
            Assert.Equal("1|0|1|0|0", json[2]);
            Assert.Contains("contrasena=fiel-1&tipo=2", Assert.Single(pedidos));
        }

        static void SolicitudYVerificacion()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            Acciones(LeerAjustesDelDominio, c => Fiscal(c).SolicitarDescargaSAT("01/02/2024", "29/02/2024", 1, false), c =>
            {
                string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FielEmpresas_SAT");
                Directory.CreateDirectory(carpeta);
                File.WriteAllText(Path.Combine(carpeta, "eku.cer"), "cer");
                File.WriteAllText(Path.Combine(carpeta, "eku.key"), "key");
                return Fiscal(c).SolicitarDescargaSAT("01/02/2024", "29/02/2024", 1, false);
            }, c => Fiscal(c).ObtenerSolicitudes(), c => Fiscal(c).VerificarSolicitudes(), c => Fiscal(c).ObtenerSolicitudes());
        }

        /// <summary>The new download screen: a request without the e.firma's files is refused; with them it is accepted and pending, and
        /// its verification downloads February's received CFDI and leaves it finished.</summary>
        [Fact]
        public void UnaSolicitudDeDescargaSeAceptaYSuVerificacionDescargaLosRecibidos()
        {
            EmpresaQueDescarga();
            var pedidos = new List<string>();

            Descargar(pedidos, SolicitudYVerificacion);

            string[] json = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:false, message:'No se encontraron los archivos de la FIEL (.cer y .key) de la empresa.'}", json[1]);
            Assert.Equal("{success:true}", json[2]);
            Assert.Contains("\"UuidSolicitud\":\"20240201_20240229_2\"", json[3]);
            Assert.Contains("\"DescripcionEstado\":\"Terminada\"", json[4]);
            Assert.Contains("\"EnSAT\":1", json[4]);
            Assert.Contains("\"Descargados\":1", json[4]);
            Assert.Equal("[]", json[5]);
            Assert.Contains("contrasena=fiel-1&tipo=2&desde=2024-02-01&hasta=2024-02-29", Assert.Single(pedidos));
        }
    }
}
