// #27 (n27): the price change screen (015 Compras/CambioDePrecios), the purchase's "price for the list" popup and the
// supplier's cost list deletes and load, through the Compras controller actions as the screens call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Tests.Base;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.CFD.Core;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        /// <summary>
        /// Returns what the test stored under this name with aplicacion.Dato, or null if nothing
        /// was stored. The request helpers below are static and take no arguments, so this shared
        /// store is how a test passes them data.
        /// </summary>
        static object Dato(string nombre)
        {
            return AppDomain.CurrentDomain.GetData(nombre);
        }

        static void ListasDePrecio()
        {
            // The test parses this answer as a list of ListaDePrecio and expects the lists in key
            // order, PUBLICO (key 1) before MAYOREO (key 2).
            EnPeticion<ComprasController>(c => c.ObtenerListaDePrecio());
        }

        static void ArticulosDeLasListas()
        {
            // The where clause and the "1,2" argument cover list ids 1 and 2. The lists' JSON is
            // read from the store, so "listas" must be stored before this runs; otherwise a null
            // string is passed.
            EnPeticion<ComprasController>(c => c.ObtenerListaArticulosPrecios(" where (lp.id in(1,2)) ", "", 1, "1,2", (string)Dato("listas"), "TORN"));
        }

        static void GuardarCambioDePrecio()
        {
            // Sends both the edited rows ("detalles") and the lists' JSON ("listas") from the
            // store, so both must be stored first. The success answer is "{success:true,
            // message:''}".
            EnPeticion<ComprasController>(c => c.GuardarCambioDePrecio((string)Dato("detalles"), (string)Dato("listas"), "1", 0));
        }

        static void QuitarDeLasListas()
        {
            // The test expects this to leave article 1 with no row at all in the price list detail
            // table.
            EnPeticion<ComprasController>(c => c.EliminarDetalleCambioDePrecioSL(1, "1"));
        }

        static void PrecioDirectoEnCompra()
        {
            // Cost 30 and price 50 are the values the test later reads back from article 1's
            // single row.
            EnPeticion<ComprasController>(c => c.CambioPrecioListaDirectoEnCompra(30m, 50m, 1, 1));
        }

        [Fact]
        public void CambioDePrecioLeeYGuardaCostoDivisorYCandadoPorListaSeleccionada()
        {
            CatalogosCompras();
            // Puts every article in company 1, branch 1 and unit 1, the company and branch that
            // the later requests and inserted detail rows use.
            Ejecutar("update tblArticulos set idEmpresa = 1, idSucursal = 1, idUnidadMedidaUno = 1");
            // MAYOREO (key 2) is inserted before PUBLICO (key 1) so that each list's id differs
            // from its key. This lets the assertions tell a list's id apart from its slot, which
            // follows key order.
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (2, 'MAYOREO')");
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            // According to the later assertions, the saved rows go into list id 1 (MAYOREO), with
            // article 2 at cost 25 and price 40.
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDePrecio> { PrecioDe(1, 5m, 8m), PrecioDe(2, 25m, 40m) }));
            Respuesta(GuardarListaDePrecio);
            // Gives article 2 a row in list id 2 (PUBLICO) as well, with a divisor of 0.8. That
            // row fills slot 1 of the grid.
            Ejecutar("insert into tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio, idEmpresa, idSucursal, idArticulo, costo, precio, divisor) values (2, 1, 1, 2, 25, 35, 0.8)");

            // The lists by key: PUBLICO (id 2) is slot 1, MAYOREO (id 1) slot 2.
            string listas = Respuesta(ListasDePrecio);
            // The names come back in key order even though their ids run the other way.
            Assert.Equal(new[] { "PUBLICO", "MAYOREO" }, ((List<ListaDePrecio>)JsonManager.ConvertJsonToObject(typeof(List<ListaDePrecio>), listas)).Select(l => l.Nombre).ToArray());
            // Stored as raw JSON because ArticulosDeLasListas and GuardarCambioDePrecio pass it to
            // the controller unchanged.
            aplicacion.Dato("listas", listas);
            var articulos = (List<CambioDePrecio>)JsonManager.ConvertJsonToObject(typeof(List<CambioDePrecio>), Respuesta(ArticulosDeLasListas));
            // Single also asserts that only the nut (T2) comes back. Slot 1 holds PUBLICO's cost
            // 25 and divisor 0.8, and slot 2 holds MAYOREO's cost 25.
            Assert.Equal(new object[] { "T2", 25m, 0.8m, 25m }, new object[] { articulos.Single().Articulo.Clave, articulos[0].Costo1, articulos[0].Divisor1, articulos[0].Costo2 });

            // MAYOREO (id 1, slot 2) selected: cost 30, divisor 0.75, lock 10 give the price 40; PUBLICO stays.
            articulos[0].Costo2 = 30m;
            // Worked numbers: 30 / 0.75 = 40, which is the price the assertions expect for list id
            // 1.
            articulos[0].Divisor2 = 0.75m;
            articulos[0].Candado2 = 10m;
            // Every '&' in the serialized rows is replaced by the "_Ampersam" marker before the
            // action reads them.
            aplicacion.Dato("detalles", JsonManager.ConvertObjectToJSON(articulos).Replace("&", "_Ampersam"));
            Assert.Equal("{success:true, message:''}", Respuesta(GuardarCambioDePrecio));
            // The rows are ordered by list id. List 1 (MAYOREO, slot 2) now has 30:40, and list 2
            // (PUBLICO, slot 1) still has 25:35, so only the edited slot was written.
            Assert.Equal("30.000000:40.000000|25.000000:35.000000", Consultar("select costo, precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = 2 order by idListaDePrecio"));
            // The divisor 0.75 and lock 10 land in list 1. List 2 keeps its 0.8 divisor and a lock
            // of 0.
            Assert.Equal("0.750000:10.000000|0.800000:0.000000", Consultar("select divisor, candadoPorcentaje from tblMantenimientoDetalleDeListaDePrecio where idArticulo = 2 order by idListaDePrecio"));
            // Orders by id descending and keeps the first row, which is the newest history entry
            // for list 1. Both price and previous price are 40, because list 1's price was already
            // 40 before the change.
            Assert.Equal("40.000000:40.000000", Consultar("select precio, precioAnterior from tblHistoricosPrecios where idArticulo = 2 and idListaPrecio = 1 order by id desc").Split('|')[0]);

            // The purchase's popup sets the screw's cost and price in list 1; the grid's delete takes it out of list 1.
            Assert.Equal("{success:true, message:''}", Respuesta(PrecioDirectoEnCompra));
            // The query has no list filter, so this single "30:50" row also shows that article 1
            // has exactly one price row.
            Assert.Equal("30.000000:50.000000", Consultar("select costo, precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = 1"));
            Respuesta(QuitarDeLasListas);
            // Consultar returns an empty string when the query finds no rows.
            Assert.Equal("", Consultar("select id, costo from tblMantenimientoDetalleDeListaDePrecio where idArticulo = 1"));
        }

        static void QuitarArticulosDeListaDeCosto()
        {
            // The test expects this to remove article 1 from the cost list and to answer with
            // message '1'.
            EnPeticion<ComprasController>(c => c.EliminarlosDetallesMantenimientoListaCostoSL("1", 3));
        }

        static void QuitarListaDeCostoDelProveedor()
        {
            // After this call, none of the supplier's cost list rows remain.
            EnPeticion<ComprasController>(c => c.EliminarDetallesListaCostoProveedor(1, 1, 7, 3));
        }

        static void CargarListaDeCosto()
        {
            EnPeticion<ComprasController>(c =>
            {
                // The action takes no file argument, so the file is handed over in the session
                // under "file". It is set inside the request lambda and opened read-only from the
                // path stored under "archivo".
                System.Web.HttpContext.Current.Session["file"] = new PostedFile { FileName = "costos.csv", FileFisic = new FileStream((string)Dato("archivo"), FileMode.Open, FileAccess.Read) };
                return c.CargarListasDeCosto();
            });
        }

        [Fact]
        public void ListaDeCostoSeBorraPorArticulosYPorProveedorYSeCargaDeArchivo()
        {
            CatalogosCompras();
            // Saves a cost list with article 1 at 5 and article 2 at 25. The two deletes below
            // then remove it in two steps.
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(new List<MantenimientoDetalleDeListaDeCosto> { CostoDe(1, 5m), CostoDe(2, 25m) }));
            Respuesta(GuardarListaDeCosto);
            Assert.Equal("{success:true, message:'1'}", Respuesta(QuitarArticulosDeListaDeCosto));
            // Only article 2 at 25 is left, so the delete by article removed article 1 only.
            Assert.Equal("2:25.000000", Consultar("select idArticulo, costo from tblMantenimientoDetalleDeListaDeCosto"));
            Assert.Equal("{success:true, message:'1'}", Respuesta(QuitarListaDeCostoDelProveedor));
            Assert.Equal("", Consultar("select idArticulo, costo from tblMantenimientoDetalleDeListaDeCosto"));

            // The load (the screen's file: heading line, then list, company, branch, article, cost, price, date).
            Ejecutar("insert into tblEmpresas (clave, nombre) values (2, 'OTRA')");
            // Places the articles in company 1, branch 1, which are the company and branch columns
            // of the file's data rows.
            Ejecutar("update tblArticulos set idEmpresa = 1, idSucursal = 1");
            // Key 4 is the value in the file's LISTA column.
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (4, 'PUBLICO')");
            string archivo = Path.Combine(aplicacion.Dominio.BaseDirectory, "costos.csv");
            // The first data row is article T1 with cost 5 and price 9. The second names article
            // ZZ, which the answer reports as not found.
            File.WriteAllText(archivo, "LISTA,EMPRESA,SUCURSAL,ARTICULO,COSTO,PRECIO,FECHA\n4,1,1,T1,5,9,01/03/2024\n4,1,1,ZZ,1,2,01/03/2024\n");
            aplicacion.Dato("archivo", archivo);
            // The answer lists the rejected row's company, branch and article ("E=1 S= 1 A= ZZ,")
            // and still reports success.
            Assert.Equal("{success:true,message:'E=1 S= 1 A= ZZ,' }", Respuesta(CargarListaDeCosto));
            // Only T1's row was loaded, with cost 5 and price 9. The ZZ row added nothing.
            Assert.Equal("5.000000:9.000000", Consultar("select costo, precio from tblMantenimientoDetalleDeListaDePrecio"));
        }

        static void ComprasConCostoIdentificado()
        {
            // The last argument matches article 2, the nut, in the detail rows inserted below.
            EnPeticion<ComprasController>(c => c.ObtenerComprasConArticulosCostoIdentificado(1, 1, 2));
        }

        [Fact]
        public void ComprasConCostoIdentificadoSonLasFacturasConLineasDelArticuloSinUsar()
        {
            CatalogosCompras();
            // Marks every article as handled with identified cost.
            Ejecutar("update tblArticulos set manejoCostoIdentificado = 1");
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (30, 'FACTURA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) values (2, 'FACTURA PROVEEDOR', 8)");
            // These three documents get ids 1, 2 and 3 in insert order, and the detail rows below
            // refer to them by those ids.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 20, '20240305')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 21, '20240306')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 1, 'A', 1, '20240306')");
            // F20's nut is free, F21's is used, A1 is not an invoice.
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, costo, articuloCostoIdentificadoUtilizado) values (1, 2, 'TUERCA SERIE 9', 25, 0)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, costo, articuloCostoIdentificadoUtilizado) values (2, 2, 'TUERCA SERIE 10', 26, 1)");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, descripcion, costo, articuloCostoIdentificadoUtilizado) values (3, 2, 'TUERCA SERIE 11', 27, 0)");

            // The expected SerieFolio "F20" is the series and folio together. TotalCosto 25 is the
            // free line's cost.
            var compras = (List<CompraArticuloCostoIdentificado>)JsonManager.ConvertJsonToObject(typeof(List<CompraArticuloCostoIdentificado>), Respuesta(ComprasConCostoIdentificado));
            Assert.Equal(new object[] { "F20", "TUERCA SERIE 9", 25m, "FACTURA PROVEEDOR" },
                new object[] { compras.Single().SerieFolio, compras[0].Articulo.Nombre, compras[0].TotalCosto, compras[0].TipoComprobante.Nombre });
        }

        /// <summary>
        /// A CFDI 4.0 voucher template, with the issuer's RFC filled in through string.Format's
        /// {0}. The three concepts are the supplier's own code PROV-T1, the article key T2, and the
        /// unknown key ZZ.
        /// </summary>
        const string CfdiProveedor =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"4.0\" Serie=\"FP\" Folio=\"77\" Fecha=\"2024-03-05T10:00:00\" SubTotal=\"151\" Moneda=\"MXN\" Total=\"175.16\" TipoDeComprobante=\"I\">" +
            "<cfdi:Emisor Rfc=\"{0}\" Nombre=\"ACEROS DEL NORTE\"/><cfdi:Receptor Rfc=\"EPR010101AA1\"/><cfdi:Conceptos>" +
            "<cfdi:Concepto NoIdentificacion=\"PROV-T1\" Cantidad=\"10\" Descripcion=\"TORNILLO 1/4\" ValorUnitario=\"5\" Importe=\"50\"><cfdi:Impuestos><cfdi:Traslados><cfdi:Traslado Impuesto=\"002\" Importe=\"8\"/></cfdi:Traslados></cfdi:Impuestos></cfdi:Concepto>" +
            "<cfdi:Concepto NoIdentificacion=\"T2\" Cantidad=\"4\" Descripcion=\"TUERCA\" ValorUnitario=\"25\" Importe=\"100\" Descuento=\"10\"/>" +
            "<cfdi:Concepto NoIdentificacion=\"ZZ\" Cantidad=\"1\" Descripcion=\"FLETE\" ValorUnitario=\"1\" Importe=\"1\"/>" +
            "</cfdi:Conceptos><cfdi:Complemento><tfd:TimbreFiscalDigital UUID=\"UUID-A\"/></cfdi:Complemento></cfdi:Comprobante>";

        static void CargarXml()
        {
            EnPeticion<ComprasController>(c =>
            {
                System.Web.HttpContext.Current.Session["file"] = new PostedFile { FileName = "fp77.xml", FileFisic = new FileStream((string)Dato("archivo"), FileMode.Open, FileAccess.Read) };
                // Same session hand-over as the cost list load, this time for the XML file, with
                // 20 among the numeric arguments.
                return c.CargarXMLCompra(1, 1, 1, 20m, false, "7", "1", "1");
            });
        }

        [Fact]
        public void XmlDelProveedorDaLaCompraConSusArticulosOLaRazonSiNoEsDelProveedor()
        {
            CatalogosCompras();
            // Maps the supplier's code PROV-T1 to article 1 for supplier 1. This is how the first
            // concept resolves to T1 even though its NoIdentificacion is not an article key.
            Ejecutar("insert into tblArticulosProveedor (clave, idProveedor, idArticulo) values ('PROV-T1', 1, 1)");
            string archivo = Path.Combine(aplicacion.Dominio.BaseDirectory, "fp77.xml");
            aplicacion.Dato("archivo", archivo);
            // The file is written after "archivo" is stored, and before each request that opens
            // it.
            File.WriteAllText(archivo, string.Format(CfdiProveedor, "ANO010101AA1"));

            var r = (ResultadoObtenerComprobante)JsonManager.ConvertJsonToObject(typeof(ResultadoObtenerComprobante), Respuesta(CargarXml));
            // The voucher loads correctly even though ZZ is not found; the unresolved concept is
            // only reported in Mensaje.
            Assert.True(r.Correcto, r.Mensaje);
            Assert.Equal("No se encontraron los articulos: ZZ", r.Mensaje);
            // FacturaProveedor joins the voucher's Serie and Folio ("FP" + "77"). UUIDs comes from
            // the stamp in the voucher's complement.
            Assert.Equal(new object[] { "FP77", "UUID-A", "ACEROS DEL NORTE" }, new object[] { r.Comprobante.FacturaProveedor, r.Comprobante.UUIDs, r.Comprobante.Proveedor.Nombre });
            // Worked numbers: T1 totals 50 + 8 transferred tax = 58, and T2 totals 100 − 10
            // discount = 90. The suggested prices 6 and 30 are the costs 5 and 25 plus 20 percent,
            // the 20 passed to the action. ZZ has no detail line.
            Assert.Equal(new[] { "T1 10 5 58 6", "T2 4 25 90 30" },
                r.Comprobante.Detalle.Select(d => d.Articulo.Clave + " " + d.Cantidad1.ToString("0.##") + " " + d.Costo.ToString("0.##") + " " + d.Total.ToString("0.##") + " " + d.PrecioVentaSugerido.ToString("0.##")).ToArray());

            // The same voucher with a different issuer RFC is rejected, and the message names that
            // RFC.
            File.WriteAllText(archivo, string.Format(CfdiProveedor, "XAXX010101000"));
            r = (ResultadoObtenerComprobante)JsonManager.ConvertJsonToObject(typeof(ResultadoObtenerComprobante), Respuesta(CargarXml));
            Assert.False(r.Correcto);
            Assert.Equal("El RFC del emisor XAXX010101000 no corresponde al proveedor.", r.Mensaje);
        }

        static void FacturaPorFolio()
        {
            // Looks the voucher up by the folio from the store, the issuer RFC and the receiver
            // RFC.
            EnPeticion<ComprasController>(c => c.ObtenerDatosFacturaProveedor((string)Dato("folio"), "ANO010101AA1", "EPR010101AA1", 1));
        }

        static void FacturaPorUuid()
        {
            // Looks up the same voucher by its UUID instead of its folio.
            EnPeticion<ComprasController>(c => c.ObtenerDatosFacturaProveedorPorUUID("UUID-A", "ANO010101AA1", "EPR010101AA1", 1));
        }

        static void XmlsDeLaCompra()
        {
            EnPeticion<ComprasController>(c => c.ObtenerXMLsCompra(1, 1));
        }

        [Fact]
        public void FacturaDelProveedorSeBuscaPorFolioYPorUuidConLasComprasQueYaLaTienen()
        {
            // A received voucher as the CFDI store keeps it (its checks passed).
            Ejecutar("insert into tblCFD (idEmpresa, fecha, serie, folio, tipoComprobante, estatus, emisorRFC, receptorRFC, UUID, cfdEnviado, tipoCambio, noAprobacion, anoAprobacion, " +
                     "cadenaOriginalValida, certificadoValido, encabezadoValido, codificacionValida, estructuraValida, fechaCertificadoValida, serieFolioValido, totalImporte, subtotalImporte, descuentoImporte, " +
                     "subtotalExento, subtotalIVA, subtotalTasaCero, totalImporteIEPS, totalImporteISRRetenido, totalImporteIVARetenido, totalImporteImpLocRetenido, totalImporteImpLocTrasladado, totalImporteIva) " +
                     "values (1, '20240305', 'FP', '77', 'ingreso', 1, 'ANO010101AA1', 'EPR010101AA1', 'UUID-A', 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 174, 150, 0, 0, 150, 0, 0, 0, 0, 0, 0, 24)");
            // Two purchases, A1 and A2, both get the voucher's UUID assigned in the rows below.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 1, 'A', 1, '20240306')");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 1, 'A', 2, '20240306')");
            Ejecutar("insert into tblDocumentosComprasXmls (idCompra, uUID, tipo) values (1, 'UUID-A', 1)");
            Ejecutar("insert into tblDocumentosComprasXmls (idCompra, uUID, tipo) values (2, 'UUID-A', 1)");

            aplicacion.Dato("folio", "77");
            // The answer is the UUID, date, total and series joined by '|'.
            Assert.Equal("UUID-A|05/03/2024|174.00|FP", Respuesta(FacturaPorFolio));
            aplicacion.Dato("folio", "78");
            // When the folio is not found, the answer is four empty fields joined by '|'.
            Assert.Equal("|||", Respuesta(FacturaPorFolio));
            // The UUID lookup adds the folio and a purchase, A-2, even though A1 holds the same
            // UUID.
            Assert.Equal("UUID-A|05/03/2024|174.00|FP|77|A-2", Respuesta(FacturaPorUuid));
            // The vouchers assigned to purchase A1, read with their XML from the companion database.
            var baseXml = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            // The companion database takes the main database's name plus "_XML" on the same
            // server, using the same login.
            dao.CrearBaseDatos(baseXml);
            try
            {
                dao.CrearTablas(baseXml, Aplicacion.Carpeta());
                var xmls = (List<Comprobante>)JsonManager.ConvertJsonToObject(typeof(List<Comprobante>), Respuesta(XmlsDeLaCompra));
                Assert.Equal("UUID-A", xmls.Single().UUID);
            }
            finally
            {
                // Dropped in finally so that the companion database is removed even when an
                // assertion above fails.
                dao.EliminarBaseDatos(baseXml);
            }
        }

        static void ImprimirSeries()
        {
            string[] parametros = { "SERIES DE COMPRAS", "2", "1", "1", (string)Dato("filtro") };
            // "completo" is unboxed to bool, so it must be stored before the call; a null value
            // would throw. True selects the complete print.
            Imprimir<ComprasController>(c => (bool)Dato("completo") ? c.GuardarParametrosSeriesFoliosComprasCompletoSL(parametros) : c.GuardarParametrosSeriesFoliosComprasSL(parametros));
        }

        [Fact]
        public void SeriesDeComprasImprimenSusRangosDeFoliosOCompletas()
        {
            CatalogosCompras();
            // A second series, B (GASTOS), with format FORMATO 1. The folio rows give series 1 the
            // range 1–9999 and series 2 the range 100–500.
            Ejecutar("insert into tblSeriesFoliosDocumentosCompras (clave, idEmpresa, idSucursal, idTipoDocto, serie, nombre, ultimoFolio, formatoImpresion) values (2, 1, 1, 1, 'B', 'GASTOS', 7, 'FORMATO 1')");
            Ejecutar("insert into tblFoliosCompras (idSerieFolioComprobanteCompra, vigDesde, vigHasta, folioDesde, folioHasta, consecutivo) values (1, '20240101', '20441231', 1, 9999, 1)");
            Ejecutar("insert into tblFoliosCompras (idSerieFolioComprobanteCompra, vigDesde, vigHasta, folioDesde, folioHasta, consecutivo) values (2, '20240201', '20441231', 100, 500, 1)");
            aplicacion.Dato("filtro", " where tc.clave = 1 ");
            aplicacion.Dato("completo", false);
            string impreso = Respuesta(ImprimirSeries);
            foreach (string dato in new[] { "SERIES DE COMPRAS", "COMPRAS", "GASTOS", "FACTURA DE COMPRA", "9999", "500", "FORMATO 1" })
                Assert.True(impreso.Contains(dato), impreso);
            aplicacion.Dato("filtro", " where ser.serie = 'B' ");
            aplicacion.Dato("completo", true);
            impreso = Respuesta(ImprimirSeries);
            // The complete print filtered to series B shows GASTOS and its format but not series
            // 1's 9999 range.
            Assert.True(impreso.Contains("GASTOS") && impreso.Contains("FORMATO 1") && !impreso.Contains("9999"), impreso);
        }

        static void ConfiguracionesConsultaArticulo()
        {
            // Returns the consultation settings for company 1, branch 1.
            EnPeticion<ComprasController>(c => c.ObtenerConfiguracionesConsultaArticuloSL(1, 1));
        }

        static void CostosDelArticulo()
        {
            // Asks for article 2 (key T2) in company 1, branch 1.
            EnPeticion<ComprasController>(c => c.ObtenerCostosCompra(1, 1, 2, "T2", 1, 1, 1, true));
        }

        [Fact]
        public void ConsultaPorArticuloDaSusAjustesYLosCostosDeLaUltimaCompraExistenciaYPrecio()
        {
            CatalogosCompras();
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosUsarCostoReposicionListaPrecio', 'True', 1, 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosCuentaInventarioExistenciaConsultaporArticulos', '1', 1, 1)");
            // The answer is a positional, '|'-joined list of settings, and the expected values
            // include the two settings inserted just above.
            Assert.Equal("{success:true, message:'False|False|True|1|0|0|0|False'}", Respuesta(ConfiguracionesConsultaArticulo));

            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)");
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (30, 'FACTURA')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) values (2, 'FACTURA PROVEEDOR', 8)");
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision) values (1, 1, 2, 'F', 20, '20240305')");
            Ejecutar("insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, costo, precioBase) values (1, 2, 24, 25)");
            // Branch 1 has two costing rows for the nut (existence 4 at average cost 20, then 9 at
            // 22). Branch 2 has one (existence 3 at 30).
            Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, existencia, costoPromedioPonderado) values (1, 1, 1, 2, 4, 20)");
            Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, existencia, costoPromedioPonderado) values (1, 1, 1, 2, 9, 22)");
            Ejecutar("insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, existencia, costoPromedioPonderado) values (1, 2, 1, 2, 3, 30)");
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            Ejecutar("insert into tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio, idEmpresa, idSucursal, idArticulo, costo, precio, fechaModificacion) values (1, 1, 1, 2, 25, 40, '20240301')");

            Respuesta(CostosDelArticulo);
            // The cost object is parsed from Mensaje() rather than from the raw answer.
            var costos = (CompraCosto)JsonManager.ConvertJsonToObject(typeof(CompraCosto), Mensaje());
            // Worked numbers: global existence 12 = 9 + 3, the later branch-1 row plus branch 2,
            // not 4 + 9 + 3 = 16. Average cost 22 is the later branch-1 row, 24 and 25 are the
            // invoice line's cost and base price, and the two dates are the list change and the
            // F20 issue date.
            Assert.Equal(new object[] { 24m, 25m, 12m, 22m, 40m, new DateTime(2024, 3, 1), new DateTime(2024, 3, 5) },
                new object[] { costos.UltimoCosto, costos.CostoCompra, costos.ExistenciaGlobal, costos.CostoPromedio, costos.PrecioPublico, costos.FechaCambio.Date, costos.FecUltComp.Date });
        }

        [Fact]
        public void CompraEnUnaCuentaDeCostoPromedioEscribeSuCosteo()
        {
            CatalogosCompras();
            // An average-cost inventory account (a manual one, the default, keeps no costing).
            Ejecutar("insert into tblTiposCostoVenta (id, clave, nombre) values (1, 1, 'PROMEDIO')");
            // Gives every inventory account the average cost type, id 1, inserted just above.
            Ejecutar("update tblCuentasInventario set tipoCostoVenta = 1");
            // The purchase is sent as Base64 of its JSON.
            aplicacion.Dato("compra", VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            // Each of the two articles ends with its own costing row, with existences 10 and 4.
            Assert.Equal("1:10.000000|2:4.000000", Consultar("select idArticuloServicio, existencia from tblArticuloCosteo order by idArticuloServicio"));
        }

        static void ImprimirOfertados()
        {
            // Sixteen positional parameters. "estado" comes from the store and selects which
            // policies are printed.
            string[] parametros = { "PRODUCTOS OFERTADOS ", "a.Clave asc", "", "1", "", "", "", "", "", "1", "", "", "", "0", (string)Dato("estado"), "3" };
            Imprimir<ComprasController>(c => c.ObtenerArticulosOfertados(parametros));
        }

        [Fact]
        public void VerificadorDePoliticasImprimeLosArticulosConSuDescuentoDeLaPolitica()
        {
            CatalogosCompras();
            Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'GENERAL')");
            Ejecutar("update tblArticulos set clave = '1' where id = 1");
            Ejecutar("update tblArticulos set clave = '2' where id = 2");
            // Both articles get category 1 and discount policy 1.
            Ejecutar("update tblArticulos set idCategoria = 1, idPoliticaDescuento = 1");
            Ejecutar("insert into tblPoliticasDescuentos (clave, nombre, activo, listasAsignadas) values (1, 'VERANO', 1, '1')");
            // The policy detail gives a 10 percent discount, active, from June to August 2024.
            Ejecutar("insert into tblPoliticasDescuentosDetalle (idPoliticasDescuentos, porcentaje, fechaInicio, fechaFin, activo) values (1, 10, '20240601', '20240831', 1)");
            Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'PUBLICO')");
            // Only the nut (article 2) has a price, 40, in list 1.
            Ejecutar("insert into tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio, idEmpresa, idSucursal, idArticulo, costo, precio) values (1, 1, 1, 2, 25, 40)");

            aplicacion.Dato("estado", "1");
            string impreso = Respuesta(ImprimirOfertados);
            // Worked numbers: price 40.00 less the policy's 10.00 percent gives 36.00.
            foreach (string dato in new[] { "PRODUCTOS OFERTADOS", "TUERCA", "40.00", "10.00", "36.00" })
                Assert.True(impreso.Contains(dato), impreso);
            // Only the policies not active: none.
            aplicacion.Dato("estado", "2");
            // The nut's only policy is active, so the nut is missing from the print of inactive
            // policies.
            Assert.DoesNotContain("TUERCA", Respuesta(ImprimirOfertados));
        }
    }
}
