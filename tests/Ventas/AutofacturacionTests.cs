// The customers' self-invoicing portal (027 FacturacionController) as a customer uses it, in one browser session: the
// ticket looked up in the company database chosen by its id (Facturacion/ConsultarTicket), the customer's data
// (ObtenerCliente, ObtenerPorCP, GuardarActualizarCliente), the invoice (GenerarFactura) and its download data
// (ObtenerDatosDescarga); on the company database of VentasDocumentosTests, with tickets saved by Ventas/GuardarVentaMovil.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Spring.Context.Support;
using SuperADMINISTRADOR.Tests.Base;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Ventas
{
    [Collection("Web")]
    public class AutofacturacionTests : IClassFixture<SuperADMINISTRADOR.Tests.SqlServer.StandInServer>, IClassFixture<SuperADMINISTRADOR.Tests.PAC.PacServerFixture>, IClassFixture<SuperADMINISTRADOR.Tests.Web.WebHost>, IDisposable
    {
        readonly VentasDocumentosTests ventas;
        readonly SuperADMINISTRADOR.Tests.Web.WebHost web;

        public AutofacturacionTests(SuperADMINISTRADOR.Tests.SqlServer.StandInServer server, SuperADMINISTRADOR.Tests.PAC.PacServerFixture pac, SuperADMINISTRADOR.Tests.Web.WebHost web)
        {
            ventas = new VentasDocumentosTests(server, pac);
            this.web = web;
        }

        public void Dispose()
        {
            ventas.Dispose();
        }

        /// <summary>
        /// The portal's calls ("pasos": action and arguments) in one session that starts empty, each a request as
        /// SessionPerRequestFilter makes it (a transaction on the session's database, committed at the end); their answers
        /// joined by new lines.
        /// </summary>
        static void Portal()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            ContextRegistry.GetContext();
            JsonManager.ConvertObjectToJSON(new List<SuperADMINISTRADOR.Core.Venta>(), "");
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            var respuestas = new List<string>();
            try
            {
                using (var peticion = new Peticion())
                {
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.Configuration.WebConfigurationManager).TypeHandle);
                    var configuracion = typeof(System.Configuration.ConfigurationManager);
                    configuracion.GetMethod("ChangeConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null,
                        new[] { Activator.CreateInstance(configuracion.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
                    var sm = new SessionManager();
                    foreach (object[] paso in (List<object[]>)dominio.GetData("pasos"))
                    {
                        if (sm.currentDataBase != null)
                        {
                            NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase);
                            NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase));
                        }
                        var portal = new SuperADMINISTRADOR.Web.Controllers.FacturacionController();
                        portal.ControllerContext = peticion.ControllerContext();
                        MethodInfo accion = portal.GetType().GetMethod((string)paso[0]);
                        int antes = peticion.Salida.ToString().Length;
                        try
                        {
                            ((System.Web.Mvc.ActionResult)accion.Invoke(portal, paso.Skip(1).ToArray())).ExecuteResult(peticion.ControllerContext());
                            peticion.Context.Response.Flush();
                            if (sm.currentDataBase != null && NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Transaction.IsActive)
                                NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase);
                        }
                        finally
                        {
                            if (sm.currentDataBase != null)
                                NHibernateHelper.Instance.CloseSessionOn(sm.currentDataBase);
                        }
                        respuestas.Add(peticion.Salida.ToString().Substring(antes));
                    }
                }
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.ToString());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
            dominio.SetData("respuesta", string.Join("\n", respuestas));
        }

        /// <summary>The company database's id, as the database list reads it (the portal's address carries it).</summary>
        static void IdBaseDatos()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            var servicios = new VelleLio.Infraestructure.Services.ServiciosBaseDatos(new VelleLio.Infraestructure.Data.BaseDatosDAO());
            // The id that Config/CrearBaseDatos gives a new company database.
            servicios.GuardarBaseDatosId((string)dominio.GetData("conexion"));
            dominio.SetData("idBaseDatos", servicios.ObtenerBaseDatosId((string)dominio.GetData("conexion")));
        }

        string[] Pasos(params object[][] pasos)
        {
            ventas.aplicacion.Dato("pasos", pasos.ToList());
            ventas.aplicacion.Ejecutar(Portal);
            return ((string)ventas.aplicacion.Dato("respuesta")).Split('\n');
        }

        /// <summary>Ticket T1 of today (348.00) and the portal's lookup of it by the customer's RFC.</summary>
        string TiqueEnElPortal(string rfc)
        {
            // A ticket type (kind 1) with its series T, whose tickets are invoiced in series A (the series screen's
            // "serie ticket"); ticket T1 of today: 2 screws at 100 plus VAT.
            ventas.Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo, idEfecto) values (2, 'TIQUE', (select id from tblTiposDocumentos where clave = 1), (select id from tblEfectosCFD where clave = 'I'))");
            int tipo = Convert.ToInt32(ventas.Escalar("select max(id) from tblDocumentosVentas"));
            ventas.Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta, idTipoComprobanteTicket, idSerieTicket) values (1, 1, " + tipo + ", 'T', (select id from tblEsquemasCFDs where clave = 10), getdate(), 1, 1)");
            ventas.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosVentasRecalculaDescuentoFG', 'False', 1, 1)");
            // Series A's folios in force (the series screen's folio ranges): the portal's invoice takes its next folio from them.
            ventas.Ejecutar("insert into tblFolios (idSerieFolioDocumento, vigDesde, vigHasta, folioDesde, folioHasta, consecutivo) values (1, dateadd(day, -1, getdate()), dateadd(year, 1, getdate()), 1, 1000, 1)");
            ventas.Ejecutar("insert into tblImpuestosVentasCompras (clave, nombre, tasa) values (1, 'IVA 16%', 16); update tblSeriesFoliosDocumentos set idImpuesto = 1 where serie = 'A'");
            ventas.Ejecutar("insert into tblc_UsoCFDI (clave, nombre, personaFisica, personaMoral) values ('S01', 'Sin efectos fiscales', 1, 1)");
            ventas.Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal, idRegimenSAT) values (2, 'PUBLICO EN GENERAL', 'XAXX010101000', 1, 1, 1)");
            Directory.CreateDirectory(Path.Combine(ventas.Carpeta, "Archivos"));
            ventas.aplicacion.EnlazarCarpetaAplicacion(Path.Combine("Archivos", "Facturas"));
            var tique = VentasDocumentosTests.Factura(1, 1);
            tique["iDocumento"] = tipo;
            tique["strSerie"] = "T";
            // Each line with its VAT (16%), as the capture screen sends it: [id, number, tax, rate, amount, base, kind, included, name, tax type, tax id].
            string[] renglones = tique["strVentaDetalle"].ToString().Split(new[] { "'[]'" }, StringSplitOptions.None);
            tique["strVentaDetalle"] = renglones[0] + "'[[0,1,1,16,32,200,\"G\",false,\"IVA\",1,1]]'" + renglones[1] + "'[[0,1,1,16,16,100,\"G\",false,\"IVA\",1,1]]'" + renglones[2];
            Assert.StartsWith("{success:true", ventas.Llamar("GuardarVentaMovil", tique));

            ventas.aplicacion.Ejecutar(IdBaseDatos);
            string idBaseDatos = (string)ventas.aplicacion.Dato("idBaseDatos");
            string consulta = JsonManager.ConvertObjectToJSON(new SuperADMINISTRADOR.Core.ConsultaTicket { IdBaseDatos = idBaseDatos, NumeroTicket = "1", FechaRender = DateTime.Today.ToString("dd/MM/yyyy"), RFC = rfc, ImporteTicket = "348" });
            return consulta;
        }

        [Fact]
        public void UnClienteConocidoGuardaSusDatosDesdeElPortalYFactura()
        {
            string consulta = TiqueEnElPortal("XAXX010101000");
            // The known customer as the customers' screen saves it (with its date of registration).
            ventas.Ejecutar("update tblClientes set alta = getdate() where rfc = 'XAXX010101000'");
            // The Cliente page sends back the customer ObtenerCliente gave, with what was typed (its data as they were).
            string obtenido = Pasos(new object[] { "ConsultarTicket", consulta }, new object[] { "ObtenerCliente" })[1];
            string cliente = obtenido.Substring(obtenido.IndexOf("\"cliente\":") + 10).TrimEnd(' ', '}') + "}";
            // Its mail typed on the page.
            cliente = cliente.Replace("\"CorreoAutoFacturacion\":null", "\"CorreoAutoFacturacion\":\"cliente@correo.mx\"");
            string[] respuestas = Pasos(new object[] { "ConsultarTicket", consulta }, new object[] { "ObtenerCliente" }, new object[] { "GuardarActualizarCliente", cliente }, new object[] { "GenerarFactura" });
            Assert.Equal("{\"success\":true, \"message\":\"\" }", respuestas[2]);
            Assert.Equal("{\"success\":true,\"message\":\"\"}", respuestas[3]);
            // Updated (its date of change), and the invoice made to it.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(ventas.Escalar("select cambio from tblClientes where rfc = 'XAXX010101000'")).Date);
            // On a later visit the invoiced ticket leads to its download, whose mail field gets the mail typed before.
            string[] despues = Pasos(new object[] { "ConsultarTicket", consulta }, new object[] { "ObtenerDatosDescarga" });
            Assert.EndsWith("|cliente@correo.mx\"}", despues[1]);
        }

        [Fact]
        public void ElClienteFacturaSuTicketDesdeElPortal()
        {
            string consulta = TiqueEnElPortal("XAXX010101000");
            string[] respuestas = Pasos(
                new object[] { "ConsultarTicket", consulta },
                new object[] { "ObtenerCliente" },
                new object[] { "GenerarFactura" },
                new object[] { "ObtenerDatosDescarga" },
                new object[] { "ConsultarTicket", consulta });
            Assert.Equal("{\"success\":true,\"message\":\"Facturacion/Cliente\"}", respuestas[0]);
            Assert.Contains("PUBLICO EN GENERAL", respuestas[1]);
            Assert.Equal("{\"success\":true,\"message\":\"\"}", respuestas[2]);
            long factura = Convert.ToInt64(ventas.Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A'"));
            Assert.Equal("{\"success\":true,\"message\":\"" + factura + "|\"}", respuestas[3]);
            Assert.Equal(348m, Convert.ToDecimal(ventas.Escalar("select totalComprobante from tblDocumentosVentasEmitidos where id = " + factura)));
            Assert.Equal(factura, Convert.ToInt64(ventas.Escalar("select idFactura from tblDocumentosVentasEmitidos where serie = 'T'")));
            // Looked up again, the ticket leads to its invoice's download.
            Assert.Equal("{\"success\":true,\"message\":\"Facturacion/EnviarDescargar\"}", respuestas[4]);
        }

        [Fact]
        public void UnClienteNuevoFacturaSuTicketDesdeElPortalYSuFacturaSeTimbra()
        {
            // The company's companion database of the stamped XMLs; series A a CFDI series of the PAC stand-in with a CSD.
            var xmls = new VelleLio.Infraestructure.Core.BaseDatos { Servidor = ventas.entidad.Servidor, Login = ventas.entidad.Login, Password = ventas.entidad.Password, NombreBaseDatos = ventas.entidad.NombreBaseDatos + "_XML" };
            ventas.dao.CrearBaseDatos(xmls);
            try
            {
                string consulta = TiqueEnElPortal("XAXX010101000");
                ventas.Ejecutar("delete from tblClientes where rfc = 'XAXX010101000'");
                // Its CSD uploaded in a session of the company database the portal names (the series' folder is under its id).
                ventas.SerieTimbrada(xmls.NombreBaseDatos);
                // A customer the portal does not know: its page sends the data typed (no key) with the postal code looked up.
                string cliente = "{\"Id\":0,\"Nombre\":\"PUBLICO EN GENERAL\",\"Rfc\":\"XAXX010101000\",\"Direccion\":{\"Id\":0,\"CodigoPostal\":\"42501\"},\"RegimenSAT\":{\"Id\":1},\"Contactos\":[]}";
                // The portal's three pages, each with its form, as the served application answers them.
                foreach (var pagina in new[] { "Facturar?IdBaseDatos=1|id=\"NumeroTicket\"", "Cliente|id=\"CodigoPostal\"", "EnviarDescargar|id=\"correo\"" })
                {
                    var respuesta = web.Get("Facturacion/" + pagina.Split('|')[0]);
                    Assert.Equal(System.Net.HttpStatusCode.OK, respuesta.Status);
                    Assert.Contains(pagina.Split('|')[1], respuesta.Body);
                }
                // The company's sales mail account, at the SMTP stand-in (the download page's mail).
                int puerto = new Random().Next(30000, 40000);
                foreach (var campo in new[] { "ServidorSMTP|127.0.0.1", "PuertoSMTP|" + puerto, "SMTPSSL|False", "UsuarioSMTP|ventas", "ContrasenaSMTP|secreto", "CorreoElectronico|ventas@empresa.mx" })
                    ventas.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('" + campo.Split('|')[0] + "', '" + campo.Split('|')[1] + "', 1, 1)");
                string exe = SuperADMINISTRADOR.Tests.Web.BaseDatosUtileriasTests.ExeSmtp();
                string[] respuestas;
                using (var smtp = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\" " + puerto) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    try
                    {
                        smtp.StandardOutput.ReadLine();
                        respuestas = Pasos(
                            new object[] { "ConsultarTicket", consulta },
                            new object[] { "ObtenerCliente" },
                            new object[] { "GuardarActualizarCliente", cliente },
                            new object[] { "GenerarFactura" },
                            new object[] { "ObtenerDatosDescarga" },
                            new object[] { "DescargarZIP" },
                            new object[] { "EnviarCorreo", "cliente@correo.mx" });
                    }
                    finally
                    {
                        smtp.Kill();
                    }
                }
                // The download: a zip of the invoice's XML and PDF; the mail: its PDF to the address typed, from the sales account.
                Assert.StartsWith("{\"success\":true,\"message\":\"CFD/Temp/", string.Join("\n", respuestas.Skip(5)));
                string zip = respuestas[5].Split('"')[5];
                using (var z = Ionic.Zip.ZipFile.Read(Path.Combine(ventas.Carpeta, zip)))
                {
                    using (var xml = new MemoryStream())
                    {
                        z.Entries.Single(e => e.FileName.EndsWith(".xml")).Extract(xml);
                        Assert.Contains("TimbreFiscalDigital", System.Text.Encoding.UTF8.GetString(xml.ToArray()));
                    }
                    Assert.Contains(z.EntryFileNames, n => n.EndsWith(".pdf"));
                }
                Assert.Equal("{\"success\":true,\"message\":\"\"}", respuestas[6]);
                string correo = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(exe), "Buzon"), "*.eml").OrderBy(f => File.GetLastWriteTimeUtc(f)).Select(File.ReadAllText).Last(t => t.Contains("X-Envelope-To: cliente@correo.mx"));
                Assert.Contains("ventas@empresa.mx", correo);
                Assert.Contains("application/pdf", correo);
                Assert.Equal("{\"success\":true, \"message\":\"\" }", respuestas[2]);
                Assert.Equal("{\"success\":true,\"message\":\"\"}", respuestas[3]);
                // The customer saved with the branch's next key; the invoice to it, stamped (its UUID and the CFDI's XML).
                Assert.Equal("2", Convert.ToString(ventas.Escalar("select clave from tblClientes where rfc = 'XAXX010101000'")));
                long factura = Convert.ToInt64(ventas.Escalar("select id from tblDocumentosVentasEmitidos where serie = 'A'"));
                Assert.Equal("{\"success\":true,\"message\":\"" + factura + "|\"}", respuestas[4]);
                string uuid = Convert.ToString(ventas.Escalar("select uUID from tblDocumentosVentasEmitidos where id = " + factura));
                Assert.Matches("^[0-9A-Fa-f-]{36}$", uuid);
                Assert.Contains("TimbreFiscalDigital", Convert.ToString(ventas.Escalar("select documento from [" + xmls.NombreBaseDatos + "].dbo.tblCFD_XML where idCFD = (select id from tblCFD where UUID = '" + uuid + "')")));
            }
            finally
            {
                ventas.dao.EliminarBaseDatos(xmls);
            }
        }
    }
}
