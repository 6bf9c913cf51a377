// #27 (p27): the purchase labels, the stock by branch of a purchase, an article's base cost for a purchase line and the
// credit invoices of a cash close, through the controller actions as the 015 screens call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.CuentasPorPagar;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Compras
{
    public partial class ComprasParteBTests
    {
        /// <summary>
        /// Lists the label formats through ObtenerFormatoImpresionSL inside a controller request;
        /// it takes no arguments, so it can be handed to Respuesta as a delegate, like the other
        /// static helpers of this class.
        /// </summary>
        static void FormatosEtiquetas()
        {
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerFormatoImpresionSL());
        }

        /// <summary>
        /// Prints the labels of the purchase JSON the test stored under "compra", in the "Etiqueta"
        /// format the list must contain. It then reads the PDF the action writes and keeps its text
        /// runs, joined by newlines, under "etiquetas", so the test can count them as whole lines.
        /// </summary>
        static void ImprimirEtiquetas()
        {
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ImprimirEtiquetaCompra((string)AppDomain.CurrentDomain.GetData("compra"), "Etiqueta"));
            // The same relative path the action reports in its message, resolved against the
            // application's base folder.
            string pdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD", "Temp", "Etiquetas de Compra.pdf");
            AppDomain.CurrentDomain.SetData("etiquetas", string.Join("\n", TextoPdf.Textos(File.ReadAllBytes(pdf))));
        }

        [Fact]
        public void EtiquetasDeLaCompraSeImprimenUnaPorPiezaConElFormatoQueSeLista()
        {
            aplicacion.EnlazarCarpetaAplicacion("Reports");
            // The format name used for printing is checked to be one the screen would list, so a
            // renamed format fails here rather than in the print.
            var formatos = (List<SuperADMINISTRADOR.Core.ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(List<SuperADMINISTRADOR.Core.ConsultaGenerica>), Respuesta(FormatosEtiquetas));
            Assert.Contains("Etiqueta", formatos.Select(f => f.Nombre));
            // The screen's purchase: 2 screws and 1 nut, with no lots.
            var compra = new Compra { FechaEmision = new DateTime(2024, 3, 10), Detalle = new List<CompraDetalle>() };
            // Each row is key|name|pieces; "T1|TORNILLO|2" becomes article T1 named TORNILLO with
            // Cantidad1 2, all in the PIEZA unit.
            foreach (var renglon in new[] { "T1|TORNILLO|2", "T2|TUERCA|1" })
                compra.Detalle.Add(new CompraDetalle { Articulo = new ArticuloDTO { Clave = renglon.Split('|')[0], Nombre = renglon.Split('|')[1] }, UnidadMedida1 = new UnidadMedida { Clave = 1, Nombre = "PIEZA" }, Cantidad1 = int.Parse(renglon.Split('|')[2]) });
            // The purchase goes as JSON, as the screen sends it, and ImprimirEtiquetas reads it
            // back from the same key.
            aplicacion.Dato("compra", JsonManager.ConvertObjectToJSON(compra));

            // The message names the PDF by its path relative to the application folder, the same
            // path ImprimirEtiquetas reads.
            Assert.Equal("{success:true, message:'CFD/Temp/Etiquetas de Compra.pdf'}", Respuesta(ImprimirEtiquetas));
            var textos = ((string)aplicacion.Dato("etiquetas")).Split('\n');
            // One label per piece: 2 screws give 2 TORNILLO lines and 1 nut gives 1 TUERCA line.
            Assert.Equal(2, textos.Count(t => t == "TORNILLO"));
            Assert.Equal(1, textos.Count(t => t == "TUERCA"));
            // Each of the 2 + 1 = 3 labels carries the purchase's emission date as dd/MM/yyyy, so
            // the date appears exactly 3 times.
            Assert.Equal(3, textos.Count(t => t == "10/03/2024"));
        }

        /// <summary>
        /// Asks for the stock by branch of purchase 1, with the document kind named "Compra".
        /// </summary>
        static void ExistenciasDeLaCompra()
        {
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerExistenciasPorComprobante(1, 1, "Compra", 1));
        }

        [Fact]
        public void ExistenciasDeLaCompraSonLasDeSusArticulosEnCadaSucursal()
        {
            // Only branch 2 is added; the expected header row also names MATRIZ, which this test
            // does not insert.
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            // The detail and costing rows refer to these articles as ids 1, 2 and 3, in insertion
            // order (T1, T2, T3).
            Ejecutar("insert into tblArticulos (clave, nombre) values ('T1', 'TORNILLO'), ('T2', 'TUERCA'), ('T3', 'RONDANA')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, horaEmision, estado, idProveedor) values (1, 1, 1, 'A', 1, '20240310', '20240310 10:00', 1, 1)");
            // The nut's line is inserted before the screw's, and the expected rows keep that order
            // (T2 before T1) instead of key order.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, cantidad1) values (1, 2, 'TUERCA', 4), (1, 1, 'TORNILLO', 10)");
            // Costing rows of account 1 (the screw: 10 in and 1 out in MATRIZ, 3 in NORTE), another account's and the washer's left out.
            Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, cantidadCargo, cantidadAbono, costoPromedioPonderado, fecha) values " +
                "(1, 1, 1, 1, 10, 0, 5, '20240310'), (1, 1, 1, 1, 0, 1, 5, '20240311'), (1, 2, 1, 1, 3, 0, 5, '20240310'), (1, 1, 1, 2, 4, 0, 25, '20240310'), (1, 2, 2, 2, 7, 0, 25, '20240310'), (1, 1, 1, 3, 8, 0, 1, '20240310')");

            // The first row is a header whose stock columns carry the branch names, MATRIZ then
            // NORTE, with the third empty because only two branches exist; each later row is an
            // article of the purchase.
            var filas = (List<ExistenciaGlobal>)JsonManager.ConvertJsonToObject(typeof(List<ExistenciaGlobal>), Respuesta(ExistenciasDeLaCompra));
            // Screw: MATRIZ 10 in − 1 out = 9.00, NORTE 3.00. Nut: MATRIZ 4.00, NORTE 0.00, since
            // its NORTE row belongs to account 2. The washer has costing rows but is not in the
            // purchase, so it gets no row.
            Assert.Equal(new[] { "::MATRIZ:NORTE:", "T2:TUERCA:4.00:0.00:", "T1:TORNILLO:9.00:3.00:" },
                filas.Select(f => f.ClaveArticulo + ":" + f.NombreArticulo + ":" + f.Existencia1 + ":" + f.Existencia2 + ":" + f.Existencia3));
        }

        static void CostoBase()
        {
            // Asks for the base cost on 15/03/2024 of the article whose key the test stored under
            // "clave"; the other arguments stay the same in both lookups.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerCostoBaseSL(1, 1, (string)AppDomain.CurrentDomain.GetData("clave"), 1, "15/03/2024", 1, false, 7));
        }

        [Fact]
        public void CostoBaseDelArticuloEsElDeSuUltimaCompraConSuPrecioEImpuestos()
        {
            Ejecutar("insert into tblImpuestosTipos (clave, nombre) values (1, 'IVA TRASLADADO')");
            Ejecutar("insert into tblImpuestosVentasCompras (clave, nombre, tasa, idImpuestoTipo) values (16, 'IVA 16%', 16, 1)");
            Ejecutar("insert into tblArticuloImpuestosAplicables (clave, nombre, IdIVATrasladado) values (1, 'GRAVADO', 1)");
            // The key holds a "+"; the lookup sends it written as "T_mas_1", and the answer must
            // still name T+1.
            Ejecutar("insert into tblArticulos (clave, nombre, idImpuestoLista) values ('T+1', 'TORNILLO', 1)");
            // Sale prices by start date are 9 from January 1 and 12 from March 1, so on March 15
            // the current price is 12.
            Ejecutar("insert into tblArticulosHistoricosPreciosVentas (idArticulo, idImpuesto, desde, precioBase) values (1, 1, '20240101', 9), (1, 1, '20240301', 12)");
            // Two purchases of the screw; the last one (not cancelled) gives its cost.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, horaEmision, estado, idProveedor) values " +
                "(1, 1, 1, 'A', 1, '20240301', '20240301 10:00', 1, 1), (1, 1, 1, 'A', 2, '20240310', '20240310 10:00', 1, 1)");
            // Purchase A1 of March 1 paid 6 and A2 of March 10 paid 7; both are in state 1, and
            // the later one gives the cost of 7.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, cantidad1, precioBase) values (1, 1, 'TORNILLO', 5, 6), (2, 1, 'TORNILLO', 5, 7)");

            // Sent as the screen writes it, with "_mas_" in place of "+".
            aplicacion.Dato("clave", "T_mas_1");
            var respuesta = (List<ArticuloCostoBase>)JsonManager.ConvertJsonToObject(typeof(List<ArticuloCostoBase>), Respuesta(CostoBase));
            var articulo = Assert.Single(respuesta);
            Assert.Equal(new object[] { "T+1", "TORNILLO", 7m, 12m }, new object[] { articulo.Clave, articulo.Descripcion, articulo.CostoUltimaCompra, articulo.PrecioVentaActual });
            var iva = Assert.Single(articulo.Impuestos);
            // The only tax is the 16 % IVA, reached through the article's GRAVADO tax list.
            Assert.Equal(new object[] { "G", 16m, "IVA 16%" }, new object[] { iva.Tipo, iva.Tasa, iva.NombreImpuesto });
            aplicacion.Dato("clave", "NOEXISTE");
            // An unknown key answers an empty JSON array, not an error.
            Assert.Equal("[]", Respuesta(CostoBase));
        }

        static void ImprimirFacturasCreditoDelCorte()
        {
            // Prints the credit invoices of cash cut 1 through the print helper, whose answer is
            // the printed text that the test searches.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.GuardarParametrosCorteCajaFacturasCredito(1));
        }

        [Fact]
        public void FacturasDeCreditoDelCorteSeImprimenConSusImportes()
        {
            // Deposit account of branch 1; the cut refers to it as account 1, and its bank and
            // number must appear in the print.
            Ejecutar("insert into tblCuentasDepositoCorteCaja (idSucursal, nombreBanco, numeroCuenta) values (1, 'BANCO UNO', '0012345')");
            Ejecutar("insert into tblCortesCajaGeneral (idEmpresa, idSucursal, idCajero, idCuentaDeposito, fecha) values (1, 1, 1, 1, '20240315')");
            // A-15 is paid 1234.5 in cash or check; A-16 is paid 80 by card and 20 by transfer.
            Ejecutar("insert into tblCortesCajaFacturasCredito (idCorteCaja, factura, efectivoCheque, tarjeta, transferencia) values (1, 'A-15', 1234.5, 0, 0), (1, 'A-16', 0, 80, 20)");

            string impreso = Respuesta(ImprimirFacturasCreditoDelCorte);
            // "1234.5" is also found inside "1234.50", so either format passes, while the card
            // amount must print as "80.00"; the transfer amount is not checked.
            foreach (string dato in new[] { "FACTURAS DE CRÉDITO DEL CORTE DE CAJA 15/03/2024", "A-15", "1234.5", "A-16", "80.00", "BANCO UNO", "0012345" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        /// <summary>
        /// Saves any catalog entity through ConfigController.GrabarEntidad: the JSON under
        /// "entidad" goes Base64-encoded, with the type name under "tipo".
        /// </summary>
        static void GrabarCatalogo()
        {
            CuentasPorPagarTests.EnPeticion<ConfigController>(c => c.GrabarEntidad(VelleLio.Base.Security.EncryptionHelper.Base64Encode((string)AppDomain.CurrentDomain.GetData("entidad")), (string)AppDomain.CurrentDomain.GetData("tipo")));
        }

        static void ImprimirPlataformas()
        {
            // Prints the platforms catalog with an empty first argument and the title that the
            // test looks for in the text.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.ImprimirPlataformas("", "PLATAFORMAS"));
        }

        static void ImprimirRutas()
        {
            // Prints the routes catalog the same way, under its own title.
            CuentasPorPagarTests.Imprimir<ComprasController>(c => c.ImprimirRutasPlataformas("", "RUTAS"));
        }

        [Fact]
        public void PlataformasYRutasSeGuardanEnSusCatalogosYSeImprimen()
        {
            // The platform refers to this condition by id 1, and the print must show its name
            // BUENA rather than the id.
            Ejecutar("insert into tblCondicionesPlataformas (clave, nombre) values (1, 'BUENA')");
            foreach (object entidad in new object[]
            {
                new Plataforma { Clave = 1, Nombre = "CAJA SECA", Empresa = new EmpresaDTO { Id = 1 }, NumeroEconomico = "E-15", Marca = "UTILITY", Placas = "ABC-123", Condicion = new CondicionPlataforma { Id = 1 } },
                new RutaPlataforma { Clave = 2, Nombre = "MATRIZ-NORTE", Empresa = new EmpresaDTO { Id = 1 }, Lunes = true, Jueves = true }
            })
            {
                aplicacion.Dato("entidad", JsonManager.ConvertObjectToJSON(entidad));
                // The runtime type name, "Plataforma" or "RutaPlataforma", tells the action which
                // catalog receives the JSON.
                aplicacion.Dato("tipo", entidad.GetType().Name);
                Assert.StartsWith("true|", Respuesta(GrabarCatalogo));
            }
            string impreso = Respuesta(ImprimirPlataformas);
            // EMPRESA PRUEBA is the name of company 1, which this test does not insert; the
            // platform carries only its id.
            foreach (string dato in new[] { "PLATAFORMAS", "CAJA SECA", "E-15", "ABC-123", "BUENA", "EMPRESA PRUEBA" })
                Assert.True(impreso.Contains(dato), impreso);
            impreso = Respuesta(ImprimirRutas);
            foreach (string dato in new[] { "RUTAS", "MATRIZ-NORTE" })
                Assert.True(impreso.Contains(dato), impreso);
            // Both parts read the one saved route: Lunes and Jueves were set, giving 1:1, while
            // Martes and Domingo were left unset and read 0:0.
            Assert.Equal("1:1|0:0", Consultar("select cast(lunes as int), cast(jueves as int) from tblRutasPlataformas union all select cast(martes as int), cast(domingo as int) from tblRutasPlataformas"));
        }

        static void FolioEnvio()
        {
            // Next shipment folio: "1" while none is saved, and "2" once folio 1 is.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerFolioEnvio(1, 1));
        }

        static void EnvioPlataforma()
        {
            // Reads shipment 1 back, with its purchases, destinations and history.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerEnvioPlataforma(1, 1, 1));
        }

        static void GuardarConfiguracionEnvios()
        {
            // Saves the shipments' settings from the JSON under "config"; ConfiguracionEnvios
            // reads them back.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.GuardarConfigPlataformas((string)AppDomain.CurrentDomain.GetData("config")));
        }

        static void ConfiguracionEnvios()
        {
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerConfigPlataformas());
        }

        static void ProcesosDelUsuario()
        {
            // Lists the shipment steps that apply to user 1.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.ObtenerProcesosPlataformas(1));
        }

        static void DesbloquearEnvio()
        {
            // Unlocks shipment 1, which a save leaves locked.
            CuentasPorPagarTests.EnPeticion<ComprasController>(c => c.DesbloquearEnvioPlataforma(1));
        }

        [Fact]
        public void EnvioDePlataformaSeGuardaConSusDestinosYComprasSeLeePorFolioYSeDesbloquea()
        {
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            // Condition 2 is the one a saved shipment moves its platform to, as checked after the
            // save.
            Ejecutar("insert into tblCondicionesPlataformas (clave, nombre) values (1, 'LIBRE'), (2, 'EN RUTA')");
            Ejecutar("insert into tblPlataformas (idEmpresa, clave, nombre, idCondicion) values (1, 1, 'CAJA SECA', 1)");
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (1, 'FACTURA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) values (1, 'FACTURA DE COMPRA', 1)");
            // Purchase A7 is the one the shipment lists in DetalleCompras, by company, branch,
            // type, serie, folio and date.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, horaEmision, estado, idProveedor) values (1, 1, 1, 'A', 7, '20240310', '20240310 10:00', 1, 1)");
            Assert.Equal("1", Respuesta(FolioEnvio));
            var envio = new EnvioPlataforma
            {
                EmpresaOrigen = new EmpresaDTO { Id = 1 }, SucursalOrigen = new SucursalDTO { Id = 1 }, EmpresaDestino = new EmpresaDTO { Id = 1 }, SucursalDestino = new SucursalDTO { Id = 2 },
                Folio = 1, FechaRegistro = new DateTime(2024, 3, 12), FechaSalidaPuerto = new DateTime(2024, 3, 13), Plataforma = new Plataforma { Id = 1 }, Estado1 = "Listo", Estado2 = "En espera...",
                SucursalesDestino = new List<SucursalFinalDestino> { new SucursalFinalDestino { Sucursal = new SucursalDTO { Id = 2 }, Observaciones = "ENTREGA" } },
                DetalleCompras = new List<ComprasRelacionadas> { new ComprasRelacionadas { Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoComprobante = new TipoComprobanteCompra { Id = 1 }, Serie = "A", Folio = 7, FechaEmision = new DateTime(2024, 3, 10) } }
            };
            aplicacion.Dato("entidad", JsonManager.ConvertObjectToJSON(envio));
            aplicacion.Dato("tipo", "EnvioPlataforma");
            // A shipment is saved through the same catalog action as the platforms and routes.
            Assert.StartsWith("true|", Respuesta(GrabarCatalogo));
            // The purchase goes marked as sent and the platform as on its way.
            Assert.Equal("1:2", Consultar("select cast(c.enviadaEnPlataforma as int), p.idCondicion from tblDocumentosComprasEmitidos c, tblPlataformas p"));
            Assert.Equal("2", Respuesta(FolioEnvio));

            var leido = (EnvioPlataforma)JsonManager.ConvertJsonToObject(typeof(EnvioPlataforma), Respuesta(EnvioPlataforma));
            // After the save the shipment is locked, the purchase reads "A7" (serie then folio),
            // the only destination is branch 2, the history holds one "ALTA" entry and Estado2
            // keeps its text.
            Assert.Equal(new object[] { true, "CAJA SECA", "A7", 2, "ALTA", "En espera..." },
                new object[] { leido.EstaBloqueado, leido.Plataforma.Nombre, Assert.Single(leido.DetalleCompras).SerieFolio, Assert.Single(leido.SucursalesDestino).Sucursal.Id, Assert.Single(leido.Historico).Comentarios, leido.Estado2 });
            // The shipments' settings: user 1 takes step 2 (arrival at the destination port), which the shipment waits for.
            aplicacion.Dato("config", JsonManager.ConvertObjectToJSON(new ConfiguracionEnvioPlataforma { NDiasPuertoDestino = 3, Usuario1 = "1,5", Texto2 = "LLEGADA AL PUERTO" }));
            Respuesta(GuardarConfiguracionEnvios);
            // The setting saved with 3 days reads back as 3.
            Assert.Equal(3, ((ConfiguracionEnvioPlataforma)JsonManager.ConvertJsonToObject(typeof(ConfiguracionEnvioPlataforma), Respuesta(ConfiguracionEnvios))).NDiasPuertoDestino);
            Assert.Contains("LLEGADA AL PUERTO", Respuesta(ProcesosDelUsuario));
            Respuesta(DesbloquearEnvio);
            // Unlocking clears estaBloqueado and adds a second history row after the ALTA one,
            // hence 0:2.
            Assert.Equal("0:2", Consultar("select cast(estaBloqueado as int), (select count(*) from tblHistoricoModificacionesEnvioPlataforma) from tblEnviosPlataformas"));
        }
    }
}
