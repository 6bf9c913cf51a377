// More accounting jobs (#23, q23): the entry kinds' catalogue (015 ServiciosTipoPoliza) with its class combo
// (Control/ComboTextSL ClasePoliza), its save (config/GrabarEntidad), list (Control/BusquedaGenericaSL) and delete
// (Control/EliminarEntidad); a report of the accounting report designer printed from its layout
// (Contabilidad/GuardarParametroReporteContabilidad, Reportes/Visualizador); the DIOT's rows and an average-interest
// setting printed (keys Diot, rptPromedioInteres); the CFD validation's results and a printed CFD's checks printed
// (Fiscal/GrabarParametrosResultadoValidacionCFDSL, ...CFDImpresoSL); the stored CFDI of a range zipped and listed
// (Fiscal/DescargaXML); the conciliation's inconsistencies with the SAT's metadata printed (Fiscal/ImprimirResumenConciliacion).
using System;
using System.IO;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Web.Controllers;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        /// <summary>
        /// Builds a ConfigController that shares the given request's HttpContext and RouteData. The
        /// new ControllerContext is bound to this controller rather than reusing the one passed in,
        /// whose Controller is a different instance. GrabarEntidad is called through it, while the
        /// combo and list actions below run on bare instances.
        /// </summary>
        static ConfigController Config(System.Web.Mvc.ControllerContext contexto)
        {
            var controlador = new ConfigController();
            controlador.ControllerContext = new System.Web.Mvc.ControllerContext(contexto.HttpContext, contexto.RouteData, controlador);
            return controlador;
        }

        /// <summary>
        /// Does the same as Config for ControlController; only EliminarEntidad goes through it. The
        /// combo and the generic search in CatalogoTiposPoliza are called on a new
        /// ControlController with no context.
        /// </summary>
        static ControlController Control(System.Web.Mvc.ControllerContext contexto)
        {
            var controlador = new ControlController();
            controlador.ControllerContext = new System.Web.Mvc.ControllerContext(contexto.HttpContext, contexto.RouteData, controlador);
            return controlador;
        }

        /// <summary>
        /// Six actions, one answer each, read back in this order by the test. Kind E is saved twice
        /// with the same JSON, so the second save meets its own key: the first answer starts
        /// "true|" and the second "false|". The deletes then ask for id 1, which is D, inserted by
        /// the test before any action, and id 2, which is E from the first save.
        /// </summary>
        static void CatalogoTiposPoliza()
        {
            // Id 0 with key E; ClasePoliza points only at class id 2, and the list is expected to
            // return that class filled in with its key and name EGRESOS.
            string tipo = "{\"Id\":0,\"Clave\":\"E\",\"Nombre\":\"EGRESOS\",\"IniciaNumeracion\":1,\"ClasePoliza\":{\"Id\":2},\"Observaciones\":\"\"}";
            // The combo request is the entity name ClasePoliza followed by ¬-separated flags,
            // passed as they stand and encoded with B64 like every other argument here.
            Acciones(c => new ControlController().ComboTextSL(B64("ClasePoliza¬0¬¬false¬0¬true¬false")),
                c => Config(c).GrabarEntidad(B64(tipo), "TipoPoliza"),
                c => Config(c).GrabarEntidad(B64(tipo), "TipoPoliza"),
                c => new ControlController().BusquedaGenericaSL(0, 0, 0, 1000, null, "", "TipoPoliza", "Clave", "ASC", ""),
                c => Control(c).EliminarEntidad("TipoPoliza", "1"),
                c => Control(c).EliminarEntidad("TipoPoliza", "2"));
        }

        /// <summary>A new company's classes fill the combo; kind E saved with class EGRESOS is listed with it, its key once;
        /// kind D, which an entry uses, is not deleted, and E is.</summary>
        [Fact]
        public void ElCatalogoDeTiposDePolizaGuardaSuClaseYNoEliminaUnTipoEnUso()
        {
            // Loads the predefined rows a new company gets, read from Scripts/BaseDatos under the
            // application folder. Without them the class combo would have no "2 EGRESOS" or "3
            // DIARIO" to assert on.
            Ejecutar(File.ReadAllText(Path.Combine(Aplicacion.Carpeta(), "Scripts", "BaseDatos", "Predefinidos.sql")));
            // D is the first kind inserted, so it takes id 1. The entry on the next line uses
            // idTipoPoliza 1, which puts D in use.
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha) values (1, 1, 1, 1, '2024-03-05')");

            aplicacion.Ejecutar(CatalogoTiposPoliza);

            // One line per action: r[0] combo, r[1] and r[2] the two saves, r[3] the list, r[4]
            // and r[5] the deletes.
            string[] r = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Contains("\"ClaveNombre\":\"2 EGRESOS\"", r[0]);
            Assert.Contains("\"ClaveNombre\":\"3 DIARIO\"", r[0]);
            Assert.StartsWith("true|", r[1]);
            Assert.StartsWith("false|", r[2]);
            // The list answer carries its rows base64-encoded between single quotes, so the second
            // segment of a split on the quote is the payload.
            string lista = VelleLio.Base.Security.EncryptionHelper.Base64Decode(r[3].Split('\'')[1]);
            Assert.Contains("\"ClasePoliza\":{\"Clave\":2,\"Id\":2,\"Nombre\":\"EGRESOS\"}", lista);
            // Deleting D fails because entry 1 refers to it; the answer carries the refusal text
            // rather than success.
            Assert.Contains("No se puede Eliminar", r[4]);
            Assert.Contains("success:true", r[5]);
            // After both deletes only D is left: E went, and D was kept. The next line checks that
            // it is the single row.
            Assert.Equal("D", Consultar("select clave from tblTiposPolizas").Rows[0][0]);
            Assert.Equal(1, Consultar("select clave from tblTiposPolizas").Rows.Count);
        }

        /// <summary>
        /// NombreRPX names the layout file the test writes. FechaInicioRender and FechaFinRender
        /// are yyyyMMdd. The title is expected in the PDF as the report name upper-cased with
        /// RangoFechas appended, "GASTOS POR CUENTA Del 01/03/2024 al 31/03/2024".
        /// </summary>
        static void ReporteadorContabilidad()
        {
            var opciones = new SuperADMINISTRADOR.Core.rptReporteContabilidadUI { NombreReporte = "Gastos por cuenta", NombreRPX = "GASTOS.rpx", FechaInicioRender = "20240301",
                FechaFinRender = "20240331", RangoFechas = " Del 01/03/2024 al 31/03/2024", Contenido = 1, StrWhere = "", Filtros = "" };
            Acciones(c => Contabilidad(c).GuardarParametroReporteContabilidad(B64(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(opciones))), Visualizador);
        }

        /// <summary>The designer's print loads the layout the screen names from the folder the screen lists (no layout ships).</summary>
        [Fact]
        public void ElReporteadorDeContabilidadImprimeElFormatoQueNombra()
        {
            // The layout folder sits under the running application's directory and is created
            // here, since no layout for this report ships with it.
            string carpeta = Path.Combine(aplicacion.Directorio, "Reports", "Especiales", "Contabilidad");
            Directory.CreateDirectory(carpeta);
            // A minimal layout with one detail label. Its caption, "GASTOS DEL FORMATO", showing
            // up in the PDF proves that the file the options named was the one loaded.
            File.WriteAllText(Path.Combine(carpeta, "GASTOS.rpx"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><ActiveReportsLayout Version=\"3.1\" PrintWidth=\"10800\" DocumentName=\"GASTOS\" ScriptLang=\"C#\" MasterReport=\"0\">" +
                "<PageSettings PaperWidth=\"12240\" PaperHeight=\"15840\" /><Sections><Section Type=\"Detail\" Name=\"Detail\" Height=\"300\">" +
                "<Control Type=\"AR.Label\" Name=\"lbl\" Left=\"0\" Top=\"0\" Width=\"3000\" Height=\"300\" Caption=\"GASTOS DEL FORMATO\" /></Section></Sections></ActiveReportsLayout>");

            aplicacion.Ejecutar(ReporteadorContabilidad);

            // The first answer belongs to the save; the print that Visualizador produces is read
            // from "pdf".
            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("GASTOS POR CUENTA Del 01/03/2024 al 31/03/2024", pdf);
            Assert.Contains("GASTOS DEL FORMATO", pdf);
        }

        static void DiotImpresa()
        {
            // PolizaConIva runs first so the DIOT for 1–31 March 2024 has a posted entry to build
            // its rows from; the viewer then prints what GenerarDIOT left.
            Acciones(PolizaConIva, c => Contabilidad(c).GenerarDIOT("20240301", "20240331", 1), Visualizador);
        }

        /// <summary>The DIOT's rows as made (the treasury's screen opens the viewer after it) print with their supplier and amounts.</summary>
        [Fact]
        public void LaDiotGeneradaSeImprimeConSusRenglones()
        {
            // Together with PolizaConIva, this prepares the supplier and the amounts the
            // assertions below look for: RFC ISI010101AAA, R-7, 1,000 and 160.
            CuentaDeIvaYProveedor();

            aplicacion.Ejecutar(DiotImpresa);

            string pdf = (string)aplicacion.Dato("pdf");
            Assert.DoesNotContain("No existe el reporte", pdf);
            Assert.Contains("ISI010101AAA", pdf);
            Assert.Contains("R-7", pdf);
            // The expected amounts are formatted with the running culture's separators, not
            // written as fixed text, so under an en-US culture 1000m becomes "1,000.00".
            Assert.Contains(1000m.ToString("#,##0.00"), pdf);
            Assert.Contains(160m.ToString("#,##0.00"), pdf);
        }

        static void PromedioInteres()
        {
            // Prints setting 1, the only row inserted into tblPromediosIntereses.
            Acciones(c => Contabilidad(c).GuardarParametrosPromedioInteres(1), Visualizador);
        }

        /// <summary>A setting's lines print in their order with their kind, option and account.</summary>
        [Fact]
        public void UnPromedioDeInteresesSeImprimeConSusRenglones()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblTiposPromedioInteres (clave, nombre) values (1, 'CREDITOS')");
            Ejecutar("insert into tblTiposOpcionPromedioInteres (clave, nombre) values (1, 'SALDO PROMEDIO')");
            Ejecutar("insert into tblPromediosIntereses (idEmpresa, clave, nombre) values (1, 1, 'INTERESES 2024')");
            // The detail rows are inserted with orden 2 before orden 1. A print that followed
            // insertion order would therefore put PRESTAMO BANCARIO first and fail the order
            // assertion.
            Ejecutar("insert into tblPromediosInteresesDetalle (idPromedioInteres, orden, idTipoPromedioInteres, descripcion, idTipoOpcionPromedioInteres, idCuentaContable) " +
                "values (1, 2, 1, 'PRESTAMO BANCARIO', 1, 2), (1, 1, 1, 'CUENTA DE CHEQUES', 1, 1)");

            aplicacion.Ejecutar(PromedioInteres);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("INTERESES 2024", pdf);
            // The >= 0 check is needed because IndexOf returns -1 for a missing text, and -1 would
            // otherwise pass the comparison.
            Assert.True(pdf.IndexOf("CUENTA DE CHEQUES") >= 0 && pdf.IndexOf("CUENTA DE CHEQUES") < pdf.IndexOf("PRESTAMO BANCARIO"), pdf);
            Assert.Contains("SALDO PROMEDIO", pdf);
        }

        static void ValidacionCFD()
        {
            // One validated CFD as a JSON array, base64-encoded; its status and receiver RFC are
            // what the PDF must show.
            string resultados = B64("[{\"Serie\":\"A\",\"Folio\":\"15\",\"RfcEmisor\":\"AAA010101AAA\",\"RfcReceptor\":\"XAXX010101000\",\"Status\":\"SELLO VALIDO\"}]");
            Acciones(c => Fiscal(c).GrabarParametrosResultadoValidacionCFDSL(resultados, "", 1, true), Visualizador);
            // The first print is kept before the second Visualizador overwrites "pdf". Both are
            // then joined with a newline so that a single PDF string holds the two reports.
            string pdf = (string)AppDomain.CurrentDomain.GetData("pdf");
            // Checks are given as "name|bool" pairs separated by commas. FOLIO APROBADO carries
            // false and is still expected in the print.
            Acciones(c => Fiscal(c).GrabarParametrosResultadoValidacionCFDImpresoSL("AAA010101AAA", "A", "15", "123", "2010", "01/03/2010", "0001", "CADENA ORIGINAL CORRECTA|true,FOLIO APROBADO|false", true), Visualizador);
            AppDomain.CurrentDomain.SetData("pdf", pdf + "\n" + AppDomain.CurrentDomain.GetData("pdf"));
        }

        /// <summary>The validation screens' prints: each CFD validated with its result, and each check of a printed CFD.</summary>
        [Fact]
        public void LosResultadosDeLaValidacionDeCfdSeImprimen()
        {
            aplicacion.Ejecutar(ValidacionCFD);

            string pdf = (string)aplicacion.Dato("pdf");
            Assert.DoesNotContain("No existe el reporte", pdf);
            Assert.Contains("SELLO VALIDO", pdf);
            Assert.Contains("XAXX010101000", pdf);
            Assert.Contains("FOLIO APROBADO", pdf);
        }

        static void DescargaXML()
        {
            // Asks for the CFDI dated 1–31 March 2024. The remaining flags and the empty strings
            // are passed as they stand.
            Acciones(c => Fiscal(c).DescargaXML("20240301", "20240331", true, "", "", false), Visualizador);
        }

        /// <summary>The issued CFDI of March are written to a zip the answer names, and listed; February's is left out.</summary>
        [Fact]
        public void LosXmlDeUnPeriodoSeDescarganEnUnZipYSeListan()
        {
            // A separate database for the XML documents, named after the application's database
            // with "_XML" added. It is created here and dropped in the finally block, so it is
            // gone even when an assertion fails.
            var xml = SuperADMINISTRADOR.Tests.Web.RegistroEnAplicacion.Entidad((string)aplicacion.Dato("servidor"), (string)aplicacion.Dato("nombre") + "_XML");
            dao.CrearBaseDatos(xml);
            try
            {
                dao.CrearTablas(xml, Aplicacion.Carpeta());
                // Two CFDs: 15 March falls inside the requested range and 10 February outside it.
                // Each carries a UUID that the zip entry and the print can be checked against.
                foreach (var cfd in new[] { new[] { "1", "2024-03-15", "UUID-MARZO-1" }, new[] { "2", "2024-02-10", "UUID-FEBRERO-2" } })
                {
                    // IDENTITY_INSERT fixes tblCFD's id so that the document row in the XML
                    // database can refer to it by idCFD. ON and OFF share one batch because the
                    // setting only lasts for the session that runs it.
                    Ejecutar("SET IDENTITY_INSERT tblCFD ON; insert into tblCFD (id, idEmpresa, idSucursal, fecha, serie, folio, tipoComprobante, metodoPago, emisorNombre, emisorRFC, " +
                        "receptorNombre, receptorRFC, subtotalImporte, descuentoImporte, totalImporte, totalImporteIva, subtotalIVA, totalOtrosImpuestos, totalOtrosImpuestosReponer, " +
                        "cfdEnviado, noAprobacion, anoAprobacion, cadenaOriginalValida, certificadoValido, encabezadoValido, codificacionValida, estructuraValida, " +
                        "fechaCertificadoValida, serieFolioValido, UUID, estatus, esNomina) values (" + cfd[0] + ", 1, 1, '" + cfd[1] + "', 'A', '" + cfd[0] + "', 'I', '', " +
                        "'EMPRESA PRUEBA', 'AAA010101AAA', 'CLIENTE UNO', 'CUN010101AAA', 1000, 0, 1160, 160, 1000, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, '" + cfd[2] + "', 1, 0); SET IDENTITY_INSERT tblCFD OFF");
                    // The document goes into the XML database through its own connection, opened
                    // and disposed on each pass of the loop.
                    using (var c = new System.Data.SqlClient.SqlConnection(dao.CrearConexionBaseDatos(xml)))
                    {
                        c.Open();
                        new System.Data.SqlClient.SqlCommand("insert into tblCFD_XML (idCFD, documento) values (" + cfd[0] + ", '<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" " +
                            "Version=\"3.3\" Folio=\"" + cfd[0] + "\" Total=\"1160\" />')", c).ExecuteNonQuery();
                    }
                }

                aplicacion.Ejecutar(DescargaXML);

                // The first answer is the zip file's name, relative to the application's
                // directory.
                string zip = ((string)aplicacion.Dato("json")).Split('\n')[0];
                Assert.EndsWith(".zip", zip);
                // The zip must hold exactly one entry, named after March's UUID with ".XML";
                // February's is excluded by its date.
                using (var archivo = Ionic.Zip.ZipFile.Read(Path.Combine(aplicacion.Directorio, zip)))
                    Assert.Equal(new[] { "UUID-MARZO-1.XML" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(archivo.Entries, e => e.FileName)));
                string pdf = (string)aplicacion.Dato("pdf");
                Assert.Contains("UUID-MARZO-1", pdf);
                Assert.Contains("CUN010101AAA", pdf);
                Assert.DoesNotContain("UUID-FEBRERO-2", pdf);
            }
            finally
            {
                // Dropped whether or not the test passed.
                dao.EliminarBaseDatos(xml);
            }
        }

        static void ResumenConciliacionSAT()
        {
            // The SAT counts 3 CFDI worth 350 against 2 worth 200 here. The one only the SAT has,
            // worth 150, is exactly the difference, 350 - 200, and is listed under ListaErrores.
            string resumen = "[{\"RfcEmpresa\":\"AAA010101AAA\",\"EfectoComprobante\":\"Ingreso\",\"NumeroVigentes\":2,\"NumeroVigentesSAT\":3,\"ImporteVigentes\":200," +
                "\"ImporteVigentesSAT\":350,\"ListaErrores\":[{\"UUID\":\"UUID-SOLO-EN-SAT\",\"Total\":150}]}]";
            Acciones(c => Fiscal(c).ImprimirResumenConciliacion("EMPRESA PRUEBA", resumen, " Del 01/03/2024 al 31/03/2024"), Visualizador);
        }

        /// <summary>The screen's summary prints each kind's numbers here and at the SAT, and the CFDI in error under it.</summary>
        [Fact]
        public void LasInconsistenciasDeLaConciliacionConElSatSeImprimen()
        {
            aplicacion.Ejecutar(ResumenConciliacionSAT);

            string pdf = (string)aplicacion.Dato("pdf");
            Assert.DoesNotContain("No existe el reporte", pdf);
            Assert.Contains("[AAA010101AAA] Descarga Metadata de CFDI emitidos", pdf);
            Assert.Contains("UUID-SOLO-EN-SAT", pdf);
            Assert.Contains(350m.ToString("#,##0.00"), pdf);
            Assert.Contains(150m.ToString("#,##0.00"), pdf);
        }

        static void FotografiaEmpresa()
        {
            // TotalGeneral is 5,000 of current assets less 1,200 of current liabilities, which
            // gives 3,800. All four Excluir flags are true, and the test expects no "TOTAL
            // CLIENTES" section.
            string foto = "{\"EmpresaNombreFiltro\":\"EMPRESA PRUEBA\",\"ListaBancos\":[{\"NombreEmpresa\":\"EMPRESA PRUEBA\",\"NumeroCuenta\":1101,\"NombreCuenta\":\"BANCOMER\",\"Importe\":5000}]," +
                "\"ListaBancosTotal\":5000,\"ListaProveedores\":[{\"NombreEmpresa\":\"EMPRESA PRUEBA\",\"NumeroCuenta\":7,\"NombreCuenta\":\"INMOBILIARIA SIETE\",\"Importe\":1200}]," +
                "\"ListaProveedoresTotal\":1200,\"TotalActivoCirculante\":5000,\"TotalPasivoCirculante\":1200,\"TotalGeneral\":3800,\"ExcluirInventarios\":true,\"ExcluirCxC\":true," +
                "\"ExcluirAcreedores\":true,\"ExcluirOtros\":true}";
            Acciones(c => Contabilidad(c).GenerarImpresiondeFotografiaEmpresa(foto), Visualizador);
        }

        /// <summary>The snapshot prints the sections the screen sent, each line and total, and the difference of assets and liabilities.</summary>
        [Fact]
        public void LaFotografiaDeLaEmpresaSeImprimeConSusSecciones()
        {
            aplicacion.Ejecutar(FotografiaEmpresa);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("FOTOGRAFIA DE LA EMPRESA", pdf);
            Assert.Contains("1101 BANCOMER", pdf);
            Assert.Contains("7 INMOBILIARIA SIETE", pdf);
            Assert.Contains(3800m.ToString("#,##0.00"), pdf);
            Assert.DoesNotContain("TOTAL CLIENTES", pdf);
        }

        static void VerificadoresContabilidadElectronica()
        {
            foreach (Type tipo in new[] { typeof(SuperADMINISTRADOR.Contabilidad.Core.Catalogo), typeof(SuperADMINISTRADOR.Contabilidad.Core.Balanza) })
                new System.Xml.Serialization.XmlSerializer(tipo);
            // Saves a March entry of 1,160 charge and 1,160 credit, then writes the accounts file
            // for March 2024 with two levels; the viewer prints its verifier.
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).GenerarXMLCuentasContables(B64("{\"Empresa\":1,\"Anio\":2024,\"Mes\":3,\"Niveles\":2}")), Visualizador);
            // The catalogue's print is kept before the balance's overwrites "pdf". The two are
            // joined with "\n---\n" so the test can split them apart again.
            string catalogo = (string)AppDomain.CurrentDomain.GetData("pdf");
            Acciones(c => Contabilidad(c).GenerarXMLBalanzaMensual(B64("{\"Empresa\":1,\"Anio\":2024,\"Mes\":3,\"TipoEnvio\":\"N\",\"Niveles\":2}")), Visualizador);
            AppDomain.CurrentDomain.SetData("pdf", catalogo + "\n---\n" + AppDomain.CurrentDomain.GetData("pdf"));
        }

        /// <summary>Each file's verifier prints what was written: the accounts with their grouping codes, then their balances.</summary>
        [Fact]
        public void LosVerificadoresDeLaContabilidadElectronicaImprimenLoEscrito()
        {
            EmpresaConCuentas();
            Ejecutar("update tblEmpresas set rfc = 'AAA010101AAA'");
            // Level-1 accounts get grouping code 102 and all others 401. The catalogue verifier is
            // expected to show 401 next to VENTAS.
            Ejecutar("update tblCuentasContables set codigoAgrupadorSAT = case idNivel when 1 then '102' else '401' end");

            aplicacion.Ejecutar(VerificadoresContabilidadElectronica);

            // Index 0 is the catalogue verifier and index 1 is the balance verifier, split on the
            // separator added in VerificadoresContabilidadElectronica.
            string[] pdf = ((string)aplicacion.Dato("pdf")).Split(new[] { "\n---\n" }, StringSplitOptions.None);
            Assert.DoesNotContain("No existe el reporte", pdf[0] + pdf[1]);
            Assert.Contains("Verificador de Catálogo de Cuentas Contables", pdf[0]);
            Assert.Contains("VENTAS", pdf[0]);
            Assert.Contains("401", pdf[0]);
            Assert.Contains("Verificador de Balanza SAT", pdf[1]);
            Assert.Contains(1160m.ToString("#,##0.00"), pdf[1]);
        }

        static void AntiguedadSaldosCXPDetalleYProntoPago()
        {
            // Builds the aging request for 31 March 2024 with only Contenido varying. Per the
            // test, 2 gives the detailed report and 3 gives the prompt-payment one, and each is
            // printed and kept in turn.
            Func<int, Func<System.Web.Mvc.ControllerContext, System.Web.Mvc.ActionResult>> aging = contenido => c => Contabilidad(c).ObtenerContabilidadAntiguedadSaldosCXP(
                B64("{\"NombreReporte\":\"ANTIGUEDAD DE SALDOS\",\"FechaAnio\":2024,\"FechaMes\":3,\"FechaDia\":31,\"Contenido\":" + contenido + ",\"Orden\":1,\"StrWhere\":\"\"}"));
            Acciones(aging(2), Visualizador);
            string detalle = (string)AppDomain.CurrentDomain.GetData("pdf");
            Acciones(aging(3), Visualizador);
            AppDomain.CurrentDomain.SetData("pdf", detalle + "\n---\n" + AppDomain.CurrentDomain.GetData("pdf"));
        }

        /// <summary>The detailed aging lists each invoice with its balance; the prompt-payment one only the invoice with a discount.</summary>
        [Fact]
        public void LaAntiguedadDeSaldosDetalladaYDeProntoPagoListanLasFacturas()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblProveedores (clave, nombre, rfc) values (7, 'ACEROS DEL NORTE', 'ADN010101AAA')");
            // F-1, from February, has no prompt-payment percentage, while F-2, from March, has 2
            // %. Only F-2 is expected in the prompt-payment report, and both in the detailed one.
            Ejecutar("insert into tblCarteraContabilidadCXP (idEmpresa, idSucursal, idProveedor, factura, fecha, importeCargo, importeAbono, porcentajeProntoPago) values " +
                "(1, 1, 1, 'F-1', '2024-02-10', 0, 1160, 0), (1, 1, 1, 'F-2', '2024-03-05', 0, 580, 2)");

            aplicacion.Ejecutar(AntiguedadSaldosCXPDetalleYProntoPago);

            string[] pdf = ((string)aplicacion.Dato("pdf")).Split(new[] { "\n---\n" }, StringSplitOptions.None);
            Assert.DoesNotContain("No existe el reporte", pdf[0] + pdf[1]);
            Assert.Contains("F-1", pdf[0]);
            Assert.Contains("F-2", pdf[0]);
            Assert.Contains(1160m.ToString("#,##0.00"), pdf[0]);
            Assert.DoesNotContain("F-1", pdf[1]);
            Assert.Contains("F-2", pdf[1]);
        }

        static void ControlGlobal()
        {
            // Posts the March entry of 1,160, then asks for company 1's global control for 2024 as
            // string values.
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(Poliza(0, 1, 3, 1160m, 1160m, "VENTA DE CONTADO")),
                c => Contabilidad(c).ObtenerControlGlobal(B64("{\"Empresa\":\"1\",\"Anio\":\"2024\"}")), Visualizador);
        }

        /// <summary>March's entry gives the debtor accounts its charge and the creditor ones its credit, each month's balance after it.</summary>
        [Fact]
        public void ElControlGlobalImprimeLosMovimientosDelMesPorNaturaleza()
        {
            EmpresaConCuentas();

            aplicacion.Ejecutar(ControlGlobal);

            // Index 1 because index 0 is the entry save's answer.
            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[1]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.DoesNotContain("No existe el reporte", pdf);
            Assert.Contains("CONTROL GLOBAL", pdf);
            Assert.Contains("DEUDORAS", pdf);
            Assert.Contains("ACREEDORAS", pdf);
            Assert.Contains(1160m.ToString("#,##0.00"), pdf);
        }
    }
}
