/*
 * Tests that CFDDAO.Save spreads one stamped voucher over two databases and that MakeTransient
 * removes it again. For every test, the constructor creates a randomly named company database and
 * its "_XML" companion from the web app's schema scripts, and Dispose drops both. Each test
 * therefore starts with empty tables. Save and MakeTransient run inside a transaction that the
 * test opens and commits. The checks then read columns directly, and reach the XML table with a
 * three-part name that points into the companion database.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using SuperADMINISTRADOR.Tests.SqlServer;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// Storing a voucher (CFDDAO.Save): its row in tblCFD with its lines in tblCFDDetalle, and its XML in tblCFD_XML of
    /// the companion &lt;db&gt;_XML database, both created by BaseDatosDAO with the web app's schema scripts.
    /// </summary>
    [Collection(ColeccionSqlServer.Nombre)]
    public class CFDDAOTests : IDisposable
    {
        /// <summary>
        /// A single voucher: one line of 2 × 500.00 = 1000.00, tax of 160.00 for a total of
        /// 1160.00, and a TimbreFiscalDigital complement whose UUID the test expects to find in
        /// tblCFD.
        /// </summary>
        private const string Xml =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/3\" Version=\"3.3\" Serie=\"A\" Folio=\"15\" Fecha=\"2024-01-31T09:00:00\" " +
            "SubTotal=\"1000.00\" Total=\"1160.00\" Moneda=\"MXN\" TipoDeComprobante=\"I\" MetodoPago=\"PUE\" LugarExpedicion=\"64000\">" +
            "<cfdi:Emisor Rfc=\"AAA010101AAA\" Nombre=\"Emisor SA\" RegimenFiscal=\"601\" />" +
            "<cfdi:Receptor Rfc=\"BBB010101BBB\" Nombre=\"Receptor\" UsoCFDI=\"G03\" />" +
            "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"01010101\" NoIdentificacion=\"ART-1\" Cantidad=\"2\" ClaveUnidad=\"H87\" Unidad=\"PZA\" " +
            "Descripcion=\"Articulo\" ValorUnitario=\"500.00\" Importe=\"1000.00\" /></cfdi:Conceptos>" +
            "<cfdi:Impuestos TotalImpuestosTrasladados=\"160.00\"><cfdi:Traslados><cfdi:Traslado Impuesto=\"002\" TipoFactor=\"Tasa\" TasaOCuota=\"0.160000\" Importe=\"160.00\" /></cfdi:Traslados></cfdi:Impuestos>" +
            "<cfdi:Complemento><tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" Version=\"1.1\" " +
            "UUID=\"6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E8F\" FechaTimbrado=\"2024-01-31T10:00:00\" /></cfdi:Complemento>" +
            "</cfdi:Comprobante>";

        private readonly BaseDatosDAO dao = new BaseDatosDAO();
        private readonly BaseDatos entidad;
        private readonly BaseDatos entidadXML;
        private readonly string conn;

        public CFDDAOTests(StandInServer server)
        {
            string nombre = "PRUEBACFD" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = new BaseDatos { Servidor = "127.0.0.1," + server.Port, Login = "sa", Password = "sa", NombreBaseDatos = nombre };
            entidadXML = new BaseDatos { Servidor = "127.0.0.1," + server.Port, Login = "sa", Password = "sa", NombreBaseDatos = nombre + "_XML" };
            // Fallback folder; it is replaced by the first ancestor of the output folder whose
            // 027_SuperADMINISTRADORWeb folder contains Scripts.
            string ruta = "/work/main/027_SuperADMINISTRADORWeb";
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (Directory.Exists(Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb", "Scripts")))
                {
                    ruta = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                    break;
                }
            }
            // Both databases need their tables before the test body runs, because the saved XML is
            // expected in the companion's tblCFD_XML.
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, ruta);
            dao.CrearBaseDatos(entidadXML);
            dao.CrearTablas(entidadXML, ruta);
            // This connection opens only the main database; the companion is reached by naming it
            // inside the SQL.
            conn = dao.CrearConexionBaseDatos(entidad);
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test on that test's instance, so each pair of
            // databases lives for one test only.
            dao.EliminarBaseDatos(entidadXML);
            dao.EliminarBaseDatos(entidad);
        }

        /// <summary>
        /// Opens its own connection for each query and returns the first column of the first row;
        /// used for the checks that go around the DAO.
        /// </summary>
        private object Escalar(string sql)
        {
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        [Fact]
        public void GuardaElComprobanteSusConceptosYSuXMLYLoElimina()
        {
            CFDDAO cfd = new CFDDAO(conn);
            Comprobante guardado;
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                // Save receives the transaction rather than the connection; nothing is stored
                // permanently until Commit.
                SqlTransaction trans = c.BeginTransaction();
                guardado = cfd.Save(new Comprobante { ArchivoXML = Xml, IdDocumento = 77, NombreArchivo = "A15.xml", RutaFisica = "CFD/", Emitido = true }, trans);
                trans.Commit();
            }

            // Looking up by IdDocumento 77 must return exactly the voucher saved above;
            // Assert.Single fails on zero matches or on more than one.
            Comprobante leido = Assert.Single(cfd.ObtenerComprobanteEliminar(null, 77));
            Assert.Equal(guardado.Id, leido.Id);
            Assert.Equal("A15.xml", leido.NombreArchivo);
            // UUID comes from the stamp, totalImporte from Total (1160.00) and noIdentificacion
            // from the only Concepto (ART-1).
            Assert.Equal("6F1D3C52-0B1A-4C5E-9E57-3A2B1C0D9E8F", Escalar("select UUID from tblCFD where id = " + guardado.Id));
            Assert.Equal(1160m, Convert.ToDecimal(Escalar("select totalImporte from tblCFD where id = " + guardado.Id)));
            Assert.Equal("ART-1", Escalar("select noIdentificacion from tblCFDDetalle where idCFD = " + guardado.Id));
            // The documento column of the companion holds the whole XML; finding the stamp element
            // inside it is the check.
            Assert.Contains("TimbreFiscalDigital", Convert.ToString(Escalar("select documento from [" + entidadXML.NombreBaseDatos + "].[dbo].[tblCFD_XML] where idCFD = " + guardado.Id)));

            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                SqlTransaction trans = c.BeginTransaction();
                // Removal also runs inside a committed transaction, like the save.
                cfd.MakeTransient(guardado, trans);
                trans.Commit();
            }
            Assert.Empty(cfd.ObtenerComprobanteEliminar(null, 77));
            // Counting every row in the companion table is enough, because this test's database
            // started empty.
            Assert.Equal(0, Convert.ToInt32(Escalar("select count(*) from [" + entidadXML.NombreBaseDatos + "].[dbo].[tblCFD_XML]")));
        }
    }
}
