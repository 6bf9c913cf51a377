// The CFDI verifier of the policies (015 Contabilidad/Reportes/VerificadorCFDIPoliza, action
// Contabilidad/ObtenerVerificadorCFDIPolizas): the service the application's Spring context builds, run in an
// application domain whose base is the web application's folder, on a company database of the SQL Server stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Services
{
    /// <summary>
    /// Runs ObtenerVerificadorCFDIPolizas as a request of the application does: the service from the Spring context,
    /// the request's session naming the company database, and the NHibernate session of that database.
    /// </summary>
    public class VerificadorCFDIEnAplicacion : MarshalByRefObject
    {
        public string[] Verificar(string baseDatos, DateTime inicio, DateTime fin, int contenido)
        {
            // The context is read from the configuration before a request exists: System.Web then takes over the
            // configuration system, which outside a hosted application has no web configuration to read.
            var servicio = (IServiciosCapturaPoliza)ContextRegistry.GetContext().GetObject("ServiciosCapturaPoliza");
            // Likewise NHibernate reads its settings once, when the database's session factory is first built.
            NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
            NHibernateHelper.Instance.CloseSessionOn(baseDatos);
            var contexto = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(contexto, new HttpSessionStateContainer("pruebas-polizas",
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = contexto;
            contexto.Session["currentDataBase"] = baseDatos;
            contexto.Session["idUsuario"] = "1";
            try
            {
                string mensaje = servicio.ObtenerVerificadorCFDIPolizas(new rptVerificadorPolizasUI { FechaInicio = inicio, FechaFin = fin, Contenido = contenido });
                return new[] { mensaje, (string)contexto.Session["ArchivoExcelVerificadorPoliza"] };
            }
            finally
            {
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                HttpContext.Current = null;
            }
        }
    }

    // It registers its database in the application's own Config folder, as the login tests do: never beside them.
    [Collection("Web")]
    public class PolizasVerificadorCFDITests : IClassFixture<StandInServer>
    {
        readonly StandInServer server;

        public PolizasVerificadorCFDITests(StandInServer server)
        {
            this.server = server;
        }

        [Fact]
        public void SinPolizaListaLosCFDIDelPeriodoQueNingunaPolizaLleva()
        {
            string[] lineas;
            string mensaje = VerificarMarzo(2, out lineas);

            // March holds CFDI A (in policy D-15) and CFDI B (in none); C is of April.
            Assert.Equal("1|1", mensaje);
            Assert.Equal(2, lineas.Length);
            Assert.Contains("BBBBBBBB-0000-0000-0000-000000000002", lineas[1]);
            Assert.Contains("SIN PÓLIZA", lineas[1]);
            Assert.DoesNotContain(lineas, l => l.Contains("AAAAAAAA") || l.Contains("CCCCCCCC"));
        }

        [Fact]
        public void DetalleDeImpuestosDaLosImportesDelComprobanteEnLaPoliza()
        {
            string[] lineas;
            VerificarMarzo(4, out lineas);

            Assert.EndsWith(",SubTotal,IVA,ISR Retenido,IVA Retenido", lineas[0]);
            string a = lineas.Single(l => l.Contains("AAAAAAAA-0000-0000-0000-000000000001"));
            Assert.Contains("\"D 15\"", a);
            Assert.EndsWith(",100.00,16.00,0.00,0.00", a);
            string b = lineas.Single(l => l.Contains("BBBBBBBB-0000-0000-0000-000000000002"));
            Assert.EndsWith("\"SIN PÓLIZA\",,,,,", b);
        }

        /// <summary>
        /// Runs the verifier over March 2024 with the given content on a new company database holding three CFDIs;
        /// returns its message and the lines of the file it wrote.
        /// </summary>
        string VerificarMarzo(int contenido, out string[] lineas)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBACFDI" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            BaseDatos entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            BaseDatosDAO dao = new BaseDatosDAO();
            string raiz = BuscarAplicacion();
            string configuracion = Path.Combine(Path.GetTempPath(), "polizas-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(configuracion,
                "<configuration>\n  <configSections>\n    <sectionGroup name=\"spring\">\n" +
                "      <section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" />\n" +
                "    </sectionGroup>\n  </configSections>\n" +
                "  <spring><context><resource uri=\"~/Config/objects.xml\" /></context></spring>\n</configuration>\n");
            AppDomain dominio = AppDomain.CreateDomain("Aplicacion", null, new AppDomainSetup
            {
                ApplicationBase = raiz + Path.DirectorySeparatorChar,
                PrivateBinPath = "bin",
                ConfigurationFile = configuracion,
            });
            var registro = (RegistroEnAplicacion)dominio.CreateInstanceFromAndUnwrap(typeof(RegistroEnAplicacion).Assembly.Location, typeof(RegistroEnAplicacion).FullName);
            bool registrada = false;
            string archivo = null;
            dao.CrearBaseDatos(entidad);
            try
            {
                dao.CrearTablas(entidad, raiz);
                dao.CrearVersion(entidad);
                var servicios = new ServiciosBaseDatos(dao);
                string conexion = dao.CrearConexionBaseDatos(entidad);
                // The tables of the SAT metadata and of the policies' national receipts that the verifier reads, where
                // the schema script does not create them (yet), with one policy D-15 carrying the receipt of CFDI A.
                foreach (string sql in new[]
                {
                    "create table tblMetaDataSAT (id int identity(1,1) primary key, uuid varchar(50), rfcEmisor varchar(20), nombreEmisor varchar(250), rfcReceptor varchar(20), nombreReceptor varchar(250), fechaEmision datetime, monto decimal(18,2), efectoComprobante int)",
                    "create table tblTiposPolizas (id int identity(1,1) primary key, clave varchar(10) not null, nombre varchar(100))",
                    "create table tblCapturasPoliza (id int identity(1,1) primary key, clave int not null, idEmpresa int not null, idSucursal int, idTipoPoliza int, fecha datetime not null, estado int)",
                    "create table tblCapturasPolizaDetalle (id int identity(1,1) primary key, idCapturaPoliza int not null, idCuentaContable int not null)",
                    "alter table tblCapturasPolizaDetalle add idCapturaSAT bigint null",
                    "create table tblCapturaPolizaDetalleComprobantesNacionales (id int identity(1,1) primary key, idCapturaSAT bigint, uuid varchar(50), subTotal decimal(18,2), iva decimal(18,2), isrRetenido decimal(18,2), ivaRetenido decimal(18,2))",
                })
                {
                    try
                    {
                        servicios.ExecuteNonQuery(conexion, sql);
                    }
                    catch (System.Data.SqlClient.SqlException e) when (e.Message.Contains("already exists"))
                    {
                    }
                }
                foreach (string sql in new[]
                {
                    "insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')",
                    "insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)",
                    "insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')",
                    "insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado) values (15, 1, 1, 1, '20240310', 1)",
                    "insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, idCapturaSAT) values (1, 1, 7)",
                    "insert into tblCapturaPolizaDetalleComprobantesNacionales (idCapturaSAT, uuid, subTotal, iva, isrRetenido, ivaRetenido) values (7, 'AAAAAAAA-0000-0000-0000-000000000001', 100, 16, 0, 0)",
                    "insert into tblMetaDataSAT (uuid, rfcEmisor, nombreEmisor, rfcReceptor, nombreReceptor, fechaEmision, monto, efectoComprobante) values ('AAAAAAAA-0000-0000-0000-000000000001', 'PRO010101AAA', 'PROVEEDOR UNO', 'EPR010101AAA', 'EMPRESA PRUEBA', '20240305', 116, 1)",
                    "insert into tblMetaDataSAT (uuid, rfcEmisor, nombreEmisor, rfcReceptor, nombreReceptor, fechaEmision, monto, efectoComprobante) values ('BBBBBBBB-0000-0000-0000-000000000002', 'PRO020202BBB', 'PROVEEDOR DOS', 'EPR010101AAA', 'EMPRESA PRUEBA', '20240320', 58, 1)",
                    "insert into tblMetaDataSAT (uuid, rfcEmisor, nombreEmisor, rfcReceptor, nombreReceptor, fechaEmision, monto, efectoComprobante) values ('CCCCCCCC-0000-0000-0000-000000000003', 'PRO030303CCC', 'PROVEEDOR TRES', 'EPR010101AAA', 'EMPRESA PRUEBA', '20240405', 10, 1)",
                })
                    servicios.ExecuteNonQuery(conexion, sql);
                registro.Registrar(servidor, nombre);
                registrada = true;

                var verificador = (VerificadorCFDIEnAplicacion)dominio.CreateInstanceFromAndUnwrap(typeof(VerificadorCFDIEnAplicacion).Assembly.Location, typeof(VerificadorCFDIEnAplicacion).FullName);
                string[] resultado = verificador.Verificar(entidad.ServidorWithoutSlash + "_" + nombre + ".config", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), contenido);
                archivo = Path.Combine(raiz, resultado[1]);
                lineas = File.ReadAllLines(archivo, Encoding.GetEncoding(1252));
                return resultado[0];
            }
            finally
            {
                try
                {
                    if (archivo != null && File.Exists(archivo))
                        File.Delete(archivo);
                    if (registrada)
                        registro.Quitar(servidor, nombre);
                }
                finally
                {
                    AppDomain.Unload(dominio);
                    File.Delete(configuracion);
                    dao.EliminarBaseDatos(entidad);
                }
            }
        }

        /// <summary>The web application's folder (beside build/web/start.sh, as WebHost finds it), built.</summary>
        static string BuscarAplicacion()
        {
            foreach (var start in new[] { Environment.GetEnvironmentVariable("SUPERADMINISTRADOR_ROOT"), AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory })
            {
                if (string.IsNullOrEmpty(start)) continue;
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string candidato = Path.Combine(dir.FullName, "027_SuperADMINISTRADORWeb");
                    if (File.Exists(Path.Combine(candidato, "bin", "SuperADMINISTRADOR.Web.dll")))
                        return candidato;
                }
            }
            throw new DirectoryNotFoundException("027_SuperADMINISTRADORWeb with its bin not found");
        }
    }
}
