// Inventory and production jobs through the Inventarios and Produccion controller actions, as the client calls them,
// with the services the web application's Spring context builds, on a company database created by the program's own
// code on the SQL Server stand-in: articles found by key, an entry and an exit saved, found, printed and cancelled,
// the stock and kardex they leave, a physical count, a production order.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Spring.Context.Support;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Inventarios
{
    /// <summary>A company database (company 1, branch 1, user 1, inventory account 1, two articles) registered in a
    /// temporary application folder whose domain runs the controllers' actions.</summary>
    public sealed class EmpresaInventarios : IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        public readonly string Conexion;
        readonly BaseTemporal aplicacion;
        /// <summary>The application folder, where the program writes its files.</summary>
        public string Carpeta { get { return aplicacion.Directorio; } }

        public EmpresaInventarios()
        {
            var server = new StandInServer();
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBAINV" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            Conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            aplicacion.EnlazarCarpetaAplicacion("Scripts");
            aplicacion.EnlazarCarpetaAplicacion("Reports");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", Conexion);
            aplicacion.Ejecutar(Registrar);
            Ejecutar("insert into tblClasesEmpresa (clave, nombre) values (1, 'COMERCIAL')",
                     "insert into tblEmpresas (clave, nombre, idClaseEmpresa, claveAcceso) values (1, 'EMPRESA', 1, '')",
                     "insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)",
                     "insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'SUPERVISOR', 'Supervisor')",
                     "insert into tblTiposCostoVenta (id, clave, nombre) values (1, 1, 'PROMEDIO')", // Predefinidos.sql
                     "insert into tblCuentasInventario (clave, nombre, tipoCostoVenta) values (1, 'ALMACEN GENERAL', 1)",
                     "insert into tblCuentasInventario (clave, nombre, tipoCostoVenta) values (2, 'ALMACEN DE PRODUCCION', 1)",
                     "insert into tblCuentasInventario (clave, nombre, tipoCostoVenta) values (3, 'ALMACEN DE CONTEO', 1)",
                     "insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INVENTARIOS', 1)",
                     "insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('D', 'DIARIO', 1)",
                     "insert into tblConceptoEntradaSalida (clave, nombre) values (1, 'COMPRAS')",
                     "insert into tblOrigenesyDestinos (clave, nombre) values (5, 'TALLER')",
                     "insert into tblConceptoEntradaSalida (clave, nombre) values (101, 'CONSUMOS')",
                     "insert into tblUnidadesMedida (clave, nombre, abreviacion) values (1, 'PIEZA', 'PZA')",
                     "insert into tblCategoriasArticulos (clave, nombre) values (1, 'FERRETERIA')",
                     // The listings leave out the articles of class 2, the services.
                     "insert into tblClasesArticulo (clave, nombre) values (1, 'ARTICULO')",
                     "insert into tblClasesArticulo (clave, nombre) values (2, 'SERVICIO')",
                     "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idCuentaSAInventario) values ('A1', 'TORNILLO', 1, 1, 1, 1, 1)",
                     "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('A2', 'TUERCA', 1, 1, 1, 1)");
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>Calls the action of the controller (Inventarios, Produccion, Reportes) with the arguments, in a
        /// request whose session is user 1's in company 1, branch 1; answers the text the action writes.</summary>
        public string Llamar(string controlador, string accion, params object[] argumentos)
        {
            aplicacion.Dato("controlador", controlador);
            aplicacion.Dato("accion", accion);
            aplicacion.Dato("argumentos", argumentos);
            aplicacion.Ejecutar(EnPeticion);
            return (string)aplicacion.Dato("respuesta");
        }

        /// <summary>Calls the action, then Reportes/Visualizador in the same request (the session keeps the report's
        /// parameters); answers the texts of the PDF it shows, or its error.</summary>
        public string Imprimir(string controlador, string accion, params object[] argumentos)
        {
            aplicacion.Dato("imprimir", true);
            try
            {
                return Llamar(controlador, accion, argumentos);
            }
            finally
            {
                aplicacion.Dato("imprimir", false);
            }
        }

        static void EnPeticion()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Read before a request exists (see tests/Services/ScriptsContabilidadTests).
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new Documento());
                // The culture of Web.config: the client sends dates as dd/MM/yyyy.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
                using (var peticion = new Peticion())
                {
                    // The body an upload sends (SubirYDespues).
                    if (dominio.GetData("cuerpo") != null)
                        typeof(System.Web.HttpRequest).GetField("input_stream", BindingFlags.NonPublic | BindingFlags.Instance)
                            .SetValue(peticion.Context.Request, new MemoryStream(System.Text.Encoding.UTF8.GetBytes((string)dominio.GetData("cuerpo"))));
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    sm.idUsuario = "1";
                    sm.nombreUsuario = "SUPERVISOR";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    sm.nombreEmpresa = "EMPRESA";
                    sm.nombreSucursal = "MATRIZ";
                    // What SessionPerRequestFilter does around an action: a transaction, committed after the result.
                    NHibernateHelper.Instance.BeginTransactionOn(baseDatos);
                    try
                    {
                        dominio.SetData("respuesta", Accion(peticion, (string)dominio.GetData("controlador"), (string)dominio.GetData("accion"), (object[])dominio.GetData("argumentos")));
                        var siguiente = (object[])dominio.GetData("siguiente");
                        if (siguiente != null)
                            dominio.SetData("respuesta", Accion(peticion, (string)siguiente[0], (string)siguiente[1], (object[])siguiente[2]));
                        if (true.Equals(dominio.GetData("imprimir")))
                        {
                            var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                            reportes.ControllerContext = peticion.ControllerContext();
                            var vista = (System.Web.Mvc.ViewResult)reportes.Visualizador();
                            var pdf = new MemoryStream();
                            if (!(bool)vista.ViewData["HasError"])
                                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)vista.ViewData["Report"]).Document, pdf);
                            dominio.SetData("respuesta", (bool)vista.ViewData["HasError"] ? (string)vista.ViewData["Error"] : string.Join("\n", TextoPdf.Textos(pdf.ToArray())));
                        }
                        NHibernateHelper.Instance.CommitTransactionOn(baseDatos);
                    }
                    finally
                    {
                        NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                    }
                }
            }
            catch (Exception e)
            {
                // The exceptions of the program's code do not all cross the domain boundary.
                throw new InvalidOperationException(e.ToString());
            }
            finally
            {
                // The thread goes on to other tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        /// <summary>Runs the action of the controller in the request; answers the text it writes.</summary>
        static string Accion(Peticion peticion, string nombreControlador, string nombreAccion, object[] argumentos)
        {
            Type tipo = typeof(SuperADMINISTRADOR.Web.Controllers.InventariosController).Assembly
                .GetType("SuperADMINISTRADOR.Web.Controllers." + nombreControlador + "Controller");
            var controlador = (System.Web.Mvc.Controller)Activator.CreateInstance(tipo);
            controlador.ControllerContext = peticion.ControllerContext();
            MethodInfo metodo = tipo.GetMethods().Single(m => m.Name == nombreAccion && m.GetParameters().Length == argumentos.Length);
            object resultado = metodo.Invoke(controlador, argumentos);
            var accion = resultado as System.Web.Mvc.ActionResult;
            if (accion == null)
                return Convert.ToString(resultado);
            int inicio = peticion.Salida.ToString().Length;
            accion.ExecuteResult(peticion.ControllerContext());
            peticion.Context.Response.Flush();
            return peticion.Salida.ToString().Substring(inicio);
        }

        /// <summary>Calls the action, then the next one (controller, action, arguments) in the same request, whose
        /// session keeps what the first left; answers what the second writes.</summary>
        public string LlamarYDespues(string controlador, string accion, object[] argumentos, params object[] siguiente)
        {
            aplicacion.Dato("siguiente", siguiente);
            try
            {
                return Llamar(controlador, accion, argumentos);
            }
            finally
            {
                aplicacion.Dato("siguiente", null);
            }
        }

        /// <summary>LlamarYDespues with cuerpo as the first request's body (a file uploaded).</summary>
        public string SubirYDespues(string cuerpo, string controlador, string accion, object[] argumentos, params object[] siguiente)
        {
            aplicacion.Dato("cuerpo", cuerpo);
            try
            {
                return LlamarYDespues(controlador, accion, argumentos, siguiente);
            }
            finally
            {
                aplicacion.Dato("cuerpo", null);
            }
        }

        public void Ejecutar(params string[] sentencias)
        {
            using (var c = new SqlConnection(Conexion))
            {
                c.Open();
                foreach (string sql in sentencias)
                    new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public object Escalar(string sql)
        {
            using (var c = new SqlConnection(Conexion))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            try
            {
                aplicacion.Dispose();
            }
            finally
            {
                dao.EliminarBaseDatos(entidad);
            }
        }
    }

    [Collection("Web")]
    public class InventariosTests : IClassFixture<EmpresaInventarios>
    {
        readonly EmpresaInventarios empresa;

        public InventariosTests(EmpresaInventarios empresa)
        {
            this.empresa = empresa;
        }

        [Fact]
        public void ArticuloSeEncuentraPorClaveYUnaClaveDesconocidaNoDaNada()
        {
            string a2 = empresa.Llamar("Inventarios", "BuscarArticuloPorEmpresaSucursalClaveSL", "A2", 1, 1, false, false, "");
            Assert.Contains("TUERCA", a2);
            Assert.Equal("", empresa.Llamar("Inventarios", "BuscarArticuloPorEmpresaSucursalClaveSL", "ZZ", 1, 1, false, false, ""));
            // The costing method of its stock account (tblCuentasInventario.tipoCostoVenta): 1, the average.
            Assert.Equal("1", empresa.Llamar("Inventarios", "ObtenerTipoCostoArticulo", 1L));
            Assert.Equal("1", empresa.Llamar("Inventarios", "ObtenerTipoCostoCuentaInventario", 1));
        }

        /// <summary>The mobile article save (Inventarios/GrabarArtMovil) changes A2's codes and location and answers the
        /// catalogue's company|branch, 0|0 for a branch with its own.</summary>
        [Fact]
        public void ArticuloMovilSeGuardaConSuUbicacion()
        {
            // An article that its screen saved has its date of entry.
            empresa.Ejecutar("update tblArticulos set alta = '20240101' where id = 2");
            Assert.Equal("0|0", empresa.Llamar("Inventarios", "GrabarArtMovil", 2, 1, 1, "A2", "TUERCA", "TCA", "750100", "P-9", "PASILLO 4", 1));
            Assert.Equal("PASILLO 4|750100|P-9", empresa.Escalar("select localizacion + '|' + codigosExtras + '|' + codigoEspecialProveedor from tblArticulos where id = 2"));
            // The mobile app finds it by key with what it saved; an unknown key gives an empty article.
            string movil = empresa.Llamar("Inventarios", "BuscarArticuloParaMovilSL", "A2", 1, 1, false, false);
            Assert.Contains("\"Localizacion\":\"PASILLO 4\"", movil);
            Assert.Contains("\"CodigoEspecialProveedor\":\"P-9\"", movil);
            Assert.Contains("\"Id\":0,", empresa.Llamar("Inventarios", "BuscarArticuloParaMovilSL", "NO-EXISTE", 1, 1, false, false));
        }

        /// <summary>The new articles' predefined values of the branch: none at first, saved, read back and changed.</summary>
        [Fact]
        public void PredefinidosDeArticulosSeGuardanYLeen()
        {
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerConfiguracionesPredefinidoArticulo", 1, 1, 1));
            string guardado = empresa.Llamar("Inventarios", "GuardarConfiguracionesPredefinidoArticulo", 0, 1, 1, 1, 0, 1, 0, 1, 1, 1, true, 1, 0, 0, false, 1, "25.5");
            int id = int.Parse(Regex.Match(guardado, "\"Id\":([0-9]+)").Groups[1].Value);
            Assert.Contains("\"MargenUtilidad\":25.5", empresa.Llamar("Inventarios", "ObtenerConfiguracionesPredefinidoArticulo", 1, 1, 1));
            empresa.Llamar("Inventarios", "GuardarConfiguracionesPredefinidoArticulo", id, 1, 1, 1, 0, 1, 0, 2, 1, 1, false, 1, 0, 0, false, 1, "30");
            string leido = empresa.Llamar("Inventarios", "ObtenerConfiguracionesPredefinidoArticulo", 1, 1, 1);
            Assert.Contains("\"IdCuentaInventario\":2,", leido);
            Assert.Contains("\"PermitirSalidasSinExistencia\":false", leido);
            Assert.Equal(1, empresa.Escalar("select count(*) from tblPredefinidosArticulos"));
        }

        /// <summary>The maximums and minimums of a line: its articles' maximum and minimum as times their reorder point and
        /// the days over the reorder point set, and A5's maximum and minimum read back.</summary>
        [Fact]
        public void MaximosYMinimosPorLinea()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (5, 'PINTURAS', 1, '5')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 5 from tblNiveles where nombre = 'PINTURAS'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idLinea) select 'A5', 'BROCHA', 1, 1, id from tblNiveles where nombre = 'PINTURAS'",
                             "insert into tblArticulosMaxMinReOPeriodo (idEmpresa, idSucursal, idCuentaInventario, idArticulo, maximo, minimo, puntoReorden, periodo) select 1, 1, 1, id, 20, 10, 10, 1 from tblArticulos where clave = 'A5'");
            int linea = Convert.ToInt32(empresa.Escalar("select id from tblNiveles where nombre = 'PINTURAS'"));
            int a5 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'A5'"));
            Assert.Equal("Se modificaron 3 Articulos ", empresa.Llamar("Inventarios", "GrabarMaximosyMinimosporLinea", 1, 1, linea, "3", "1.5", "3"));
            string parametros = empresa.Llamar("Inventarios", "ObtenerParametrosMAXMINPRoPorArticuloSucursal", 1, 1, a5);
            Assert.Contains("\"Maximo\":30.000000", parametros);
            Assert.Contains("\"Minimo\":15.000000", parametros);
            Assert.Equal(3m, empresa.Escalar("select diasSobrePtoReordenParaCompraSugerida from tblArticulos where clave = 'A5'"));
        }

        /// <summary>The discount given beforehand (015 PopupCambiarDescuentoPreviamenteAsignadoporLinea, tipo 1) and the maximum
        /// discount allowed (PopupAsignarPorcentajeMaximoPermitido, tipo 2) of a line's two articles, as the boxes send them.</summary>
        [Fact]
        public void DescuentosPorLinea()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (7, 'PEGAMENTOS', 1, '7')",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idLinea) select 'P1', 'RESISTOL', 1, 1, id from tblNiveles where nombre = 'PEGAMENTOS'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idLinea) select 'P2', 'SILICON', 1, 1, id from tblNiveles where nombre = 'PEGAMENTOS'");
            int linea = Convert.ToInt32(empresa.Escalar("select id from tblNiveles where nombre = 'PEGAMENTOS'"));
            Assert.Equal("Se modificaron 2 Articulos ", empresa.Llamar("Inventarios", "GrabarDescuentePreviamenteAsignadoporLinea", linea, "12.50", 1));
            Assert.Equal("Se modificaron 2 Articulos ", empresa.Llamar("Inventarios", "GrabarDescuentePreviamenteAsignadoporLinea", linea, "1,030.00", 2));
            Assert.Equal(12.5m, empresa.Escalar("select descuentoPreviamenteAsignado from tblArticulos where clave = 'P2'"));
            Assert.Equal(1030m, empresa.Escalar("select maximoPorcentajeDesc from tblArticulos where clave = 'P1'"));
        }

        /// <summary>An applicable tax read by its id (015 ServiciosArticulo.ObtenerImpuestoAplicablePorId) with its transferred
        /// VAT, its rate and type; the tax catalogues have no save here, so their rows go in by SQL; an unknown id answers "".</summary>
        [Fact]
        public void ImpuestoAplicableSeLeePorId()
        {
            empresa.Ejecutar("insert into tblImpuestosTipos (clave, nombre) values (1, 'IVA')",
                             "insert into tblImpuestosVentasCompras (clave, nombre, tasa, idImpuestoTipo) select 16, 'IVA 16%', 16, id from tblImpuestosTipos where clave = 1",
                             "insert into tblArticuloImpuestosAplicables (clave, nombre, IdIVATrasladado, IVATrasladadoIncluidoPrecio) select 1, 'GRAVADO', id, 1 from tblImpuestosVentasCompras where clave = 16");
            int id = Convert.ToInt32(empresa.Escalar("select id from tblArticuloImpuestosAplicables where clave = 1"));
            string impuesto = empresa.Llamar("Inventarios", "ObtenerImpuestoAplicablePorId", id);
            Assert.Contains("\"Nombre\":\"GRAVADO\"", impuesto);
            Assert.Contains("\"IVATrasladadoIncluidoPrecio\":true", impuesto);
            Assert.Contains("\"Tasa\":16", impuesto);
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerImpuestoAplicablePorId", id + 1));
            empresa.Ejecutar("insert into tblArticuloImpuestosAplicables (clave, nombre) values (2, 'EXENTO')");
            // The first by key, the default tax of a new article's price.
            Assert.Contains("\"Nombre\":\"GRAVADO\"", empresa.Llamar("Inventarios", "ObtenerPrimerArticuloImpuestoAplicableSL"));
        }

        /// <summary>An article's SAT product key looked up by its key (015 ServiciosArticulo.ObtenerClaveSAT); an unknown key
        /// keeps id 0.</summary>
        [Fact]
        public void ClaveSatSeBuscaPorClave()
        {
            empresa.Ejecutar("insert into tblc_ClaveProdServ (clave, nombre) values ('31161500', 'TORNILLOS')");
            Assert.Contains("\"Nombre\":\"TORNILLOS\"", empresa.Llamar("Inventarios", "BuscarClaveSAT", "31161500"));
            Assert.Contains("\"Id\":0,", empresa.Llamar("Inventarios", "BuscarClaveSAT", "99999999"));
        }

        /// <summary>A customs tariff fraction found by its fraction (015 ServiciosArticulo.ObtenerFraccionArancelaria); the SAT
        /// catalogue has no load here, so its row goes in by SQL; an unknown fraction answers id 0 with the fraction asked.</summary>
        [Fact]
        public void FraccionArancelariaSeBuscaPorFraccion()
        {
            empresa.Ejecutar("insert into tblFraccionesArancelarias (clave, nombre, fraccion) values ('7318', 'TORNILLOS DE ACERO', '73181599')");
            string fraccion = empresa.Llamar("Inventarios", "BuscarClaveFraccionArancelaria", "73181599");
            Assert.Contains("\"Nombre\":\"TORNILLOS DE ACERO\"", fraccion);
            Assert.Contains("\"Clave\":\"7318\"", fraccion);
            string desconocida = empresa.Llamar("Inventarios", "BuscarClaveFraccionArancelaria", "99999999");
            Assert.Contains("\"Id\":0,", desconocida);
            Assert.Contains("\"Fraccion\":\"99999999\"", desconocida);
        }

        /// <summary>An article's sales classification by branch (015 PopupAsignarClasificaciondeArticulosPorTipodeVenta): the
        /// popup's save stops at the licence check, so A1's rows in MATRIZ and NORTE go in by SQL as it would write them;
        /// read back for all branches (0) and for NORTE.</summary>
        [Fact]
        public void ClasificacionDeVentasPorArticuloSucursal()
        {
            empresa.Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (22, 'NORTE 22', 1)",
                             "insert into tblClasificacionVentaTipos (clave, nombre, clasificacion, factor) values (1, 'ALTA ROTACION', 'A', 1.5)",
                             "insert into tblClasificacionProductosSucursal (clave, idEmpresa, idSucursal, idArticulo, idClasificacionVentaTipo, cobertura, factor) select 1, 1, 1, 1, id, 30, 2 from tblClasificacionVentaTipos",
                             "insert into tblClasificacionProductosSucursal (clave, idEmpresa, idSucursal, idArticulo, idClasificacionVentaTipo, cobertura, factor) select 2, 1, s.id, 1, t.id, 15, 3 from tblClasificacionVentaTipos t, tblSucursales s where s.clave = 22");
            int norte = Convert.ToInt32(empresa.Escalar("select id from tblSucursales where clave = 22"));
            string todas = empresa.Llamar("Inventarios", "ObtenerParametrosClasificaciondeVentasPorArticuloSucursal", 1, 0, 1);
            Assert.Equal(2, Regex.Matches(todas, "\"Clasificacion\":\"A\"").Count);
            string deNorte = empresa.Llamar("Inventarios", "ObtenerParametrosClasificaciondeVentasPorArticuloSucursal", 1, norte, 1);
            Assert.Contains("\"Cobertura\":15", deNorte);
            Assert.Contains("\"Nombre\":\"NORTE 22\"", deNorte);
            Assert.DoesNotContain("MATRIZ", deNorte);
            var rechazo = Assert.Throws<InvalidOperationException>(() => empresa.Llamar("Inventarios", "GuardarParametrosClasificaciondeVentasPorArticuloSucursal",
                "[{\"Id\":0,\"Clave\":3,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":" + norte + "},\"Articulo\":{\"Id\":2},\"ClasificacionProductos\":{\"Id\":1},\"Cobertura\":10}]"));
            Assert.Contains("VelleLioException", rechazo.Message);
        }

        /// <summary>An article's own code for a customer and for a supplier (015 PopupCodigoArticuloCliente,
        /// PopupCodigoArticuloProveedor, which save through the generic save, behind the licence check: the codes by SQL):
        /// found for A1, none for A2.</summary>
        [Fact]
        public void CodigosDeArticuloPorClienteYProveedor()
        {
            empresa.Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (41, 'FERRETERIA LUNA', 1, 1)",
                             "insert into tblProveedores (clave, nombre, idEmpresa, idSucursal) values (42, 'TORNILLOS DEL BAJIO', 1, 1)",
                             "insert into tblArticulosCliente (clave, idCliente, idEmpresa, idSucursal, idArticulo) select 'TOR-CLI', id, 1, 1, 1 from tblClientes where clave = 41",
                             "insert into tblArticulosProveedor (clave, idProveedor, idEmpresa, idSucursal, idArticulo, costo) select 'TB-500', id, 1, 1, 1, 4.5 from tblProveedores where clave = 42");
            int cliente = Convert.ToInt32(empresa.Escalar("select id from tblClientes where clave = 41"));
            int proveedor = Convert.ToInt32(empresa.Escalar("select id from tblProveedores where clave = 42"));
            Assert.Matches("^true\\|[0-9]+\\|TOR-CLI\\|1\\|" + cliente + "\\|1\\|1$", empresa.Llamar("Inventarios", "buscarArticuloClienteSL", cliente, 1));
            Assert.Matches("^true\\|[0-9]+\\|TB-500\\|1\\|" + proveedor + "\\|1\\|1$", empresa.Llamar("Inventarios", "buscarArticuloProveedorSL", proveedor, 1));
            Assert.Equal("false", empresa.Llamar("Inventarios", "buscarArticuloClienteSL", cliente, 2));
        }

        /// <summary>The shortage notices' mail settings (015 PopupConfigCorreoArticulosFaltantes): none at first, saved, read back,
        /// saved again over the same row.</summary>
        [Fact]
        public void ConfiguracionDeNotificaciones()
        {
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerConfiguracionNotificaciones"));
            empresa.Llamar("Inventarios", "GuardarConfiguracionNotificaciones", "smtp.ejemplo.mx", "587", true, "YWxtYWNlbg==", "c2VjcmV0bw==", "almacen@ejemplo.mx", "compras@ejemplo.mx;gerencia@ejemplo.mx");
            string leida = empresa.Llamar("Inventarios", "ObtenerConfiguracionNotificaciones");
            Assert.Contains("\"PuertoSMTP\":587", leida);
            Assert.Contains("\"Usuario\":\"YWxtYWNlbg==\"", leida);
            Assert.Contains("\"CorreosAEnviar\":\"compras@ejemplo.mx;gerencia@ejemplo.mx\"", leida);
            empresa.Llamar("Inventarios", "GuardarConfiguracionNotificaciones", "smtp.ejemplo.mx", "465", false, "YWxtYWNlbg==", "c2VjcmV0bw==", "almacen@ejemplo.mx", "compras@ejemplo.mx");
            Assert.Contains("\"PuertoSMTP\":465", empresa.Llamar("Inventarios", "ObtenerConfiguracionNotificaciones"));
            Assert.Equal(1, empresa.Escalar("select count(*) from tblConfiguracionNotificacionInventario"));
        }

        /// <summary>An article's series for production (015 PopupConfigurarSeriesparaProduccion): none for A2; A1's, which the
        /// popup's save (behind the licence check) would write, by SQL and read back; the save stops at the licence check.</summary>
        [Fact]
        public void SeriesDeArticulosParaProduccion()
        {
            empresa.Ejecutar("insert into tblSeriesParaProducciondeArticulos (idEmpresa, idSucursal, idArticulo, idTipoSeccion1, serieSeccion1, tamanoSeccion1, idTipoSeccion2, tamanoSeccion2, consecutivo) values (1, 1, 1, 1, 'TOR', 3, 2, 5, 17)");
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerConfiguracionSeriesdeArticulosParaProduccion", 1, 1, 2));
            string leida = empresa.Llamar("Inventarios", "ObtenerConfiguracionSeriesdeArticulosParaProduccion", 1, 1, 1);
            Assert.Contains("\"SerieSeccion1\":\"TOR\"", leida);
            Assert.Contains("\"TamanoSeccion2\":5", leida);
            Assert.Contains("\"Consecutivo\":17", leida);
            var rechazo = Assert.Throws<InvalidOperationException>(() => empresa.Llamar("Inventarios", "GuardarConfiguracionSeriesdeArticulosParaProduccion", leida.Replace("\"Consecutivo\":17", "\"Consecutivo\":18")));
            Assert.Contains("VelleLioException", rechazo.Message);
        }

        /// <summary>The programmed kardex regeneration (015 PopupConfiguraciondeRegeneraciondeKardexProgramada): none at first,
        /// saved as the popup sends it (Base64 JSON with no id), read back, saved again in place of the first.</summary>
        [Fact]
        public void RegeneracionDeKardexProgramada()
        {
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerConfiguracionProgramaciondeRegeneraciondeKardex"));
            Func<string, string> enviar = json => empresa.Llamar("Inventarios", "GuardarConfiguracionRegeneraciondeKardexProgramada", VelleLio.Base.Security.EncryptionHelper.Base64Encode(json));
            enviar("{\"Enero\":true,\"Lunes\":true,\"CadaMesElDia\":1,\"HoraInicioProceso\":\"23:30\",\"DiasARegenerar\":\"30\",\"Empresa\":\"1\",\"Articulo\":\"A1\"}");
            string leida = empresa.Llamar("Inventarios", "ObtenerConfiguracionProgramaciondeRegeneraciondeKardex");
            Assert.Contains("\"Enero\":true", leida);
            Assert.Contains("\"HoraInicioProceso\":\"23:30\"", leida);
            Assert.Contains("\"Febrero\":false", leida);
            enviar("{\"Marzo\":true,\"HoraInicioProceso\":\"02:00\"}");
            Assert.Contains("\"HoraInicioProceso\":\"02:00\"", empresa.Llamar("Inventarios", "ObtenerConfiguracionProgramaciondeRegeneraciondeKardex"));
            Assert.Equal(1, empresa.Escalar("select count(*) from tblConfiguracionRegeneraciondeKardexProgramada"));
        }

        /// <summary>The kits' verifier (015 PopupImpresionArticulo, report 6): KIT-1, a kit of 2 A1 and 4 A2 taken from
        /// account 1 with the consumptions' concept (the kit and its components by SQL: the article screen saves through the
        /// generic save, behind the licence check).</summary>
        [Fact]
        public void VerificadorDeProductosKit()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (6, 'PAQUETES', 1, '6')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 6 from tblNiveles where nombre = 'PAQUETES'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea, esProductoKit) select 'KIT-1', 'JUEGO DE TORNILLERIA', 1, 1, 1, 1, id, 1 from tblNiveles where nombre = 'PAQUETES'",
                             "insert into tblArticuloKIT (idArticuloPertenece, idArticulo, idCuentaInventario, idConceptoES, cantidad, orden) select id, 1, 1, 2, 2, 1 from tblArticulos where clave = 'KIT-1'",
                             "insert into tblArticuloKIT (idArticuloPertenece, idArticulo, idCuentaInventario, idConceptoES, cantidad, orden) select id, 2, 1, 2, 4, 2 from tblArticulos where clave = 'KIT-1'");
            string verificador = empresa.Imprimir("Inventarios", "GenerarImpresiondeVerificadordeProductosKits", "", "PRODUCTOS KIT");
            Assert.Contains("JUEGO DE TORNILLERIA\nKIT-1\nArticulo KIT\nCONSUMOS\nA1\nTORNILLO\n2.000000\nPIEZA\n1\nALMACEN GENERAL\n101\nCONSUMOS\nA2\nTUERCA\n4.000000", verificador);
        }

        /// <summary>The settings the captures read at their start (Inventarios/ObtenerConfiguraciones): 19 values, those of
        /// the branch, False where none is set.</summary>
        [Fact]
        public void LasConfiguracionesDeLasCapturasSeLeenEnSuOrden()
        {
            empresa.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosInventariosConceptosParaOrigenesyDestinos', '1,101', 1, 1)",
                             "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosInventariosCapturarOrigenEnEntradas', 'True', 1, 1)",
                             "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosInventariosUtilizarControlExistenciadePedimento', '1', 1, 1)");
            string[] valores = empresa.Llamar("Inventarios", "ObtenerConfiguraciones", 1, 1).Trim('"').Split('|');
            Assert.Equal(19, valores.Length);
            Assert.Equal(new[] { "1,101", "True", "False", "False", "False", "True", "False" }, valores.Take(7).ToArray());
            Assert.Equal("", valores[13]);
        }

        /// <summary>The catalogues the capture screens read: the accounts, an account's costing method, the concepts.</summary>
        [Fact]
        public void CatalogosDeCuentasYConceptos()
        {
            Assert.Contains("\"Nombre\":\"ALMACEN DE CONTEO\"", empresa.Llamar("Inventarios", "ObtenerListaCuentasInventario"));
            Assert.Equal("{success:true, message:'\"PROMEDIO\"'}", empresa.Llamar("Inventarios", "ObtenerCuentaInventarioPorId", 1));
            string conceptos = empresa.Llamar("Inventarios", "ObtenerListaConceptosEntradaSalida");
            Assert.StartsWith("{success:true, message:'[", conceptos);
            Assert.Contains("\"Clave\":101,", conceptos);
            Assert.Contains("ALMACEN DE PRODUCCION", empresa.Llamar("Inventarios", "ObtenerCuentasInventario"));
            Assert.Contains("\"Nombre\":\"TALLER\"", empresa.Llamar("Inventarios", "ObtenerOrigenesyDestinosPorClave", 5));
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerOrigenesyDestinosPorClave", 6));
            empresa.Ejecutar("insert into tblOrigenesyDestinos (clave, nombre, tipoOrigenDestino) values (9, 'RUTA NORTE', 2)",
                             "insert into tblOrigenesyDestinos (clave, nombre, tipoOrigenDestino) values (8, 'RUTA SUR', 2)");
            string rutas = empresa.Llamar("Inventarios", "ObtenerListadeOrigenesyDestinos", 1, 1, 2);
            Assert.Equal(new[] { "RUTA SUR", "RUTA NORTE" }, Regex.Matches(rutas, "\"Nombre\":\"([A-Z ]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray());
        }

        /// <summary>The article screen's helpers: a line by id and the first line of a level (a new article's default),
        /// the number that follows a key's prefix (Ctrl+F9), and the answer of a prefix whose keys go on with letters.</summary>
        [Fact]
        public void LineasYSiguienteClaveDelCatalogoDeArticulos()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'ABARROTES', 2, '0 1')",
                             "insert into tblLineas (idNivel, lineaNivel2) select id, 1 from tblNiveles where nombre = 'ABARROTES'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal) values ('TOR-0007', 'TORNILLO 7', 1, 1)",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal) values ('TOR-0012', 'TORNILLO 12', 1, 1)");
            int id = Convert.ToInt32(empresa.Escalar("select id from tblNiveles where nombre = 'ABARROTES'"));
            Assert.Contains("\"Nombre\":\"ABARROTES\"", empresa.Llamar("Inventarios", "ObtenerLineaSL", id, 1));
            Assert.Contains("\"LineaImpresion\":\"0 1\"", empresa.Llamar("Inventarios", "ObtenerPrimerLineaSL", 2, 1));
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerPrimerLineaSL", 9, 1));
            Assert.Equal("13", empresa.Llamar("Inventarios", "ObtenerConsecutivo", "TOR-"));
            Assert.Equal("1", empresa.Llamar("Inventarios", "ObtenerListaArticulosClaveParcial", "CLV", 1, 1));
            Assert.StartsWith("ERROR|", empresa.Llamar("Inventarios", "ObtenerListaArticulosClaveParcial", "T", 1, 1));
        }

        /// <summary>The discounts and commissions screen's new record: a row for each price list.</summary>
        [Fact]
        public void DescuentosNuevosTienenUnRenglonPorListaDePrecios()
        {
            empresa.Ejecutar("insert into tblListaDePrecios (clave, nombre) values (1, 'MENUDEO')",
                             "insert into tblListaDePrecios (clave, nombre) values (2, 'MAYOREO')");
            string renglones = empresa.Llamar("Inventarios", "ObtenerListasPreciosSL");
            Assert.Equal(2, Regex.Matches(renglones, "\"PorcentajeClientes\":\"0\"").Count);
            Assert.Contains("\"Nombre\":\"MAYOREO\"", renglones);
        }

        /// <summary>The grids' search (Inventarios/BuscarArticuloPorEmpresaSucursalSL): the article with its dates, nothing
        /// for an unknown key.</summary>
        [Fact]
        public void LaBusquedaDeLosRenglonesDaElArticuloConSusFechas()
        {
            string a1 = empresa.Llamar("Inventarios", "BuscarArticuloPorEmpresaSucursalSL", "A1", 1, 1, 0, false, false);
            Assert.Contains("\"Nombre\":\"TORNILLO\"", a1);
            Assert.Contains("\"InformacionGenerica\":{", a1);
            Assert.Equal("", empresa.Llamar("Inventarios", "BuscarArticuloPorEmpresaSucursalSL", "A9", 1, 1, 0, false, false));
        }
    
        /// <summary>The line of a movement as the capture screen's obtenerCadenaDetalle writes it (27 fields): the quantity
        /// in purchase and sale units, the unit cost, the amount as charge (concept 1) or credit (concept 2).</summary>
        internal static string Linea(int idArticulo, int idConcepto, decimal cantidad, decimal costo, int idCuenta = 1)
        {
            decimal importe = cantidad * costo;
            return idCuenta + "|" + idArticulo + "|" + idConcepto + "||0|" + cantidad + "|" + cantidad + "|" + costo + "|" + costo + "|" + (idConcepto == 1 ? importe : 0) +
                   "|" + (idConcepto == 1 ? 0 : importe) + "|0||0|0||REF 1_coma_ A_andPerAnd_B|0|||0||0|0|||0";
        }

        string Guardar(string fecha, int numero, string detalle)
        {
            return empresa.Llamar("Inventarios", "SaveMovimientoInventarioSL", 0, 1, 1, 1, numero, fecha, "10:30", "PRUEBA", detalle, true, 0, 1, "1");
        }

        [Fact]
        public void EntradaYSalidaSeGuardanEncuentranYLaSalidaSeCancela()
        {
            Assert.Equal("1", empresa.Llamar("Inventarios", "ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza", 1, 1, 1, "2024-03-05"));
            string entrada = Guardar("2024-03-05", 1, Linea(1, 1, 10, 5) + "," + Linea(2, 1, 4, 2.5m));
            Assert.StartsWith("{success:true", entrada);
            Assert.Equal("2", empresa.Llamar("Inventarios", "ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza", 1, 1, 1, "2024-03-05"));
            string salida = Guardar("2024-03-06", 2, Linea(1, 2, 3, 5));
            Assert.StartsWith("{success:true", salida);
            // A line with no article: the save answers the error and leaves nothing behind.
            Assert.StartsWith("{success:false,message:", Guardar("2024-03-08", 3, Linea(0, 1, 1, 5)));
            Assert.Equal(0, empresa.Escalar("select count(*) from tblMovimientosInventarios where clave = 3 and mes = 3"));
            string encontrada = empresa.Llamar("Inventarios", "ObtenerMovimientoInventarioPorPropiedades", 1, 1, 1, "20240305", 1);
            Assert.Contains("\"Nombre\":\"TUERCA\"", encontrada);
            Assert.Contains("\"Referencia\":\"REF 1, A&B\"", encontrada);
            Assert.Equal(7m, empresa.Escalar("select sum(cantidadCargo - cantidadAbono) from tblArticuloCosteo where idArticuloServicio = 1 and fechaCancelado is null"));

            long idSalida = Convert.ToInt64(empresa.Escalar("select id from tblMovimientosInventarios where clave = 2 and mes = 3"));
            string cancelada = empresa.Llamar("Inventarios", "CancelMovimientoInventarioSL", idSalida, "2024-03-07", "12:00");
            Assert.StartsWith("{success:true", cancelada);
            Assert.Contains("\"FechaCancelado\":\"\\/Date(", cancelada);
            Assert.Equal(10m, empresa.Escalar("select sum(cantidadCargo - cantidadAbono) from tblArticuloCosteo where idArticuloServicio = 1 and fechaCancelado is null"));

            // The movement's print (its screen opens the movements verifier): both movements with their costs.
            string impresion = empresa.Imprimir("Inventarios", "GuardarParametrosVerificadorMovimientosInventarioSL",
                "VERIFICADOR|05/03/2024|06/03/2024|2|mi.TipoPoliza.Clave,mi.Clave,mi.Fecha,mid.Orden|Ninguno|Ninguno|1|false|false| where e.Clave = 1 |DEL 05/03/2024 AL 06/03/2024||false|false|~~~~~|~~~~|~~~");
            Assert.Contains("I00002", impresion);
            Assert.Contains("Resumen de Cuentas:\nCuenta\nNombre\nImporte\n1\nALMACEN GENERAL\nEntradas:\n60.00\nSalidas:\n15.00", impresion);
        }
    
        /// <summary>A lot of 6 A6 that a November entry brought: its movements with the line's concept and account, the lots
        /// verifier of November with its entry, and the recalculation of its balances.</summary>
        [Fact]
        public void MovimientosDeUnLote()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('A6', 'PIJA', 1, 1, 1, 1)");
            int a6 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'A6'"));
            Assert.StartsWith("{success:true", Guardar("2024-11-04", 1, Linea(a6, 1, 6, 5)));
            empresa.Ejecutar("insert into tblLotesdeInventario (idEmpresa, idSucursal, idCuentaInventario, idArticulo, numero, identificador, fechaRegistro, cantidadOriginal, cantidadEnEntradas, saldo) values (1, 1, 1, " + a6 + ", 77, 'L-77', '20241104', 6, 6, 6)",
                             "insert into tblLotesMovimientosDetalle (idLote, idMovimientoInventarioDetalle, fecha, cantidad, existencia, esEntradaSalida, idCuentaInventario, idArticulo, idConcepto) " +
                             "select l.id, d.id, '20241104', 6, 6, 'E', 1, l.idArticulo, 1 from tblLotesdeInventario l, tblMovimientosInventariosDetalle d inner join tblMovimientosInventarios m on m.id = d.idMovimiento where l.numero = 77 and m.mes = 11 and m.clave = 1");
            long lote = Convert.ToInt64(empresa.Escalar("select id from tblLotesdeInventario where numero = 77"));
            string movimientos = empresa.Llamar("Inventarios", "ObtenerDetalledeMovimientosPorLote", lote);
            Assert.StartsWith("[{\"Cantidad\":6.000000,", movimientos);
            Assert.Contains("\"CantidadOriginal\":6.000000", movimientos);
            Assert.Contains("\"Nombre\":\"COMPRAS\"", movimientos);
            Assert.Contains("\"Nombre\":\"ALMACEN GENERAL\"", movimientos);
            string verificador = empresa.Imprimir("Inventarios", "GuardarParametrosVerificadorLotesInventarioSL",
                "VERIFICADOR DE LOTES|01/11/2024|30/11/2024|2|lot.Identificador|Ninguno|Ninguno|1|False|False||DEL 01 NOV 2024 AL 30 NOV 2024||false|false|False|~~~~~|1");
            Assert.Contains("A6\nPIJA\nL-77\n77\n04/11/2024", verificador);
            Assert.Contains("COMPRAS  (1)\n6.000000\n6.000000", verificador);
            Assert.Contains("Total Lote: \n6.00", verificador);

            // Its balances recalculated (015 MantenimientoLotesdeInventarios): the lot's movements are read, and the update
            // of the first stops at the licence check, whose message the screen shows; nothing is changed.
            empresa.Ejecutar("update tblLotesdeInventario set idConcepto = 1, idConceptoUltimoMovto = 1, idEstatus = 1, saldo = 4 where numero = 77");
            Assert.Equal("La empresa no cuenta con una clave de acceso válida para realizar esta operación.",
                empresa.Llamar("Inventarios", "RegenerarSaldoslotes", 1, 1, "1", "A6", "L-77"));
            Assert.Equal(4m, empresa.Escalar("select saldo from tblLotesdeInventario where identificador = 'L-77'"));
        }
    
        /// <summary>Two entries at 2 and 3 and an exit of 5, in account 2: the stock, and the kardex with the running
        /// stock and the average cost (10 units for 24).</summary>
        [Fact]
        public void ExistenciaYKardexMuestranLosMovimientos()
        {
            Assert.StartsWith("{success:true", Guardar("2024-04-01", 1, Linea(2, 1, 6, 2, 2) + "," + Linea(2, 1, 4, 3, 2)));
            Assert.StartsWith("{success:true", Guardar("2024-04-02", 2, Linea(2, 2, 5, 2.4m, 2)));

            Assert.Equal(5m, decimal.Parse(empresa.Llamar("Inventarios", "ObtenerExistenciaArticulo", 1, 1, 2, false, 2L)));
            string kardex = empresa.Llamar("Inventarios", "ObtenerKardexParaEstadodeCuenta", "20240401", "20240430", "1", "1", "2", "A2", "", "", "", "");
            Assert.Equal(new[] { "6.000000", "10.000000", "5.000000" },
                Regex.Matches(kardex, "\"Existencia\":([0-9.]+)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray());
            Assert.Contains("\"CantidadAbono\":5.000000,\"CantidadCargo\":0.000000,", kardex);
            Assert.Contains("\"CostoFinal\":2.400000", kardex);
        }
    
        /// <summary>The kardex print of the history screen (its 32 positional values): two entries and an exit of A3 (an
        /// article of line 1, sub-line 1) in July with their running stock and costs, as the costing records keep them.</summary>
        [Fact]
        public void KardexConCosteosSeImprime()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (7, 'HERRAMIENTA', 1, '7')",
                             "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'MANUAL', 2, '7 1')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 7 from tblNiveles where nombre = 'HERRAMIENTA'",
                             "insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) select h.id, p.id, 7, 1 from tblNiveles h, tblNiveles p where h.nombre = 'MANUAL' and p.nombre = 'HERRAMIENTA'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea, idClase) select 'A3', 'MARTILLO', 1, 1, 1, 1, n.id, c.id from tblNiveles n, tblClasesArticulo c where n.nombre = 'MANUAL' and c.clave = 1");
            int a3 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'A3'"));
            Assert.StartsWith("{success:true", Guardar("2024-07-02", 1, Linea(a3, 1, 6, 10) + "," + Linea(a3, 1, 2, 14)));
            Assert.StartsWith("{success:true", Guardar("2024-07-03", 2, Linea(a3, 2, 5, 11)));

            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondeMovimientosdeInventarioconCosteos", (object)new[] {
                "KARDEX DEL 01 JUL 2024 AL 31 JUL 2024", "01/07/2024", "31/07/2024", "1", "1", "1", "", "", "A3", "", "", "", "false", "false", "false", "false",
                "", "false", "false", "False", "2", "False", "", "1", "1", "1", "", "", "", "1", "False", "" });
            Assert.Contains("KARDEX DEL 01 JUL 2024 AL 31 JUL 2024", impresion);
            Assert.Contains("HERRAMIENTA\n7\nLínea:\nMANUAL\n7 1\nSubLínea:\nA3\nMARTILLO", impresion);
            // Each movement with its unit cost, the average after it and its stock; the exit is not marked cancelled.
            Assert.Contains("11.00\n28.000000000000\n14.00\nCOMPRAS\n1\n02/07/2024", impresion);
            Assert.Contains("11.00\n55.000000000000\n11.00\nCONSUMOS\n101\n03/07/2024", impresion);
            Assert.Contains("\n3.00\n2\n33.000000000000\n", impresion);
            Assert.Contains("8.000000\n88.000000000000\nTotal Entradas\nA3\n5.000000\n55.000000000000\nTotal Salidas", impresion);
            // The kardex screen navigates through the articles with movements in the account in July.
            Assert.Contains("\"Clave\":\"A3\"", empresa.Llamar("Inventarios", "ObtenerArticulosConMovimientosPorCuenta", 1, 1, 1, 7, 2024, false));
            Assert.Equal("[]", empresa.Llamar("Inventarios", "ObtenerArticulosConMovimientosPorCuenta", 1, 1, 3, 7, 2024, true));

            // The stock and costs listing at the end of July (015 VerificadordeCostosyExistenciasPorArticulo's 36 values).
            string existencias = empresa.Imprimir("Inventarios", "GenerarImpresiondeExistenciasoconCostos", (object)new[] {
                "EXISTENCIAS", "31/07/2024", "0", "1", "1", "1", "", "", "A3", "false", "False", "False", "false", "", "false", "false", "AL 31 JUL 2024",
                "false", "false", "False", "2", "", "1", "2", "False", "", "1", "", "~~~~~", "", "False", "False", "False", "False", "False", "False" });
            Assert.Contains("\nTotal Articulo:\n0\n3\n33.000000000000\nA3\n", existencias);
            // The summary by concept of the same screen: the purchases' entries and the consumptions' exit.
            string resumen = empresa.Imprimir("Inventarios", "GenerarImpresionResumendeKardexPorconcepto", (object)new[] {
                "KARDEX RESUMEN POR CONCEPTOS", "20240701", "20240731", "1", "1", "1", "", "", "A3", "", "", "", "false", "false", "false", "false",
                "", "false", "false", "False", "2", "False", "", "", "", "1", "1", "1" });
            Assert.Contains("0.000000\n8.000000\n1\n88.000000000000\nCOMPRAS\n0.000000000000\nE\n", resumen);
            Assert.Contains("5.000000\n0.000000\n101\n0.000000000000\nCONSUMOS\n55.000000000000\nS\n", resumen);
        }

        /// <summary>The kardex print of an article whose line has no sub-lines (a one-level line catalogue), with an entry on
        /// the first day asked for: the line is its own parent, and the entry of the first day is printed.</summary>
        [Fact]
        public void KardexDeUnArticuloDeLineaSinSubLineasSeImprime()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (61, 'JARDINERIA', 1, '61')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 61 from tblNiveles where nombre = 'JARDINERIA'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea, idClase) select 'AJ1', 'PALA', 1, 1, 1, 1, n.id, c.id from tblNiveles n, tblClasesArticulo c where n.nombre = 'JARDINERIA' and c.clave = 1");
            int aj1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'AJ1'"));
            Assert.StartsWith("{success:true", Guardar("2023-09-01", 1, Linea(aj1, 1, 3, 40)));
            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondeMovimientosdeInventarioconCosteos", (object)new[] {
                "KARDEX SEP 2023", "01/09/2023", "30/09/2023", "1", "1", "1", "", "", "AJ1", "", "", "", "false", "false", "false", "false",
                "", "false", "false", "False", "2", "False", "", "1", "1", "1", "", "", "", "1", "False", "" });
            Assert.Contains("JARDINERIA", impresion);
            Assert.Contains("40.00\n120.000000000000\n40.00\nCOMPRAS\n1\n01/09/2023", impresion);
        }

        /// <summary>The cost statistics of 015 ArticulosCostosEstadisticos (its 18 values): two purchases of A8 at 10 and
        /// 14 leave average costs 10 and 12: two costs, their minimum, maximum, average and deviation, the last purchase.</summary>
        [Fact]
        public void EstadisticosDeCostosSeImprimen()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (8, 'ABRASIVOS', 1, '8')",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea) select 'A8', 'LIJA', 1, 1, 1, 1, id from tblNiveles where nombre = 'ABRASIVOS'");
            empresa.Ejecutar("insert into tblLineas (idNivel, lineaNivel1) select id, 8 from tblNiveles where nombre = 'ABRASIVOS'");
            int a8 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'A8'"));
            Assert.StartsWith("{success:true", Guardar("2024-06-03", 1, Linea(a8, 1, 2, 10)));
            Assert.StartsWith("{success:true", Guardar("2024-06-04", 2, Linea(a8, 1, 2, 14)));

            string impresion = empresa.Imprimir("Inventarios", "ObtenerListadeEstadisticosdeCostosPorArticulos", (object)new[] {
                "COSTOS ESTADISTICOS", "20240601", "20240630", "1", "1", "1", "1", "False", "False",
                "from ArticulosCostosEstadisticos  where ( art.clave = 'A8' )", "DEL 01 JUN 2024 AL 30 JUN 2024", "", "", "", "1", "1", "", "A8" });
            Assert.Contains("COSTOS ESTADISTICOS", impresion);
            // Branch, account, article, two costs, 10 to 12, average 11, deviation 1.4142, last purchase 14, last kardex 12.
            Assert.Contains("1\n1\nA8\nLIJA\n2\n10.000000\n12.000000\n11.000000\n1.4142\n14.000000\n12.000000", impresion);
        }

        /// <summary>The origin and subsequent documents' verifier (015 VerificadordeDocumentosFuenteySubSecuente's 11
        /// values): invoice F-90, copied from R-5, whose line of 4 B1 went out of account 1.</summary>
        [Fact]
        public void DocumentosOrigenYSubsecuenteSeImprimen()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('B1', 'CLAVO', 1, 1, 1, 1)",
                             "insert into tblDocumentosVentas (clave, nombre) values (90, 'FACTURA')",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, serieDocumentoCopia, folioDocumentoCopia, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select 90, 'F', 'R', 5, id, 1, 1, '20240902' from tblDocumentosVentas where clave = 90",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal) select v.id, a.id, 'CLAVO', 4, 5, 20 from tblDocumentosVentasEmitidos v, tblArticulos a where v.folio = 90 and a.clave = 'B1'");
            int b1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'B1'"));
            Assert.StartsWith("{success:true", Guardar("2024-09-02", 1, Linea(b1, 1, 5, 3) + "," + Linea(b1, 2, 4, 3)));
            empresa.Ejecutar("update tblMovimientosInventariosDetalle set idComprobanteVentaDetalle = (select d.id from tblDocumentosVentasEmitidosDetalle d where d.descripcion = 'CLAVO') " +
                             "where idArticuloServicio = " + b1 + " and cantidadVenta = 4");

            string impresion = empresa.Imprimir("Inventarios", "ObtenerListaMovimientosOrigenFuenteSubSecuentePorArticulos", (object)new[] {
                "DOCUMENTOS ORIGEN Y SUBSECUENTES", "20240901", "20240930", "1", "1", "1", "1", "False", "False", " where ( art.clave = 'B1' )", "DEL 01 SEP 2024 AL 30 SEP 2024" });
            Assert.Contains("DOCUMENTOS ORIGEN Y SUBSECUENTES", impresion);
            Assert.Contains("1\n1\n02/09/2024 12:00:00\nFACTURA\nR\n5\nF\n90\nB1\nCLAVO\n4.000000", impresion);
        }

        /// <summary>The kardex of series and customs entries (015 VerificadordeSeriesyPedimentos's 11 values): serial SR-1 of an
        /// entry of H1 (the purchases' capture stores it; here by SQL) that an exit took, and customs entry 24-47 of the entry;
        /// the movements verifier lists that customs entry too.</summary>
        [Fact]
        public void KardexDeSeriesYPedimentosSeImprime()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('H1', 'TALADRO', 1, 1, 1, 1)");
            int h1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'H1'"));
            Assert.StartsWith("{success:true", Guardar("2025-02-03", 1, Linea(h1, 1, 2, 900)));
            Assert.StartsWith("{success:true", Guardar("2025-02-04", 2, Linea(h1, 2, 1, 900)));
            empresa.Ejecutar("insert into tblArticuloIdentificado (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, idMovimientoInventarioDetalle, idMovimientoInventarioDetalleSalida, serie, fechaSalida) " +
                             "select 1, 1, 1, e.idArticuloServicio, e.id, s.id, 'SR-1', '20250204' from tblMovimientosInventariosDetalle e, tblMovimientosInventariosDetalle s " +
                             "where e.idArticuloServicio = " + h1 + " and s.idArticuloServicio = " + h1 + " and e.cantidadCompra = 2 and s.cantidadVenta = 1",
                             "insert into tblInformacionAduanera (idEmpresa, idSucursal, idCuentaInventario, idArticulo, idMovimientoInventarioDetalle, numeroPedimento, aduana, fechaPedimento, cantidadEntrada, cantidadSalida, existencia) " +
                             "select 1, 1, 1, idArticuloServicio, id, '24-47', 'VERACRUZ', '20250201', 2, 1, 1 from tblMovimientosInventariosDetalle where idArticuloServicio = " + h1 + " and cantidadCompra = 2");

            string impresion = empresa.Imprimir("Inventarios", "ObtenerListadeKardexSeriesyPedidmentos", (object)new[] {
                "KARDEX DE SERIES Y PEDIMENTOS", "20250201", "20250228", "1", "1", "1", "1", "False", "False", " where ( art.clave = 'H1' )", "DEL 01 FEB 2025 AL 28 FEB 2025" });
            Assert.Contains("KARDEX DE SERIES Y PEDIMENTOS", impresion);
            // The serial number with its entry's and exit's dates; the customs entry: 2 in, 1 out, 1 left.
            Assert.Contains("1\nH1\nTALADRO\nSR-1\n03/02/2025", impresion);
            Assert.Contains("04/02/2025", impresion);
            Assert.Contains("24-47\n2.000000\n1.000000\n1.000000", impresion);
            // Only the serials still in stock (content 2): the one that went out is left out.
            Assert.Equal("{success:false}", empresa.Llamar("Inventarios", "ObtenerListadeKardexSeriesyPedidmentos", (object)new[] {
                "KARDEX DE SERIES Y PEDIMENTOS", "20250201", "20250228", "2", "1", "1", "1", "False", "False", " where ( art.clave = 'H1' )", "" }));
            // The movements verifier's customs entries (content 3, by date and entry): the entry's movement with its pedimento.
            string pedimentos = empresa.Imprimir("Inventarios", "GuardarParametrosVerificadorMovimientosInventarioSL",
                "PEDIMENTOS|01/02/2025|28/02/2025|3|mi.Fecha,ia.NumeroPedimento,aso.Clave|Ninguno|Ninguno|1|false|false| where aso.Clave = 'H1' |DEL 01/02/2025 AL 28/02/2025||false|false|~~~~~|~~~~|~~~");
            Assert.Contains("H1\nTALADRO\nArtículo:\n1\n24-47\n01/02/2025 12:00:00 a. m.\nVERACRUZ\n1\nCOMPRAS\n03/02/2025", pedimentos);
            Assert.Contains("Total Artículo:\nH1\n2.000000", pedimentos);
            empresa.Ejecutar("delete from tblInformacionAduanera where numeroPedimento = '24-47'");
        }

        /// <summary>q46: an exit that takes its quantity from a customs entry (the line's pedimentos field, id¬quantity, as the
        /// exit's pedimento popup fills it) stops at the licence check of the customs records' save (its right answer here):
        /// the entry keeps its stock and no movement line of it is left. Behind the check: InventariosEntidadesTests.</summary>
        [Fact]
        public void SalidaDeUnPedimentoSeDetieneEnLaLicenciaSinTocarElPedimento()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('PD1', 'BOMBA', 1, 1, 1, 1)");
            int p1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'PD1'"));
            Assert.StartsWith("{success:true", Guardar("2025-06-02", 1, Linea(p1, 1, 10, 50)));
            empresa.Ejecutar("insert into tblInformacionAduanera (idEmpresa, idSucursal, idCuentaInventario, idArticulo, numeroPedimento, aduana, fechaPedimento, cantidadEntrada, cantidadSalida, existencia) " +
                             "values (1, 1, 1, " + p1 + ", '25 47 3807 5000001', 'VERACRUZ', '20250601', 10, 0, 10)");
            long pedimento = Convert.ToInt64(empresa.Escalar("select id from tblInformacionAduanera where numeroPedimento = '25 47 3807 5000001'"));
            string[] salida = Linea(p1, 2, 3, 50).Split('|');
            salida[21] = pedimento + "¬3";
            Assert.StartsWith("{success:false,message:'La empresa no cuenta con una clave de acceso", Guardar("2025-06-03", 2, string.Join("|", salida)));
            Assert.Equal(10m, empresa.Escalar("select existencia from tblInformacionAduanera where id = " + pedimento));
            Assert.Equal(0, empresa.Escalar("select count(*) from tblInformacionAduaneraDetalle"));
            empresa.Ejecutar("delete from tblInformacionAduanera where id = " + pedimento);
        }

        /// <summary>The stock's value of branch FOTO at 31/01/2024 for the company's snapshot (015 FotografiaEmpresa): 10 in and
        /// 4 out at a final cost of 5 (costing records by SQL), and a later entry left out.</summary>
        [Fact]
        public void ExistenciasDeLaFotografiaDeLaEmpresa()
        {
            empresa.Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (9, 'FOTO', 1)",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('F1', 'FOCO', 1, 1, 1, 1)",
                             "insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, fecha, cantidadCargo, cantidadAbono, costo, costoFinal) select 1, s.id, 1, a.id, '20240115', 10, 0, 5, 5 from tblSucursales s, tblArticulos a where s.clave = 9 and a.clave = 'F1'",
                             "insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, fecha, cantidadCargo, cantidadAbono, costo, costoFinal) select 1, s.id, 1, a.id, '20240120', 0, 4, 5, 5 from tblSucursales s, tblArticulos a where s.clave = 9 and a.clave = 'F1'",
                             "insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, fecha, cantidadCargo, cantidadAbono, costo, costoFinal) select 1, s.id, 1, a.id, '20240201', 3, 0, 5, 5 from tblSucursales s, tblArticulos a where s.clave = 9 and a.clave = 'F1'");
            string lista = empresa.Llamar("Inventarios", "GenerarImpresiondeExistenciasoconCostosFotografia", (object)new[] { "1", "9", "20240131" });
            Assert.Contains("\"IdSucursalClave\":9,\"IdSucursalNombre\":\"FOTO\"", lista);
            Assert.Contains("\"Importe\":30.", lista);
        }

        /// <summary>The kardex integrity verifier (015 VerificadordeIntegridaddelKardex's 20 values): 5 I1 in and 2 out in April
        /// 2025, the exit's stock then spoilt to 4 (by SQL): only the exit is listed, with the 5 before it.</summary>
        [Fact]
        public void VerificadorDeIntegridadDelKardex()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('I1', 'LLAVE', 1, 1, 1, 1)");
            int i1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'I1'"));
            Assert.StartsWith("{success:true", Guardar("2025-04-03", 1, Linea(i1, 1, 5, 7)));
            Assert.StartsWith("{success:true", Guardar("2025-04-04", 2, Linea(i1, 2, 2, 7)));
            var parametros = new[] { "INTEGRIDAD DEL KARDEX", "01/04/2025", "30/04/2025", "1", "1", "1", "I1", "false", "false", "false", "false", "", "false",
                "false", "2", "1", "1", "1", "1", "False" };
            Assert.Equal("{success:false}", empresa.Llamar("Inventarios", "GenerarImpresiondeVerificadordeIntegridadDeKardex", (object)parametros));
            empresa.Ejecutar("update tblArticuloCosteo set existencia = 4 where idArticuloServicio = " + i1 + " and cantidadAbono = 2");

            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondeVerificadordeIntegridadDeKardex", (object)parametros);
            Assert.Contains("INTEGRIDAD DEL KARDEX", impresion);
            Assert.Contains("1\n1\n1\nI1\nLLAVE\n04/04/2025\n5.000000\n0.000000\n2.000000\n4.000000", impresion);
            Assert.DoesNotContain("03/04/2025", impresion);
        }

        /// <summary>The global control of 015 ControlGlobaldeInventarios (its 19 values): 5 C1 bought and 2 consumed in May,
        /// in the concepts' columns, and the balance they leave; the stock and the sales by branch in columns.</summary>
        [Fact]
        public void ControlGlobalDeInventariosSeImprime()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (9, 'CORTE', 1, '9')",
                             "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'CINCELES', 2, '9 1')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 9 from tblNiveles where nombre = 'CORTE'",
                             "insert into tblLineas (idNivel, idPadreNivel, lineaNivel1, lineaNivel2) select h.id, p.id, 9, 1 from tblNiveles h, tblNiveles p where h.nombre = 'CINCELES' and p.nombre = 'CORTE'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea, idClase) select 'C1', 'CINCEL', 1, 1, 1, 1, n.id, c.id from tblNiveles n, tblClasesArticulo c where n.nombre = 'CINCELES' and c.clave = 1");
            int c1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'C1'"));
            Assert.StartsWith("{success:true", Guardar("2024-05-02", 1, Linea(c1, 1, 5, 3)));
            Assert.StartsWith("{success:true", Guardar("2024-05-03", 2, Linea(c1, 2, 2, 3)));

            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondelControlGlobaldeInventarios", (object)new[] {
                "CONTROL GLOBAL DEL 01 MAY 2024 AL 31 MAY 2024", "20240501", "20240531", "1", "1", "1", "", "", "C1", "", "", "false",
                "false", "false", "false", "DEL 01 MAY 2024 AL 31 MAY 2024", "False", "false", "False" });
            Assert.Contains("CONTROL GLOBAL DEL 01 MAY 2024 AL 31 MAY 2024", impresion);
            // The consumption's 2 and the purchase's 5 in their columns, no balance before, 3 after, worth 9.
            Assert.Contains("2.000000\nC1\nCINCEL\n5.000000\n0\n3.000000\n9.000000000000", impresion);

            // The stock by branch in columns at the end of May (the stock listing's 36 values).
            string columnas = empresa.Llamar("Inventarios", "ObtenerListadodeExistenciasoEnColumna", (object)new[] {
                "EXISTENCIAS", "31/05/2024", "0", "1", "1", "1", "", "", "C1", "false", "False", "False", "false", "", "false", "false", "AL 31 MAY 2024",
                "false", "false", "False", "2", "", "1", "2", "False", "", "1", "", "~~~~~", "", "False", "False", "False", "False", "False", "False" });
            Assert.Contains("\"ArticuloClave\":\"C1\"", columnas);
            Assert.Contains("\"C1_Existencia\":3.000000", columnas);
            Assert.Contains("\"NombreEncabezado\":[\"MATRIZ\"]", columnas);

            // The sales by quantity of May with the branches in columns (015 CantidaddeVentaAcumulado's 21 values): the 2
            // that went out of account 1 in MATRIZ's column, under the sub-line 9 1.
            string ventas = empresa.Imprimir("Inventarios", "GenerarImpresiondeAcumuladodeVentasPorCantidad", (object)new[] {
                "VENTAS POR CANTIDAD", "01/05/2024", "31/05/2024", "", "", "", "", "", "", "", "False", "", "false", "false", "false", "false", "",
                "False", "false", "true", "False" });
            Assert.Contains("VENTAS POR CANTIDAD", ventas);
            Assert.Contains("ALMACEN GENERAL\n1\n9 1\nCINCELES\n2.000000\nC1\nCINCEL", ventas);
        }

        /// <summary>A transfer of 5 A1 from the branch MATRIZ to NORTE, in transit: listed with its article and amount,
        /// and once received, a second reception answers the code's own check.</summary>
        [Fact]
        public void TraspasoEnTransitoSeListaYNoSeRecibeDosVeces()
        {
            empresa.Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (2, 'NORTE', 1)",
                             "insert into tblTiposDocumentos (clave, nombre) values (23, 'TRASPASO DE SALIDA')",
                             "insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) select 9, 'TRASPASO', id from tblTiposDocumentos where clave = 23",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, idEmpresaTraspaso, idSucursalTraspaso, fechaEmision, horaEmision, textoComentario) " +
                             "select 15, 'T', d.id, 1, 1, 1, s.id, '20240902', '20240902 10:00', 'URGENTE' from tblDocumentosVentas d, tblSucursales s where d.clave = 9 and s.clave = 2",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal) select id, 1, 'TORNILLO', 5, 5, 25 from tblDocumentosVentasEmitidos where folio = 15");
            string listado = empresa.Imprimir("Inventarios", "GuardarParametrosListadoTraspasos",
                "{\"NombreReporte\":\"LISTADO DE TRASPASOS\",\"TipoReporte\":1,\"FechaInicio\":\"\\/Date(1725148800000)\\/\",\"FechaFin\":\"\\/Date(1727654400000)\\/\"," +
                "\"Contenido\":2,\"OrdenadoPor\":1,\"StrWhere\":\"\",\"RangoFechas\":\"DEL 01 SEP 2024 AL 30 SEP 2024\"}");
            Assert.Contains("En Tránsito\nSucursal Origen:\n1\nMATRIZ\n02/09/2024\n15\n1\nMATRIZ\n2\nNORTE\nURGENTE\nA1\nTORNILLO\n5\n5.00\n25.00", listado);

            long idTraspaso = Convert.ToInt64(empresa.Escalar("select id from tblDocumentosVentasEmitidos where folio = 15"));
            empresa.Ejecutar("update tblDocumentosVentasEmitidos set seHizoEntradaMercanciaTraspaso = 1 where folio = 15");
            Assert.Equal("El traspaso ya habia sido recibido anteriormente, se quitara de la lista, favor de verificarlo en los movimientos de Inventario",
                empresa.Llamar("Inventarios", "RecibirTraspasosenTransito", 1, 1, idTraspaso, 1, 2, 1, 1));
        }

        /// <summary>The listing to take a count (015 ListadoParaTomadeInventarioFisico's 23 values) of account 1 for A4, an
        /// article of a line with 4 in stock at 2.</summary>
        [Fact]
        public void ListadoParaTomarElInventarioFisico()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (4, 'CLAVOS', 1, '4')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 4 from tblNiveles where nombre = 'CLAVOS'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea, idClase) select 'A4', 'CLAVO', 1, 1, 1, 1, n.id, c.id from tblNiveles n, tblClasesArticulo c where n.nombre = 'CLAVOS' and c.clave = 1");
            int a4 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'A4'"));
            Assert.StartsWith("{success:true", Guardar("2024-10-02", 1, Linea(a4, 1, 4, 2)));
            string listado = empresa.Imprimir("Inventarios", "GenerarImpresiondeListadoParaTomadeInventarioFisico", (object)new[] {
                "LISTADO PARA TOMA DE INVENTARIO", "1", "1", "1", "~~~~", "", "A4", "false", "false", "false", "false", "", "False", "1", "1", "1", "", "", "False", "False", "False", "False", "False" });
            Assert.Contains("Cuenta de Inventario:\nALMACEN GENERAL\n1\nCLAVOS\nLínea:\n4\nSubLínea:\nA4\nCLAVO\nPZA\n", listado);
        }

        /// <summary>A physical count of two articles in account 3 (empty): saved, applied (an entry for each difference) and
        /// printed.</summary>
        [Fact]
        public void ConteoFisicoSeGuardaAplicaEImprime()
        {
            Assert.Equal("1", empresa.Llamar("Inventarios", "ObtenerFolioSiguienteMovimientoInventarioFisico", 1, 1, 3, "2024-05-10"));
            string detalle = "3|1|1|0|5|PZA|8|-8|1|0||||0|0|" + "," + "3|2|1|0|2|PZA|3|-3|1|0||||0|0|";
            string guardado = empresa.Llamar("Inventarios", "SaveMovimientosInventarioFisicoSL", 0, 1, 1, 3, 1, detalle, "2024-05-10", "09:00", "CONTEO", 1, "False", 2, 1);
            Assert.Equal("\"1|1\"", guardado);
            int id = int.Parse(guardado.Trim('"').Split('|')[0]);
            string aplicado = empresa.Llamar("Inventarios", "AplicarAjustesMovimientosInventarioFisicoSL", id, 1, 2);
            Assert.Contains("\"Aplicado\":true", aplicado);
            Assert.Equal(8m, decimal.Parse(empresa.Llamar("Inventarios", "ObtenerExistenciaArticulo", 1, 1, 3, false, 1L)));
            Assert.Equal(3m, decimal.Parse(empresa.Llamar("Inventarios", "ObtenerExistenciaArticulo", 1, 1, 3, false, 2L)));

            string impresion = empresa.Imprimir("Inventarios", "GuardarParametrosVerificadorMovimientosInventarioFisicoSL",
                "VERIFICADOR DE CONTEOS|10/05/2024|10/05/2024|1|mi.Folio,mid.Orden|ninguno|ninguno|1|false|false| where (ci.Clave = 3)| DEL 10 MAY 2024||false|false||false|~~~~|false|~~~~~~~||||2");
            Assert.Contains("A1\nTORNILLO\n0.00\n8.00\n-8.00\n5.00\n-40.00\n40.00\nA2\nTUERCA", impresion);
            Assert.Contains("Registros:\n2\n0.00\n11.00\n-11.00\n-46.00\n46.00", impresion);
            // The screen's "Excel directo" opens ArchivosExcelVerificadorCapturasInventarioFisico/<name>.xls, which the print writes.
            Assert.True(File.Exists(Path.Combine(empresa.Carpeta, "ArchivosExcelVerificadorCapturasInventarioFisico", "Verificador de Capturas de Inventario Fisico " + DateTime.Now.ToString("ddMMyyyy") + ".xls")));

            // Undoing the application takes the adjustments away.
            string fechaAplicado = Convert.ToDateTime(empresa.Escalar("select fechaAplicado from tblMovimientosInventarioFisico where id = " + id)).ToString("yyyyMMdd");
            string anulado = empresa.Llamar("Inventarios", "AnularAplicaciondeInventarioFisico", 1, 1, fechaAplicado, "AIF", 1, false, 3);
            Assert.Equal("Cancelacion de la Aplicación realizada, Correctamente", anulado);
            Assert.Equal(0m, decimal.Parse(empresa.Llamar("Inventarios", "ObtenerExistenciaArticulo", 1, 1, 3, false, 1L)));
            Assert.Equal(false, empresa.Escalar("select aplicado from tblMovimientosInventarioFisico where id = " + id));
        }

        /// <summary>A production order of 4 units of A1 from A2 (3 a unit at 2.5) and A1 (0.5 at 5): the screen's save stops
        /// at the licence check, so the order and its two component lines go in by SQL as that save would write them;
        /// found by company, branch, month and folio, and printed with its components.</summary>
        [Fact]
        public void OrdenDeProduccionSeEncuentraEImprime()
        {
            string json = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("{\"Id\":0,\"Folio\":7,\"Cantidad\":4}"));
            Assert.StartsWith("false|", empresa.Llamar("Config", "GrabarEntidad", json, "ProduccionUnitaria"));
            Assert.Equal(0, empresa.Escalar("select count(*) from tblProduccionUnitaria"));
            empresa.Ejecutar("insert into tblProduccionUnitaria (idEmpresa, idSucursal, fecha, hora, folio, idArticulo, cantidad, costoUnitarioTotal, importeCostoTotal, terminada, idUsuarioElabora, serieOrdendeProduccion, folioOrdendeProduccion) " +
                             "values (1, 1, '20240617', '20240617 08:00', 7, 1, 4, 10, 40, 0, 1, 'OP', 12)",
                             "insert into tblProduccionUnitariaArticulosComponentes (idProduccionPertenece, idCuentaInventario, idArticulo, idArticuloPertenece, cantidad, costoUnitario, importe, idConceptoES) " +
                             "select id, 1, 2, 1, 3, 2.5, 7.5, 2 from tblProduccionUnitaria where folio = 7",
                             "insert into tblProduccionUnitariaArticulosComponentes (idProduccionPertenece, idCuentaInventario, idArticulo, idArticuloPertenece, cantidad, costoUnitario, importe, idConceptoES) " +
                             "select id, 1, 1, 1, 0.5, 5, 2.5, 2 from tblProduccionUnitaria where folio = 7");

            string encontrada = empresa.Llamar("Produccion", "ObtenerProduccionUnitariaPorParametros", 1, 1, "2024-06-01", 7);
            Assert.Contains("\"Folio\":7,", encontrada);
            Assert.Contains("\"Nombre\":\"TUERCA\"", encontrada);
            Assert.Contains("\"CostoUnitario\":2.500000", encontrada);
            Assert.Equal("Producción Unitaria no encontrada", empresa.Llamar("Produccion", "ObtenerProduccionUnitariaPorParametros", 1, 1, "2024-06-01", 8));

            // The screen's print sends the order and the folios typed to print ("7"), which the verifier reads back.
            string impresion = empresa.Imprimir("Produccion", "GenerarImpresiondeVerificadordeProduccionUnitaria", encontrada, "7");
            Assert.Contains("VERIFICADOR DE PRODUCCION UNITARIA", impresion);
            Assert.Contains("17/06/2024 12:00:00 a. m.\n7\n", impresion);
            Assert.Contains("TORNILLO\nA1\nOP\n12\n", impresion);
            Assert.Contains("No\n4.000000\nNo", impresion);
            // The order itself: the article to make and what each component takes for the 4 units.
            string orden = empresa.Imprimir("Produccion", "GenerarImpresiondeOrdendeProduccionUnitaria", encontrada);
            Assert.Contains("Folio:\n7\nFecha:\n17/06/2024\nOrden de Producción:\nOP\n12\nProducto:\nA1\nTORNILLO\nCantidad:\n4.00", orden);
            Assert.Contains("A2\nTUERCA\n3.00\n12.00\n2.50\n30.00\nA1\nTORNILLO\n0.50\n2.00\n5.00\n10.00\nTotal:\n40.00", orden);
            // The verifier of the month's productions (015 VerificadordeProduccionUnitariaLista), all states, by folio; it
            // reads whether the user's profile may see costs.
            if (Convert.ToInt32(empresa.Escalar("select count(*) from tblPerfiles where clave = 9")) == 0)
                empresa.Ejecutar("insert into tblPerfiles (clave, nombre, accesoWeb, noUsarCosto) values (9, 'PRODUCCION', 0, 0)",
                                 "update tblUsuarios set idPerfil = (select id from tblPerfiles where clave = 9) where id = 1");
            string resumen = empresa.Imprimir("Produccion", "GenerarImpresiondeVerificadordeProduccionUnitariaResumen",
                "VERIFICADOR PU|01/06/2024|30/06/2024|||||||||2|2|1|1|False|False|False|True|||||||||0");
            Assert.Contains("17/06/2024\n7\n17/06/2024\nA1\n4.00\n10.00\n40.00", resumen);
            // Its cost calculation loads it by id and stops at the code's own check of the settings (no concept for the
            // automatic exits of materials is configured here).
            int idOrden = Convert.ToInt32(empresa.Escalar("select id from tblProduccionUnitaria where folio = 7"));
            Assert.Equal("Error No se pudo Aplicar la Producción :No se ha registrado Concepto para Salidas automaticas de Materia Prima. ",
                empresa.Llamar("Produccion", "AplicarProduccionUnitaria", idOrden, true));
        }

        /// <summary>A post-production capture of the afternoon shift: its header saved (the screen sends its lines with it,
        /// and the save keeps the header), found by company, branch, shift, date and folio; a second capture sent with the
        /// same folio takes the next one.</summary>
        [Fact]
        public void PostProduccionSeGuardaYEncuentra()
        {
            // The morning shift is the first (the indicators' post-productions are of shift 1).
            empresa.Ejecutar("insert into tblProduccionTurnos (clave, nombre, horaInicia, horaTermina) values (7, 'MATUTINO', '06:00', '14:00')",
                             "insert into tblProduccionTurnos (clave, nombre, horaInicia, horaTermina) values (8, 'VESPERTINO', '14:00', '22:00')");
            int turno = Convert.ToInt32(empresa.Escalar("select id from tblProduccionTurnos where clave = 8"));
            Assert.Equal("1", empresa.Llamar("Produccion", "ObtenerFolioSiguientePostProduccion", 1, 1, turno, "2024-08-01"));
            string guardada = empresa.Llamar("Produccion", "SavePostProduccionSL", 0, 1, 1, "2024-08-01", "", 1, "", turno, "[]", "[]", false, "", "", 0, 0, "", "", false,
                "PRIMERA _comilla_CORRIDA_comilla_", 1, 1, 1);
            Assert.Contains("\"Folio\":1,", guardada);
            string segunda = empresa.Llamar("Produccion", "SavePostProduccionSL", 0, 1, 1, "2024-08-01", "", 1, "", turno, "[]", "[]", false, "", "", 0, 0, "", "", false, "", 1, 1, 1);
            Assert.Contains("\"Folio\":2,", segunda);

            string encontrada = empresa.Llamar("Produccion", "ObtenerPostProduccionPorPropiedades", 1, 1, turno, "2024-08-01", 1, false);
            Assert.Contains("\"Observaciones\":\"PRIMERA _comilla_CORRIDA_comilla_\"", encontrada);
            Assert.Contains("\"Nombre\":\"VESPERTINO\"", encontrada);
            Assert.Equal("Producción no encontrada", empresa.Llamar("Produccion", "ObtenerPostProduccionPorPropiedades", 1, 1, turno, "2024-08-01", 9, false));
        }

        /// <summary>The post-production control (015 PopupControlGridPostProduccion): 5 PP1 made of classified raw material
        /// MP-A and 2 PP2 consumed on 6 March, 3 PP1 made on 7 March. By day: the rows by date, the made (kind 1) before the
        /// consumed (2), with the shift's name; by month: one group per kind and line; a day with none is empty.</summary>
        [Fact]
        public void ControlDePostProduccionPorDiaYMes()
        {
            // The query joins the article's line on tblNiveles; the mapping on tblLineas: one id for both.
            empresa.Ejecutar("SET IDENTITY_INSERT tblNiveles ON; insert into tblNiveles (id, clave, nombre, numeroNivel, lineaImpresion) values (900, 6, 'PRODUCCION', 1, '6'); SET IDENTITY_INSERT tblNiveles OFF",
                             "SET IDENTITY_INSERT tblLineas ON; insert into tblLineas (id, idNivel, lineaNivel1) values (900, 900, 6); SET IDENTITY_INSERT tblLineas OFF",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea) values ('PP1', 'BLOQUE', 1, 1, 1, 1, 900)",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea) values ('PP2', 'ARENA', 1, 1, 1, 1, 900)",
                             "insert into tblProduccionTurnos (clave, nombre) values (9, 'NOCTURNO')",
                             "insert into tblProduccionMateriasPrimasClasificadas (clave, nombre) values (4, 'MP-A')",
                             "insert into tblPostProduccion (idEmpresa, idSucursal, fecha, folio, turno) select 1, 1, '20230306', 1, id from tblProduccionTurnos where clave = 9",
                             "insert into tblPostProduccion (idEmpresa, idSucursal, fecha, folio, turno) select 1, 1, '20230307', 1, id from tblProduccionTurnos where clave = 9",
                             "insert into tblPostProduccionDetalle (idPostProduccion, idArticulo, idCuentaInventario, idMateriaPrimaClasificada, cantidad) select p.id, a.id, 1, m.id, case when p.fecha = '20230306' then 5 else 3 end from tblPostProduccion p, tblArticulos a, tblProduccionMateriasPrimasClasificadas m where p.fecha >= '20230306' and p.fecha <= '20230307' and a.clave = 'PP1'",
                             "insert into tblPostProduccionComponentesDetalle (idPostProduccion, idArticulo, idCuentaInventario, cantidad) select p.id, a.id, 1, 2 from tblPostProduccion p, tblArticulos a where p.fecha = '20230306' and a.clave = 'PP2'");
            string diario = empresa.Llamar("Produccion", "ObtenerControlPostProduccionPorPropiedades", 1, 1, "2023-03-06", "2023-03-07", 0, 0, 1);
            Assert.Equal(new[] { "5", "2", "3" }, Regex.Matches(diario, "\"Cantidad\":(\\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Equal(new[] { "1", "2", "1" }, Regex.Matches(diario, "\"TipoPToMP\":(\\d)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("\"Nombre\":\"MP-A\"", diario);
            Assert.Contains("\"Clave\":\"PP1\"", diario);
            Assert.Contains("\"Nombre\":\"NOCTURNO\"", diario);
            string mensual = empresa.Llamar("Produccion", "ObtenerControlPostProduccionPorPropiedades", 1, 1, "2023-03-01", "2023-03-31", 0, 0, 2);
            Assert.Equal(2, Regex.Matches(mensual, "\"ListaDias\"").Count);
            Assert.Equal("", empresa.Llamar("Produccion", "ObtenerControlPostProduccionPorPropiedades", 1, 1, "2023-03-08", "2023-03-08", 0, 0, 1));
        }

        /// <summary>The budget free for a purchase line (015 EmitirComprobantesCompras): article PR1 of type account 5100 and
        /// purchase account 01 ("5100 01"); for a document of 15 March 2025 the charges of January to March (200 + 300, not
        /// April's 50) and the budget to March (1000 + 1600, not May's 2200); with the line's account in front ("6000 5100 01")
        /// nothing is there.</summary>
        [Fact]
        public void PresupuestoDisponibleDeUnArticuloDeCompra()
        {
            empresa.Ejecutar("insert into tblTiposArticulo (clave, nombre, cuentaContable) values (3, 'GASTOS', '5100')",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idTipo, cuentaContablePolizaCompras) select 'PR1', 'PAPEL', 1, 1, 1, 1, id, '01' from tblTiposArticulo where clave = 3",
                             "insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (51, 'PAPELERIA', 2, '5100 01')",
                             "insert into tblCuentasContables (idEmpresa, idNivel) select 1, id from tblNiveles where lineaImpresion = '5100 01'",
                             "insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado) values (901, 1, 1, '20250110', 1)",
                             "insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado) values (902, 1, 1, '20250220', 1)",
                             "insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, fecha, estado) values (903, 1, 1, '20250405', 1)",
                             "insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo) select p.id, c.id, case p.clave when 901 then 200 when 902 then 300 else 50 end from tblCapturasPoliza p, tblCuentasContables c inner join tblNiveles n on n.id = c.idNivel where p.clave in (901, 902, 903) and n.lineaImpresion = '5100 01'",
                             "insert into tblPresupuestosContabilidad (idEmpresa, idSucursal, anio, idCuentaContable) select 1, 1, 2025, idNivel from tblCuentasContables c inner join tblNiveles n on n.id = c.idNivel where n.lineaImpresion = '5100 01'",
                             "insert into tblPresupuestosContabilidadDetalle (idPresupuestoContabilidad, mes, importe) select p.id, m.mes, m.mes * 300 + 700 from tblPresupuestosContabilidad p, (select 1 mes union all select 3 union all select 5) m where p.anio = 2025");
            Assert.Equal("500.00|2600.00", empresa.Llamar("Inventarios", "BuscarPresupuestoDisponibleArticuloPorEmpresaSucursalSL", "PR1", 1, 1, "2025-03-15", "", false, false, ""));
            Assert.Equal("0|0", empresa.Llamar("Inventarios", "BuscarPresupuestoDisponibleArticuloPorEmpresaSucursalSL", "PR1", 1, 1, "2025-03-15", "6000", true, false, ""));
        }

        /// <summary>The post-production verifier with its quality ratings (015 VerificadordePostProduccionCalidad): the line of
        /// A1 made on 10 April 2023 with its humidity rating of 12.5 printed under its folio and shift.</summary>
        [Fact]
        public void VerificadorDePostProduccionConCalidad()
        {
            empresa.Ejecutar("insert into tblProduccionTurnos (clave, nombre) values (12, 'MIXTO')",
                             "insert into tblProduccionMateriasPrimasClasificadas (clave, nombre) values (8, 'MP-V')",
                             "insert into tblCalificadordeProductoTerminado (clave, nombre) values (3, 'HUMEDAD')",
                             "insert into tblPostProduccion (idEmpresa, idSucursal, fecha, folio, turno, observaciones) select 1, 1, '20230410', 55, id, 'CORRIDA V' from tblProduccionTurnos where clave = 12",
                             "insert into tblPostProduccionDetalle (idPostProduccion, idArticulo, idCuentaInventario, idMateriaPrimaClasificada, turno, trazabilidadDetalle, cantidad) select p.id, a.id, 1, m.id, p.turno, 'LV-55', 7 from tblPostProduccion p, tblArticulos a, tblProduccionMateriasPrimasClasificadas m where p.folio = 55 and a.clave = 'A1' and m.clave = 8",
                             "insert into tblCalificaPostProduccionDetalle (idPostProduccionDetalle, idCalificadordeProductoTerminado, valor, fechaCalidad, referencia) select d.id, c.id, 12.5, '20230411', 'LAB' from tblPostProduccionDetalle d, tblCalificadordeProductoTerminado c where d.trazabilidadDetalle = 'LV-55' and c.clave = 3");
            string impreso = empresa.Imprimir("Produccion", "GenerarImpresiondeVerificadordeProduccion",
                "VERIFICADOR DE PRODUCCION CON PARAMETROS DE CALIDAD|01/04/2023|30/04/2023|||||||||||||2|1|1|1|1|False|False|False|False|False|True");
            Assert.Contains("MIXTO\nMP-V\nLV-55\n", impreso);
            Assert.Contains("\n3\nHUMEDAD\n11/04/2023 12:00:00 a. m.\n12.500000\nLAB", impreso);
        }

        /// <summary>An indicator calculated from the post-production of A1 and A2 ("[A1]+[A2]"): 4 A1 made in May, 6 A1
        /// made and 2 A2 consumed in June give June 8 and the year to June 12.</summary>
        [Fact]
        public void IndicadorSeAcumulaDeLaPostProduccion()
        {
            empresa.Ejecutar("insert into tblIndicadoresdeOperacion (clave, nombre, tipoCaptura, calculo) values (1, 'PRODUCCION', 1, '[A1]+[A2]')",
                             "insert into tblPostProduccion (idEmpresa, idSucursal, fecha, folio, turno) values (1, 1, '20240510', 1, 1)",
                             "insert into tblPostProduccion (idEmpresa, idSucursal, fecha, folio, turno) values (1, 1, '20240614', 2, 1)",
                             "insert into tblPostProduccionDetalle (idPostProduccion, idArticulo, cantidad) values (1, 1, 4)",
                             "insert into tblPostProduccionDetalle (idPostProduccion, idArticulo, cantidad) values (2, 1, 6)",
                             "insert into tblPostProduccionComponentesDetalle (idPostProduccion, idArticulo, cantidad) values (2, 2, 2)");
            string indicadores = empresa.Llamar("Produccion", "ObtenerListaIndicadores", 1, 1, 2024, 6);
            Assert.Contains("\"AcumualdoMesActual\":8", indicadores);
            Assert.Contains("\"AcumualdoPeriodo\":12", indicadores);
        }

        /// <summary>An express audit of the day (015 AuditoriaExpressInventarioFisico; its first save is behind the licence
        /// check, so its rows go in by SQL) read with its lines and counts; its save answers the check's refusal as the
        /// screen reads an error; its verifier prints the lines; the cash closing's check (ExisteAuditoriasCertificacion) is
        /// true once its five lines are there; a day with no audit is empty, or made of the articles sold lately.</summary>
        [Fact]
        public void AuditoriaExpressDelDia()
        {
            empresa.Ejecutar("insert into tblAuditoriasExpressInventarioFisico (idEmpresa, idSucursal, idCuentaInventario, fecha, hora, anio, mes, observaciones) values (1, 1, 1, '20241105 09:00', '20241105 09:00', 2024, 11, 'MOSTRADOR')");
            long id = Convert.ToInt64(empresa.Escalar("select id from tblAuditoriasExpressInventarioFisico where observaciones = 'MOSTRADOR'"));
            for (int orden = 0; orden < 4; orden++)
                empresa.Ejecutar("insert into tblAuditoriasExpressInventarioFisicoDetalle (idAuditoriaExpressMIF, idCuentaInventario, idArticuloServicio, idPersona, orden, existenciaSistema, nombreUnidad, conteoFisico, diferencia, fecha, hora) " +
                                 "values (" + id + ", 1, " + (orden % 2 + 1) + ", 1, " + orden + ", 10, 'PIEZA', " + (8 + orden) + ", " + (orden - 2) + ", '20241105 09:00', '20241105 09:30')");
            string auditoria = empresa.Llamar("Inventarios", "ObtenerCapturaDiariaAuditoriaExpress", 1, 1, 1, "20241105");
            Assert.Contains("\"Id\":" + id + ",", auditoria);
            Assert.Contains("\"Observaciones\":\"MOSTRADOR\"", auditoria);
            Assert.Equal(4, Regex.Matches(auditoria, "\"ExistenciaSistema\":10").Count);
            Assert.Contains("\"Nombre\":\"TUERCA\"", auditoria);
            Assert.Contains("\"ConteoFisico\":11", auditoria);
            Assert.Equal("false", empresa.Llamar("Inventarios", "ExisteAuditoriasCertificacion", 1, 1, 0, "20241105"));
            string verificador = empresa.Imprimir("Inventarios", "GenerarImpresiondeVerificadordeAuditoriasExpress",
                "VERIFICADOR DE AUDITORIAS EXPRESS|20241101|20241130|1||||||||DEL 01 NOV 2024 AL 30 NOV 2024||false");
            Assert.Contains("A2\nTUERCA\nPIEZA\n10.000000\n9.000000\n-1.000000\nSUPERVISOR", verificador);

            string guardado = empresa.Llamar("Inventarios", "SaveAuditoriasExpressInventarioFisicoSL", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(auditoria)));
            Assert.Contains("Error: La empresa no cuenta con una clave de acceso", guardado);
            empresa.Ejecutar("insert into tblAuditoriasExpressInventarioFisicoDetalle (idAuditoriaExpressMIF, idCuentaInventario, idArticuloServicio, idPersona, orden, existenciaSistema, nombreUnidad, conteoFisico, diferencia, fecha, hora) " +
                             "values (" + id + ", 1, 1, 1, 4, 10, 'PIEZA', 10, 0, '20241105 09:00', '20241105 09:40')");
            Assert.Equal("true", empresa.Llamar("Inventarios", "ExisteAuditoriasCertificacion", 1, 1, 0, "20241105"));
            Assert.Equal("false", empresa.Llamar("Inventarios", "ExisteAuditoriasCertificacion", 1, 1, 0, "20241106"));
            // A day with no audit and no sales in the six months before today: an empty audit (Id 0), nothing saved.
            Assert.StartsWith("{\"Anio\":0,\"AuditoriasExpressInventarioFisicoDetalle\":null", empresa.Llamar("Inventarios", "ObtenerCapturaDiariaAuditoriaExpress", 1, 1, 1, "20241106"));
            // With a sale of A1 today the day's audit is made of the articles sold lately, and its save stops at the licence check.
            empresa.Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (30, 'FACTURA')",
                             "insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) select 30, 'FACTURA', id from tblTiposDocumentos where clave = 30",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select 301, 'FA', id, 1, 1, getdate() from tblDocumentosVentas where clave = 30",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal) select id, 1, 'TORNILLO', 2, 5, 10 from tblDocumentosVentasEmitidos where folio = 301");
            Assert.Contains("clave de acceso", empresa.Llamar("Inventarios", "ObtenerCapturaDiariaAuditoriaExpress", 1, 1, 1, "20241107"));
        }

        /// <summary>The quantities and series of A1 that user 1's capture holds in process (015 PopupListaArticulosenProceso,
        /// ServiciosSerieArticuloProceso; their saves are behind the licence check, so the rows go in by SQL): listed, the
        /// quantity of a capture line, a line's quantity and a series released, then all the user's series; the serial numbers
        /// and customs entries registered of A1, all and those not gone out or used up; a serial renamed and one added; the
        /// customs entries edited and deleted.</summary>
        [Fact]
        public void ArticulosEnProceso()
        {
            empresa.Ejecutar("insert into tblCantidadArticulosServicioProceso (idEmpresa, idSucursal, idCuentaInventario, idArticulo, cantidad, orden, idUsuario) values (1, 1, 1, 1, 3, 1, 1)",
                             "insert into tblCantidadArticulosServicioProceso (idEmpresa, idSucursal, idCuentaInventario, idArticulo, cantidad, orden, idUsuario) values (1, 1, 1, 1, 2.5, 2, 1)",
                             "insert into tblSerieArticulosServicioProceso (idEmpresa, idSucursal, idCuentaInventario, idArticulo, serie, orden, idUsuario) values (1, 1, 1, 1, 'S-001', 1, 1)",
                             "insert into tblSerieArticulosServicioProceso (idEmpresa, idSucursal, idCuentaInventario, idArticulo, serie, orden, idUsuario) values (1, 1, 1, 1, 'S-002', 1, 1)");
            string cantidades = empresa.Llamar("Inventarios", "ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario", 1, 1, 1L, 1);
            Assert.Equal(2, Regex.Matches(cantidades, "\"Clave\":\"A1\"").Count);
            Assert.Contains("\"Cantidad\":2.5", cantidades);
            Assert.Equal("3.000000", empresa.Llamar("Inventarios", "ObtenerCantidadApartada", 1, 1, 0, 1, 1, 1));
            Assert.Contains("clave de acceso", empresa.Llamar("Inventarios", "GuardarArticuloCantidadProceso", 1, 1, 0, 1, 2, 3, 4m));
            empresa.Llamar("Inventarios", "ElimininarCantidadArticuloEnProcesoPorArticuloUsuario", 1, 1, 1L, 1, 1, 1);
            Assert.Equal(2.5m, empresa.Escalar("select sum(cantidad) from tblCantidadArticulosServicioProceso"));

            string series = empresa.Llamar("Inventarios", "ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario", 1, 1, 1L, 1);
            Assert.Contains("\"Serie\":\"S-001\"", series);
            Assert.Contains("\"Serie\":\"S-002\"", series);
            empresa.Llamar("Inventarios", "EliminarSerieArticuloEnProceso", 1, 1, 0, 1, 1L, 1, "S-001", 1);
            Assert.Equal("S-002", empresa.Escalar("select serie from tblSerieArticulosServicioProceso"));
            empresa.Llamar("Inventarios", "EliminarSerieArticuloProcesoPorUsuario", 1);
            Assert.Equal(0, empresa.Escalar("select count(*) from tblSerieArticulosServicioProceso"));

            // The serial numbers registered of A1 (015 PopupMantenimientosdeSeriesIdentificadorasdeArticulos): one gone out.
            empresa.Ejecutar("insert into tblArticuloIdentificado (idEmpresa, idSucursal, idCuentaInventario, idArticulo, serie, fechaEntrada) values (1, 1, 1, 1, 'S-001', '20240601')",
                             "insert into tblArticuloIdentificado (idEmpresa, idSucursal, idCuentaInventario, idArticulo, serie, fechaEntrada, fechaSalida) values (1, 1, 1, 1, 'S-002', '20240601', '20240603')");
            string registradas = empresa.Llamar("Inventarios", "ObtenerSeriesDisponibles", 1, 1, 1, "A1", 1);
            Assert.Contains("\"Serie\":\"S-002\"", registradas);
            string disponibles = empresa.Llamar("Inventarios", "ObtenerSeriesDisponibles", 1, 1, 1, "A1", 2);
            Assert.Contains("\"Serie\":\"S-001\"", disponibles);
            Assert.DoesNotContain("S-002", disponibles);
            string nueva = "{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"CuentaInventario\":{\"Id\":1},\"ArticuloServicio\":{\"Clave\":\"A1\"},\"Serie\":\"S-003\",\"FechaEntrada\":\"\\/Date(1717200000000)\\/\"}";
            Assert.Equal("{success:true}", empresa.Llamar("Inventarios", "GuardarActualizarListadeSeries", disponibles.Replace("S-001", "S-001A").TrimEnd(']') + "," + nueva + "]"));
            Assert.Equal("S-001A,S-002,S-003", string.Join(",", Regex.Matches(empresa.Llamar("Inventarios", "ObtenerSeriesDisponibles", 1, 1, 1, "A1", 1), "\"Serie\":\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(v => v)));

            // Its customs entries (015 PopupMantenimientoABCPedimentos): one used up.
            empresa.Ejecutar("insert into tblInformacionAduanera (idEmpresa, idSucursal, idCuentaInventario, idArticulo, fechaPedimento, numeroPedimento, aduana, cantidadEntrada, cantidadSalida, existencia) values (1, 1, 1, 1, '20240510', '24 47 3807 4000123', 'NUEVO LAREDO', 10, 4, 6)",
                             "insert into tblInformacionAduanera (idEmpresa, idSucursal, idCuentaInventario, idArticulo, fechaPedimento, numeroPedimento, aduana, cantidadEntrada, cantidadSalida, existencia) values (1, 1, 1, 1, '20240401', '24 47 3807 4000077', 'NUEVO LAREDO', 5, 5, 0)");
            string pedimentos = empresa.Llamar("Inventarios", "ObtenerPedimentosDisponibles", 1, 1, 1, "A1", 1);
            Assert.InRange(pedimentos.IndexOf("4000077"), 0, pedimentos.IndexOf("4000123"));
            string conExistencia = empresa.Llamar("Inventarios", "ObtenerPedimentosDisponibles", 1, 1, 1, "A1", 2);
            Assert.Contains("\"Existencia\":6", conExistencia);
            Assert.DoesNotContain("4000077", conExistencia);
            // The popup's edits sent back: the entry with stock gets its customs agency, the used-up one is deleted.
            string editado = conExistencia.Replace("\"AgenciaAduanal\":\"\"", "\"AgenciaAduanal\":\"AGENCIA DEL NORTE\"");
            Assert.Equal("{success:true}", empresa.Llamar("Inventarios", "GuardarActualizarListadePedimentos", editado));
            Assert.Equal("AGENCIA DEL NORTE", empresa.Escalar("select agenciaAduanal from tblInformacionAduanera where numeroPedimento like '%4000123'"));
            string agotado = pedimentos.Substring(0, pedimentos.IndexOf("},{", StringComparison.Ordinal) + 1) + "]";
            Assert.Equal("{success:true}", empresa.Llamar("Inventarios", "EliminarListadePedimentos", agotado));
            Assert.Equal(1, empresa.Escalar("select count(*) from tblInformacionAduanera"));
        }

        /// <summary>The cost of sales (015 PopupCostosdeVentas): 3 of E1 bought at 4 went out on invoice F-70 sold for 30;
        /// the print (its 20 values, the article by id) and the screen's list (its 36, by key, written to Excel) give the
        /// sale, its cost 12 and the profit 18.</summary>
        [Fact]
        public void CostoDeVentasSeImprimeYLista()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (6, 'PLOMERIA', 1, '6')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 6 from tblNiveles where nombre = 'PLOMERIA'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea) select 'E1', 'CODO', 1, 1, 1, 1, id from tblNiveles where nombre = 'PLOMERIA'",
                             "insert into tblDocumentosVentas (clave, nombre) values (70, 'FACTURA')",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select 70, 'F', id, 1, 1, '20241003' from tblDocumentosVentas where clave = 70",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal, subTotalAntesIva) select v.id, a.id, 'CODO', 3, 10, 30, 30 from tblDocumentosVentasEmitidos v, tblArticulos a where v.folio = 70 and a.clave = 'E1'");
            int e1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'E1'"));
            Assert.StartsWith("{success:true", Guardar("2024-10-02", 1, Linea(e1, 1, 10, 4)));
            Assert.StartsWith("{success:true", Guardar("2024-10-03", 2, Linea(e1, 2, 3, 4)));
            empresa.Ejecutar("update tblMovimientosInventariosDetalle set idComprobanteVentaDetalle = (select d.id from tblDocumentosVentasEmitidosDetalle d where d.descripcion = 'CODO') " +
                             "where idArticuloServicio = " + e1 + " and cantidadVenta = 3");

            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondeCostosdeVenta", (object)new[] {
                "COSTO DE VENTAS OCT 2024", "01/10/2024", "31/10/2024", "1", "0", "1", "", "", e1.ToString(), "", "", "", "false", "false", "false", "false", "", "true", "false", "false" });
            Assert.Contains("COSTO DE VENTAS OCT 2024", impresion);
            Assert.Contains("E1\nCODO", impresion);
            // Price, quantity, cost, article, sale, profit and its percentage.
            Assert.Contains("4.000000\n3.000000\n12.00\nE1\nCODO\n30.000000\n18.00\n60.00", impresion);

            var pantalla = new[] { "COSTO DE VENTA POR PANTALLA OCT 2024", "01/10/2024", "31/10/2024", "1", "1", "1", "", "", "E1", "101", "False", "",
                "False", "False", "False", "False", "", "false", "false", "true", "", "Negro", "1", "1", "1", "True", "", "False", "False", "", "", "", "", "", "", "true" };
            string lista = empresa.Llamar("Inventarios", "GenerarArchivodeAcumuladodeVentasCosteadas", (object)pantalla);
            Assert.Contains("\"ArticuloClave\":\"E1\",\"ArticuloNombre\":\"CODO\",\"Cantidad\":3.000000,", lista);
            Assert.Contains("\"CostoVenta\":12.00,", lista);
            Assert.Contains("\"ImporteVenta\":30.000000,", lista);
            Assert.Contains("\"UtilidadBruta\":18.00,", lista);
            Assert.True(File.Exists(Path.Combine(empresa.Carpeta, "ArchivosExcelCostosdeVentasHorizontal", "Costo de Ventas Horizontal Al " + DateTime.Now.ToString("ddMMyyyy") + ".xls")));
            // Another article: nothing sold.
            Assert.Equal("False", empresa.Llamar("Inventarios", "GenerarArchivodeAcumuladodeVentasCosteadas", (object)new[] {
                "COSTO DE VENTA POR PANTALLA OCT 2024", "01/10/2024", "31/10/2024", "1", "1", "1", "", "", "A2", "101", "False", "", "False", "False",
                "False", "False", "", "false", "false", "true", "", "Negro", "1", "1", "1", "True", "", "False", "False", "", "", "", "", "", "", "true" }));

            // The póliza's layout over the list the screen loaded: the 12 charged to the sales concept's account and
            // credited to the inventory account's.
            empresa.Ejecutar("update tblConceptoEntradaSalida set cuentaContable = '5010001' where clave = 101",
                             "update tblCuentasInventario set cuentaContable = '1150001' where clave = 1");
            Assert.Equal("{success:true,message:\"Poliza/20241031 COSTO DE VENTAS.txt\"}", empresa.LlamarYDespues("Inventarios",
                "GenerarArchivodeAcumuladodeVentasCosteadas", new object[] { pantalla }, "Contabilidad", "GenerarPolizaCostoVentasLayout", new object[] { "20241031" }));
            Assert.Equal("COSTO DE VENTAS AL 31/10/2024\n" +
                         "1\t1\t5010001\t10\tD\t1\t31/10/2024\tCOSTO DE VENTAS AL 31/10/2024\tCONSUMOS\tD\t12.00\t1\t\t\n" +
                         "1\t1\t1150001\t10\tD\t1\t31/10/2024\tCOSTO DE VENTAS AL 31/10/2024\tALMACEN GENERAL\tH\t12.00\t2\t\t\n",
                         File.ReadAllText(Path.Combine(empresa.Carpeta, "Poliza", "20241031 COSTO DE VENTAS.txt")).Replace("\r", ""));
        }

        /// <summary>The analysis of the costs of 015 CostodeVentasAcumulado at 31/01/2025: 2000 K1 sold for 20000 on the 10th
        /// and 12000 for 150000 on the 31st, bought at 1: the month's sales, kilos and profit, and the day's.</summary>
        [Fact]
        public void AnalisisDeCostosDelMesYDelDia()
        {
            empresa.Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (5, 'ELECTRICO', 1, '5')",
                             "insert into tblLineas (idNivel, lineaNivel1) select id, 5 from tblNiveles where nombre = 'ELECTRICO'",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idLinea) select 'K1', 'CABLE', 1, 1, 1, 1, id from tblNiveles where nombre = 'ELECTRICO'",
                             "insert into tblDocumentosVentas (clave, nombre) values (71, 'FACTURA')",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select 71, 'K', id, 1, 1, '20250110' from tblDocumentosVentas where clave = 71",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select 72, 'K', id, 1, 1, '20250131' from tblDocumentosVentas where clave = 71",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal, subTotalAntesIva) select v.id, a.id, 'CABLE 1', 2000, 10, 20000, 20000 from tblDocumentosVentasEmitidos v, tblArticulos a where v.folio = 71 and v.serie = 'K' and a.clave = 'K1'",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal, subTotalAntesIva) select v.id, a.id, 'CABLE 2', 12000, 12.5, 150000, 150000 from tblDocumentosVentasEmitidos v, tblArticulos a where v.folio = 72 and v.serie = 'K' and a.clave = 'K1'");
            int k1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'K1'"));
            Assert.StartsWith("{success:true", Guardar("2025-01-02", 1, Linea(k1, 1, 14000, 1)));
            Assert.StartsWith("{success:true", Guardar("2025-01-10", 2, Linea(k1, 2, 2000, 1)));
            Assert.StartsWith("{success:true", Guardar("2025-01-31", 3, Linea(k1, 2, 12000, 1)));
            empresa.Ejecutar("update tblMovimientosInventariosDetalle set idComprobanteVentaDetalle = (select d.id from tblDocumentosVentasEmitidosDetalle d where d.descripcion = 'CABLE ' || CASE WHEN cantidadVenta = 2000 THEN '1' ELSE '2' END) " +
                             "where idArticuloServicio = " + k1 + " and cantidadVenta > 0");

            string analisis = empresa.Imprimir("Inventarios", "ObtenerAnslisisCostos", "20250131", "31/01/2025");
            // The day's sales, then the month's sales, kilos and profit by branch, and the day's kilos and profit.
            Assert.Contains("150,000.00\nD=\nMATRIZ\n170000.000000\n14000.000000\n156000.00\n", analisis);
            Assert.Contains("\n12000.000000\n138000.00\n", analisis);
        }

        /// <summary>The maximums, minimums and reorder points by the sales (015 GeneracionAutomaticayCapturaManualdeMaxMinPO's
        /// 19 values) and the suggested purchases by the months before (015 VerificadorGeneradorComprasSugeridaPorPeiodoAnterior's
        /// 25): 20 G1 bought in October, 6 sold in November.</summary>
        [Fact]
        public void MaximosMinimosYComprasSugeridas()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('G1', 'GUANTE', 1, 1, 1, 1)");
            int g1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'G1'"));
            Assert.StartsWith("{success:true", Guardar("2024-10-02", 1, Linea(g1, 1, 8, 5)));
            Assert.StartsWith("{success:true", Guardar("2024-11-05", 2, Linea(g1, 2, 6, 5)));

            // November's 6 sold: maximum 6 + 30 %, minimum 15 % and reorder point 40 % of them (the screen's percentages left empty).
            string maximos = empresa.Imprimir("Inventarios", "GenerarImpresiondeMaximosMinimosPuntosdeReordenEnbasealaVenta", (object)new[] {
                "GENERACION DE MINIMOS, MAXIMOS Y PUNTOS DE REORDEN", "20241210", "1", "1", "", "~~~~~", "", "G1", "2", "AL 10 DIC 2024", "", "", "",
                "1", "101", "False", "", "", "" });
            Assert.Contains("GENERACION DE MINIMOS, MAXIMOS Y PUNTOS DE REORDEN", maximos);
            Assert.Contains("1\nG1\nGUANTE\n6.000000\n6.000000\n0.900000\n7.800000\n2.400000", maximos);

            // The suggested purchase "A Totales": a month's average sale of 6 less the 2 in stock.
            var compras = new[] { "COMPRAS SUGERIDAS", "20241210", "1", "1", "False", "False", "1", "1", "", "", "~~~~~", "", "G1", "", "2", "AL 10 DIC 2024",
                "", "False", "101", "1", "DEL 01 NOV 2024 AL 30 NOV 2024 (1 Meses)", "", "False", "", "" };
            string pantalla = empresa.Llamar("Inventarios", "GenerarImpresiondeComprasSugeridasPeriodoAnteriorPantalla", (object)compras);
            Assert.Contains("\"ArticuloClave\":\"G1\"", pantalla);
            Assert.Contains("\"CantidadAComprarNeta\":4.000000,", pantalla);
            Assert.Contains("\"Existencia\":2.000000,", pantalla);
            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondeComprasSugeridasPeriodoAnterior", (object)compras);
            Assert.Contains("G1\nGUANTE\n6.000000\n6.000000\n0.900000\n7.800000\n2.400000\n2.000000\n4.000000", impresion);
        }

        /// <summary>The suggested purchase computed by the sales and the stock (015
        /// VerificadorGeneradordeComprasSugeridasenbaseVentayExistencias' 16 values, content 2): 10 S1 bought at 5, 2 and 4
        /// sold in November, its order OS-1 of 1/11 entered on 5/11.</summary>
        [Fact]
        public void CompraSugeridaPorVentasYExistencias()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idClase) select 'S1', 'SERRUCHO', 1, 1, 1, 1, id from tblClasesArticulo where clave = 1",
                             "insert into tblProveedores (clave, nombre, idEmpresa, idSucursal) values (43, 'FERRETERA DEL SUR', 1, 1)",
                             "insert into tblTiposDocumentosCompras (clave, nombre) values (10, 'ORDEN DE COMPRA')",
                             "insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo) select 91, 'ORDEN', id from tblTiposDocumentosCompras where clave = 10",
                             "insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, idProveedor, serie, folio, fechaEmision) select 1, 1, d.id, p.id, 'OS', 1, '20241101' from tblDocumentosCompras d, tblProveedores p where d.clave = 91 and p.clave = 43",
                             "insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, idProveedor, serie, folio, fechaEmision, serieDocumentoCopia, folioDocumentoCopia) select 1, 1, d.id, p.id, 'ES', 1, '20241105', 'OS', 1 from tblDocumentosCompras d, tblProveedores p where d.clave = 91 and p.clave = 43",
                             "insert into tblDocumentosComprasEmitidosDetalle (idDocumentoCompraEmitido, idArticulo, cantidad1) select c.id, a.id, 10 from tblDocumentosComprasEmitidos c, tblArticulos a where c.serie = 'OS' and a.clave = 'S1'",
                             "insert into tblNiveldeServicioPorUnidad (factorNivelServicio, PorcentajenivelServicioClienteProveedor) values (1.65, 95), (3.09, 100)"); // Predefinidos.sql
            int s1 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'S1'"));
            Assert.StartsWith("{success:true", Guardar("2024-10-02", 1, Linea(s1, 1, 10, 5)));
            Assert.StartsWith("{success:true", Guardar("2024-11-05", 2, Linea(s1, 2, 2, 5)));
            Assert.StartsWith("{success:true", Guardar("2024-11-12", 3, Linea(s1, 2, 4, 5)));

            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondeComprasSugeridasyGeneraciondeOrdenesdeCompra", (object)new[] {
                "COMPRAS SUGERIDAS", "10/12/2024", "2", "1", "False", "False", "1", "1", "", "", "~~~~~", "", "S1", "", "2", "AL 10/12/2024" });
            // Daily sales 3 ± 1, 4 days' delivery always on time (factor 3.09): safety 6.18, minimum 9.18, reorder 21.18;
            // the cost sold equals the average stock's, so the maximum is the month's 6; 4 in stock, 29.18 to buy.
            Assert.Contains("S1\nSERRUCHO\n6.18\n9.18\n6", impresion);
            Assert.Contains("21.18\n4.000000\n29.18", impresion);
            Assert.Equal(1, empresa.Escalar("select count(*) from tblArticuloControlMaxMinPtoReorden where idArticulo = " + s1));
        }

        /// <summary>A device's count of the physical inventory (015 CapturadeInventarioFisico): the file uploaded as 004's
        /// ctrlFileUpload sends it (FileUpload.ashx) with two readings of A2, then imported ("|": the screen names no file).</summary>
        [Fact]
        public void ConteoDeUnDispositivoSeSubeEImporta()
        {
            string detalle = empresa.SubirYDespues("clave,cantidad\nA2,3\nA2,2\nZZ9,1\n", "Config", "FileUpload", new object[] { "conteo.csv", 0L, true, true },
                "Inventarios", "ImportaciondeCapturasdeInventarioFisicodesdeDispositivos", new object[] { "|", 1, 1, 1, "20240310" });
            // A2's two readings added up (none in stock: a difference of 5); ZZ9 is no article (the screen lists it as not found).
            Assert.Contains("\"ConteoFisico\":5,", detalle);
            Assert.Contains("\"Diferencia\":5,", detalle);
            Assert.Contains("\"Clave\":\"ZZ9\"", detalle);
            Assert.Contains("\"Nombre\":\"No existe\"", detalle);
        }

        /// <summary>What is still to be delivered of A9 of an invoice of 10 (015 ConsultasEspecialesProduccion): an exit of 6 and
        /// a return of 1 tied to its line (the sales job ties them; here by SQL) leave 5; up to the day before the exit, 10.</summary>
        [Fact]
        public void SaldoPorSurtirDeUnaFactura()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('A9', 'RONDANA', 1, 1, 1, 1)",
                             "insert into tblDocumentosVentas (clave, nombre) values (88, 'FACTURA')",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select 88, 'F', id, 1, 1, '20240701' from tblDocumentosVentas where clave = 88",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal) select v.id, a.id, 'RONDANA', 10, 5, 50 from tblDocumentosVentasEmitidos v, tblArticulos a where v.folio = 88 and a.clave = 'A9'");
            int a9 = Convert.ToInt32(empresa.Escalar("select id from tblArticulos where clave = 'A9'"));
            Assert.StartsWith("{success:true", Guardar("2024-08-03", 1, Linea(a9, 1, 20, 2) + "," + Linea(a9, 2, 6, 2)));
            Assert.StartsWith("{success:true", Guardar("2024-08-04", 2, Linea(a9, 1, 1, 2)));
            empresa.Ejecutar("update tblMovimientosInventariosDetalle set idComprobanteVentaDetalle = (select d.id from tblDocumentosVentasEmitidosDetalle d where d.descripcion = 'RONDANA') " +
                             "where idArticuloServicio = " + a9 + " and (cantidadVenta = 6 or (cantidadCompra = 1 and cargoAbono = 'C'))");
            long factura = Convert.ToInt64(empresa.Escalar("select id from tblDocumentosVentasEmitidos where folio = 88"));
            Assert.Equal("{success:true,message:'5.000000'}", empresa.Llamar("Inventarios", "ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura", "1|1|1|" + factura + "|" + a9 + "|20240804"));
            Assert.Equal("{success:true,message:'10.000000'}", empresa.Llamar("Inventarios", "ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura", "1|1|1|" + factura + "|" + a9 + "|20240802"));
        }

        /// <summary>Two shortages of A1 and A2 (category 1) in June 2025, each with the movement the screen adds: saved
        /// with numbers 1 and 2, listed by dates and status, and one deleted with its movement.</summary>
        [Fact]
        public void FaltantesSeGuardanListanYUnoSeElimina()
        {
            const string movimiento = "0\u00ac1\u00ac1\u00ac2025/06/02 09:00:00\u00ac2025/06/02 09:00:00\u00ac1\u00acPedido\u00ac1\u00acPEDIDO POR CLIENTE\u00ac0";
            string guardado = empresa.Llamar("Inventarios", "SaveFaltanteySurtidoSL", 1, 1, 1, "02/06/2025",
                "1|1|1|1|02/06/2025|1|5|0|0|False|URGENTE \"YA\"|" + movimiento + "|0||,1|1|1|1|03/06/2025|2|3|0|0|False|NORMAL|" + movimiento + "|0||");
            Assert.StartsWith("{success:true", guardado);
            Assert.Contains("URGENTE _comilla_YA_comilla_", guardado);
            Assert.Equal("1,2", string.Join(",", new[] { 1, 2 }.Select(i => empresa.Escalar("select clave from tblFaltantesySurtidos where cantidadPedida = " + (i == 1 ? 5 : 3)))));
            string lista = empresa.Llamar("Inventarios", "ObtenerListaFaltantesySurtidos", 1, 1, 1, 0, new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
            Assert.Contains("\"CantidadPedida\":5", lista);
            Assert.Contains("\"CantidadPedida\":3", lista);
            Assert.Contains("\"ObservacionesMovto\":\"PEDIDO POR CLIENTE\"", lista);
            Assert.Equal("No hay registros", empresa.Llamar("Inventarios", "ObtenerListaFaltantesySurtidos", 1, 1, 3, 0, new DateTime(2025, 6, 1), new DateTime(2025, 6, 30)));

            int id = Convert.ToInt32(empresa.Escalar("select id from tblFaltantesySurtidos where cantidadPedida = 3"));
            Assert.StartsWith("{success:true", empresa.Llamar("Inventarios", "CancelFaltanteySurtidoSL", id, "15/06/2025", "10:00", true, 0, ""));
            Assert.Equal(1, empresa.Escalar("select count(*) from tblFaltantesySurtidos"));
            Assert.Equal(1, empresa.Escalar("select count(*) from tblFaltantesySurtidosDetalle"));
        }

        /// <summary>The cost centre of an entry's line corrected from its popup: "0" and the line keeps the centre and its
        /// print line; an unknown line answers the popup's message.</summary>
        [Fact]
        public void CentroDeCostosDeUnRenglonSeCorrige()
        {
            Assert.StartsWith("{success:true", Guardar("2025-12-02", 1, Linea(2, 1, 4, 3)));
            long renglon = Convert.ToInt64(empresa.Escalar("select d.id from tblMovimientosInventariosDetalle d inner join tblMovimientosInventarios m on m.id = d.idMovimiento where m.anio = 2025 and m.mes = 12 and m.clave = 1"));
            Assert.Equal("0", empresa.Llamar("Inventarios", "GuardarCambiosACentrosdeCostosenMovimientosdeInventarios", renglon, 4, "1-02 VENTAS"));
            Assert.Equal("1-02 VENTAS", empresa.Escalar("select centroCosto from tblMovimientosInventariosDetalle where id = " + renglon + " and idCentroCosto = 4"));
            Assert.Equal("No existe el renglón del Movimiento de Inventario.", empresa.Llamar("Inventarios", "GuardarCambiosACentrosdeCostosenMovimientosdeInventarios", renglon + 1000, 4, "X"));
        }

        /// <summary>The sales interface pointed (by its settings) at a table of the company's own database: note 10 sells
        /// 2 of IV1 (dish P1) and note 11 a dish with no article; the exit of note 10 is made, the unknown dish reported,
        /// both marked processed and not taken again.</summary>
        [Fact]
        public void VentasDeLaInterfazSalenDelInventarioYSeMarcan()
        {
            string baseDatos = new SqlConnectionStringBuilder(empresa.Conexion).InitialCatalog;
            empresa.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosInventariosNombreBasedeDatosParaInterfaz', '" + baseDatos + "', 1, 1)",
                             "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosInventariosNombreTabladeDatosParaInterfaz', 'tblVentasInterfaz', 1, 1)",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idCuentaSAInventario, codigosExtras) values ('IV1', 'REFRESCO', 1, 1, 1, 1, 1, 'P1')",
                             // The interface's movements take concepts 7 and 11.
                             "SET IDENTITY_INSERT tblConceptoEntradaSalida ON; insert into tblConceptoEntradaSalida (id, clave, nombre) values (7, 7, 'VENTAS INTERFAZ'); insert into tblConceptoEntradaSalida (id, clave, nombre) values (11, 11, 'SALIDAS INTERFAZ'); SET IDENTITY_INSERT tblConceptoEntradaSalida OFF",
                             "insert into tblVentasInterfaz (fecha, notven, platillo, cantidad, costo) values ('20260105', 10, 'P1', 2, 3)",
                             "insert into tblVentasInterfaz (fecha, notven, platillo, cantidad, costo) values ('20260105', 11, 'ZZ', 1, 3)");
            string ventas = empresa.Llamar("Inventarios", "ObtenerVentasDesdeInterfazParaProcesarSalidas", "20260101", "20260131");
            Assert.StartsWith("10|P1,11|ZZ~", ventas);
            Assert.Contains("11 |  ZZ", ventas);
            Assert.Equal(2m, empresa.Escalar("select sum(d.cantidadCompra) from tblMovimientosInventariosDetalle d where d.comprobanteSerie = 'VDI' and d.comprobanteFolio = 10 and d.cargoAbono = 'A'"));
            Assert.Equal("2", empresa.Llamar("Inventarios", "MarcarVentasenInterfazProcesadas", "10|P1,11|ZZ"));
            Assert.Equal(2, empresa.Escalar("select count(*) from tblVentasInterfaz where procesada = 1 and notven in (10, 11)"));
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerVentasDesdeInterfazParaProcesarSalidas", "20260101", "20260131"));
        }

        /// <summary>The interface's sales in one call (015 ConsultasEspecialesProduccion): note 20's dish QQ, of no article, is
        /// processed and marked, and the screen is told so; with none left the answer is empty.</summary>
        [Fact]
        public void VentasDeLaInterfazEnUnaLlamada()
        {
            string baseDatos = new SqlConnectionStringBuilder(empresa.Conexion).InitialCatalog;
            empresa.Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) select 'DiversosInventariosNombreBasedeDatosParaInterfaz', '" + baseDatos + "', 1, 1 where not exists (select 1 from tblConfiguracionGlobal where campo = 'DiversosInventariosNombreBasedeDatosParaInterfaz')",
                             "insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) select 'DiversosInventariosNombreTabladeDatosParaInterfaz', 'tblVentasInterfaz', 1, 1 where not exists (select 1 from tblConfiguracionGlobal where campo = 'DiversosInventariosNombreTabladeDatosParaInterfaz')",
                             "insert into tblVentasInterfaz (fecha, notven, platillo, cantidad, costo) values ('20260305', 20, 'QQ', 1, 3)");
            string respuesta = empresa.Llamar("Inventarios", "ObtenerVentasPorEmpresaSucursalF", "");
            Assert.StartsWith("{success:true,message:'Registros Procesados Correctamente : 1\nCodigos que no tienen referencia de enlace : ", respuesta);
            Assert.Contains("QQ", respuesta);
            Assert.Equal(1, empresa.Escalar("select count(*) from tblVentasInterfaz where notven = 20 and procesada = 1"));
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerVentasPorEmpresaSucursalF", ""));
        }

        /// <summary>An entry of A2 saved at cost 0 on 9 July 2025 corrected to 12.50 (015 CapturaMovimientosdeInventario): its
        /// line and costing row of that day take it; the line at cost 3 and the costing row of another day keep theirs.</summary>
        [Fact]
        public void CostoEnCeroSeCorrige()
        {
            empresa.Ejecutar("insert into tblMovimientosInventarios (idEmpresa, idSucursal, clave, fecha) values (1, 1, 709, '20250709')",
                             "insert into tblMovimientosInventariosDetalle (idMovimiento, idCuentaInventario, idArticuloServicio, orden, costoUnitarioCompra, costoUnitarioVenta, cargoAbono) select m.id, 1, a.id, o.orden, o.costo, o.costo, 'C' from tblMovimientosInventarios m, tblArticulos a, (select 1 orden, 0 costo union all select 2, 3) o where m.clave = 709 and a.clave = 'A2'",
                             "insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, cantidadCargo, costo, fecha) select 1, 1, 1, id, 4, 0, '20250709' from tblArticulos where clave = 'A2'",
                             "insert into tblArticuloCosteo (idEmpresa, idSucursal, idCuentaInventario, idArticuloServicio, cantidadCargo, costo, fecha) select 1, 1, 1, id, 4, 0, '20250710' from tblArticulos where clave = 'A2'");
            Assert.Equal("true", empresa.Llamar("Inventarios", "ProcesarCambiodeCostoCeroaCorrecto", 1, 1, 1, "2025-07-09", "A2", 0m, 12.50m));
            Func<int, decimal> renglon = orden => Convert.ToDecimal(empresa.Escalar("select d.costoUnitarioVenta from tblMovimientosInventariosDetalle d inner join tblMovimientosInventarios m on m.id = d.idMovimiento where m.clave = 709 and d.orden = " + orden));
            Assert.Equal(12.5m, renglon(1));
            Assert.Equal(3m, renglon(2));
            Assert.Equal(12.5m, Convert.ToDecimal(empresa.Escalar("select costo from tblArticuloCosteo where fecha = '20250709'")));
            Assert.Equal(0m, Convert.ToDecimal(empresa.Escalar("select costo from tblArticuloCosteo where fecha = '20250710'")));
        }

        /// <summary>The print of the articles' SAT keys (015 PopupImpresionArticulo, type 5) of A1 and A2: A1 with its key
        /// and the key's name, A2 with none; an article filter that matches none answers {success:false}.</summary>
        [Fact]
        public void ArticulosConSuClaveSatSeImprimen()
        {
            empresa.Ejecutar("insert into tblc_ClaveProdServ (clave, nombre) values ('99161599', 'TORNILLOS SAT')",
                             "update tblArticulos set idClaveProductoServicioSAT = (select max(id) from tblc_ClaveProdServ where clave = '99161599') where clave = 'A1'");
            string impreso = empresa.Imprimir("Inventarios", "ImprimirArticulosSat", " where art.clave in ('A1', 'A2') ", "CLAVES SAT");
            Assert.Contains("A1\nTORNILLO\n99161599\nTORNILLOS SAT\nA2\nTUERCA\n", impreso);
            Assert.Equal("{success:false}", empresa.Llamar("Inventarios", "ImprimirArticulosSat", " where art.clave = 'NO EXISTE' ", "CLAVES SAT"));
        }

        /// <summary>An exit tied to invoice T-91's line moved to invoice T-92, whose line is the same article and line
        /// number; an invoice with no lines does not correspond and nothing moves.</summary>
        [Fact]
        public void MovimientosDeUnaFacturaPasanAOtra()
        {
            empresa.Ejecutar("insert into tblDocumentosVentas (clave, nombre) values (91, 'FACTURA T')",
                             "insert into tblDocumentosVentasEmitidos (folio, serie, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select f, 'T', id, 1, 1, '20260210' from tblDocumentosVentas, (select 91 f union all select 92 union all select 93) x where clave = 91",
                             "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, descripcion, cantidad1, precioBase, subtotal, partida) select v.id, a.id, 'TORNILLO', 1, 5, 5, 1 from tblDocumentosVentasEmitidos v, tblArticulos a where v.serie = 'T' and v.folio in (91, 92) and a.clave = 'A1'",
                             "insert into tblMovimientosInventariosDetalle (idMovimiento, idCuentaInventario, idArticuloServicio, orden, comprobanteSerie, comprobanteFolio, idComprobanteVentaDetalle, cargoAbono) select 0, 1, d.idArticulo, 1, 'T', 91, d.id, 'A' from tblDocumentosVentasEmitidosDetalle d inner join tblDocumentosVentasEmitidos v on v.id = d.idDocumentoVentaEmitido where v.serie = 'T' and v.folio = 91");
            Func<int, long> factura = folio => Convert.ToInt64(empresa.Escalar("select id from tblDocumentosVentasEmitidos where serie = 'T' and folio = " + folio));
            Assert.Equal("{success:true,message:'Trasferencia de Movimientos de Inventario realizada correctamente'}",
                empresa.Llamar("Inventarios", "TrasferirMovimientos", (object)new[] { factura(91).ToString(), factura(92).ToString() }));
            Assert.Equal(92L, Convert.ToInt64(empresa.Escalar("select comprobanteFolio from tblMovimientosInventariosDetalle where comprobanteSerie = 'T'")));
            Assert.Equal("{success:true,message:'Los registros de los documentos Anterior y nuevo no corresponden'}",
                empresa.Llamar("Inventarios", "TrasferirMovimientos", (object)new[] { factura(92).ToString(), factura(93).ToString() }));
        }

        /// <summary>The night check of the purchases and sales still to go through stock: with none, both calls answer
        /// nothing (the screen then shows no message).</summary>
        [Fact]
        public void ComprasYVentasNoProcesadasSinPendientes()
        {
            Assert.Equal("", empresa.Llamar("Inventarios", "ObtenerComprasyVentasNoProcesadas"));
            Assert.Equal("", empresa.Llamar("Inventarios", "ProcesarComprasyVentasNoProcesadas", " "));
        }

        /// <summary>A work order (015 OrdenesDeTrabajo) of two pieces of equipment: its settings kept, its catalogues and the
        /// order saved through the generic save, found by folio, printed in the shipped format, the piece due for service
        /// within the settings' days listed and printed, and once finished on the board no longer listed.</summary>
        [Fact]
        public void OrdenDeTrabajoSeGuardaEncuentraEImprime()
        {
            Func<string, string, string> grabar = (tipo, json) => empresa.Llamar("Config", "GrabarEntidad", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json)), tipo);
            Func<int, string> fecha = dias => "\"\\/Date(" + (long)(DateTime.Today.AddDays(dias).ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds + ")\\/\"";
            Assert.Equal("", empresa.Llamar("Produccion", "GuardarConfiguracionOrdenTrabajo", "OrdenTrabajo", 30, "ORIGINAL,COPIA", 6, "VerificadorOrdenesTrabajo", 1, 1, 1, "A", "SERVICIO", 1, 1, 1, "B"));
            Assert.Contains("\"NumeroDias\":30", empresa.Llamar("Produccion", "ObtenerConfiguracionOrdenTrabajo"));
            empresa.Ejecutar("insert into tblClientes (clave, nombre, idEmpresa, idSucursal) values (71, 'LABORATORIO PESAS', 1, 1)");
            int cliente = Convert.ToInt32(empresa.Escalar("select id from tblClientes where clave = 71"));
            Assert.StartsWith("true|", grabar("Tecnico", "{\"Id\":0,\"Clave\":1,\"Nombre\":\"JUAN TECNICO\"}"));
            Assert.StartsWith("true|", grabar("Calibracion", "{\"Id\":0,\"Clave\":1,\"Nombre\":\"CERTIFICADA\"}"));
            Assert.StartsWith("true|", grabar("TipoServicioOrdenTrabajo", "{\"Id\":0,\"Clave\":1,\"Nombre\":\"MANTENIMIENTO\",\"ClaveArticulo\":\"S1\"}"));
            Assert.Equal("1", empresa.Llamar("Produccion", "BuscarFolioOrdenTrabajo", 1, 1));
            string linea = "{{\"Id\":0,\"Equipo\":\"{0}\",\"Marca\":\"TORREY\",\"Modelo\":\"L-EQ\",\"NumeroSerie\":\"S-{0}\",\"Problema\":\"NO PESA\",\"Tecnico\":{{\"Id\":1}},\"FechaEntrega\":{1},\"FechaSiguienteServicio\":{2}}}";
            string orden = "{\"Id\":0,\"Empresa\":{\"Id\":1},\"Sucursal\":{\"Id\":1},\"Folio\":1,\"Cliente\":{\"Id\":" + cliente + "},\"Fecha\":" + fecha(0) +
                ",\"Calibracion\":{\"Id\":1},\"TipoServicio\":{\"Id\":1},\"Cotizar\":true,\"Detalle\":[" +
                string.Format(linea, "BASCULA", fecha(2), fecha(10)) + "," + string.Format(linea, "BALANZA", fecha(2), fecha(90)) + "]}";
            Assert.StartsWith("true|", grabar("OrdenDeTrabajo", orden));
            string encontrada = empresa.Llamar("Produccion", "BuscarOTporFolio", 1, 1, 1L);
            Assert.Contains("\"Equipo\":\"BASCULA\"", encontrada);
            Assert.Contains("\"Equipo\":\"BALANZA\"", encontrada);
            Assert.Equal("", empresa.Llamar("Produccion", "BuscarOTporFolio", 1, 1, 2L));
            int id = Convert.ToInt32(empresa.Escalar("select id from tblOrdenesDeTrabajo where folio = 1"));

            string impresa = empresa.Llamar("Produccion", "ImprimirOrdenTrabajo", id);
            string pdf = Regex.Match(impresa, "message:'(.*)'").Groups[1].Value;
            Assert.StartsWith("{success:true", impresa);
            string texto = string.Join("\n", TextoPdf.Textos(File.ReadAllBytes(Path.Combine(empresa.Carpeta, pdf))));
            Assert.Contains("LABORATORIO PESAS", texto);
            Assert.Contains("BASCULA\nTORREY\nL-EQ\nS-BASCULA\nNO PESA\nJUAN TECNICO", texto);
            Assert.Contains("COPIA", texto);
            string verificador = empresa.Llamar("Produccion", "VerificadorOrdenesTrabajo", "VERIFICADOR OT", "", "", "", "", "", "", "");
            texto = string.Join("\n", TextoPdf.Textos(File.ReadAllBytes(Path.Combine(empresa.Carpeta, Regex.Match(verificador, "message:'(.*)'").Groups[1].Value))));
            Assert.Contains("LABORATORIO PESAS\nBALANZA\nJUAN TECNICO\nMANTENIMIENTO", texto);

            string proximos = empresa.Llamar("Produccion", "ObtenerOrdenesProximoServicio", "", true);
            Assert.Contains("\"Equipo\":\"BASCULA\"", proximos);
            Assert.DoesNotContain("BALANZA", proximos);
            // Their print (PopupOrdenesServicio, key OrdenesDeServicios).
            string impresos = empresa.Imprimir("Produccion", "ObtenerOrdenesProximoServicio", "", true);
            Assert.True(impresos.Contains("PRÓXIMOS SERVICIOS") && impresos.Contains("LABORATORIO PESAS") && impresos.Contains("S-BASCULA") && !impresos.Contains("BALANZA"), impresos);
            int detalle = Convert.ToInt32(empresa.Escalar("select id from tblOrdenesTrabajoDetalle where equipo = 'BASCULA'"));
            empresa.Llamar("Produccion", "TerminarOrdenDeTrabajo", detalle);
            Assert.DoesNotContain("BASCULA", empresa.Llamar("Produccion", "ObtenerOrdenesProximoServicio", "", true));
        }

        /// <summary>The indirect costs (015 CapturadeMovimientosdeCostosIndirectos): the screen's save stops at the licence
        /// check, so two movements of cost ENERGIA (1000 of which 400 taken to cost, and 500) go in by SQL as it would write
        /// them; found by company, branch and number, listed by cost, and the verifier prints each with the running balance.</summary>
        [Fact]
        public void MovimientosDeCostosIndirectosSeEncuentranEImprimen()
        {
            string json = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("{\"Id\":0,\"Clave\":1,\"Importe\":1000}"));
            Assert.StartsWith("false|", empresa.Llamar("Config", "GrabarEntidad", json, "CostoDirectosIndirectosMovimientoDetalle"));
            empresa.Ejecutar("insert into tblCostoDirectoIndirecto (clave, tipoCosto, nombre, descripcion) values (1, 2, 'ENERGIA', 'LUZ DE LA PLANTA')",
                             "insert into tblTipoProductoTerminado (clave, nombre) values (1, 'BLOQUE')",
                             "insert into tblUbicacionProductoTerminado (clave, nombre, idCuentaInventario) values (1, 'PATIO', 1)",
                             "insert into tblCostoDirectosIndirectosMovimientoDetalle (idEmpresa, idSucursal, fecha, clave, idCostoDirectoIndirecto, importe, importeACosto, idTipoProducto, idUbicacionProductoTerminado, descripcionGasto) " +
                             "select 1, 1, '20240905', n, c.id, i, a, t.id, u.id, g from tblCostoDirectoIndirecto c, tblTipoProductoTerminado t, tblUbicacionProductoTerminado u, " +
                             "(select 1 n, 1000 i, 400 a, 'RECIBO AGOSTO' g union all select 2, 500, 0, 'RECIBO SEPTIEMBRE') x");
            string encontrado = empresa.Llamar("Produccion", "ObtenerMovimientoCostoIndirectoPorPropiedades", 1, 1, "2024-09-05", 2);
            Assert.Contains("\"DescripcionGasto\":\"RECIBO SEPTIEMBRE\"", encontrado);
            Assert.Contains("\"Nombre\":\"PATIO\"", encontrado);
            Assert.Equal("Movimiento de Costo Indirecto no encontrado", empresa.Llamar("Produccion", "ObtenerMovimientoCostoIndirectoPorPropiedades", 1, 1, "2024-09-05", 3));
            int costo = Convert.ToInt32(empresa.Escalar("select id from tblCostoDirectoIndirecto where clave = 1"));
            Assert.Equal(2, Regex.Matches(empresa.Llamar("Produccion", "BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal", 1, 1, costo), "\"DescripcionGasto\"").Count);

            string impresion = empresa.Imprimir("Produccion", "GenerarImpresiondeVerificadordeCostosIndirectos",
                "VERIFICADOR DE MOVIMIENTOS DE COSTOS INDIRECTOS|01/09/2024|30/09/2024|||||||||2|2|1|1|False|False|False|True|False");
            Assert.Contains("ENERGIA\n1\n05/09/2024\nRECIBO AGOSTO\n1,000.00\n400.00\n600.00", impresion);
            Assert.Contains("ENERGIA\n2\n05/09/2024\nRECIBO SEPTIEMBRE\n500.00\n0.00\n1,100.00", impresion);
        }

        /// <summary>The daily capture of a certification audit (015 AuditoriasEspecialesParaCertificacion) of an earlier
        /// day: its line of article AU1 (class 1, an article) with the cause of its difference (the catalogue's save stops at the licence check, so the
        /// cause, the count and its line go in by SQL); a day with none answers an empty count.</summary>
        [Fact]
        public void CapturaDeAuditoriaMuestraLaCausaDeLaDiferencia()
        {
            string json = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("{\"Id\":0,\"Clave\":4,\"Nombre\":\"MERMA\"}"));
            Assert.StartsWith("false|", empresa.Llamar("Config", "GrabarEntidad", json, "CausadeDiferencia"));
            empresa.Ejecutar("insert into tblCausadeDiferencia (clave, nombre) values (4, 'MERMA')",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria, idClase) select 'AU1', 'ARANDELA', 1, 1, 1, 1, id from tblClasesArticulo where clave = 1",
                             "insert into tblMovimientosInventarioFisicoAuditoria (idEmpresa, idSucursal, idCuentaInventario, fecha, hora, anio, mes, observaciones, seHizoCaptura) values (1, 1, 1, '20240315', '20240315 10:00', 2024, 3, 'AUDITORIA MARZO', 1)",
                             "insert into tblMovimientosInventarioFisicoDetalleAuditoria (idMovimientoFisicoAuditoria, idArticuloServicio, idConceptoEntradaSalida, idCausadeDiferencia, idPersona, orden, existenciaSistema, nombreUnidad, conteoFisico, diferencia, fecha, hora) " +
                             "select m.id, a.id, 1, c.id, 1, 1, 10, 'PZA', 8, -2, '20240315', '20240315 10:05' from tblMovimientosInventarioFisicoAuditoria m, tblArticulos a, tblCausadeDiferencia c where m.observaciones = 'AUDITORIA MARZO' and a.clave = 'AU1'");
            string captura = empresa.Llamar("Inventarios", "ObtenerCapturaDiariaAuditoriaEspecialParaCertificacion", 1, 1, 1, "20240315");
            Assert.Contains("\"Clave\":4,", captura);
            Assert.Contains("\"Nombre\":\"MERMA\"", captura);
            Assert.Contains("\"Diferencia\":-2", captura);
            Assert.DoesNotContain("MERMA", empresa.Llamar("Inventarios", "ObtenerCapturaDiariaAuditoriaEspecialParaCertificacion", 1, 1, 1, "20240316"));
        }

        /// <summary>A post-production capture applied to stock (015 CapturadePostProduccion): applying and undoing stop at the
        /// licence check, as the unit production's do, so a pending capture of 6 PPM (10 in stock) is refused with nothing kept;
        /// one marked applied by SQL is refused with its reason, and its undoing stops at the check; the management summary
        /// shows PPT's stock and cost.</summary>
        [Fact]
        public void PostProduccionSeAplicaYDesaplica()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('PPM', 'CEMENTO', 1, 1, 1, 1)",
                             "insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('PPT', 'BLOCK', 1, 1, 1, 1)",
                             "insert into tblProduccionTurnos (clave, nombre) values (21, 'MIXTO')");
            Func<string, long> articulo = clave => Convert.ToInt64(empresa.Escalar("select id from tblArticulos where clave = '" + clave + "'"));
            Assert.StartsWith("{success:true", Guardar("2025-10-01", 51, Linea((int)articulo("PPM"), 1, 10, 4) + "," + Linea((int)articulo("PPT"), 1, 4, 6)));
            Func<int, decimal, int, int> captura = (folio, consumo, aplicada) =>
            {
                empresa.Ejecutar("insert into tblPostProduccion (idEmpresa, idSucursal, fecha, hora, folio, turno, idConceptoESEntradas, idConceptoESSalidas, aplicada) select 1, 1, '20251002', '20251002 09:00', " + folio + ", id, 1, 2, " + aplicada + " from tblProduccionTurnos where clave = 21",
                                 "insert into tblPostProduccionDetalle (idPostProduccion, idArticulo, idCuentaInventario, cantidad) select p.id, a.id, 1, 4 from tblPostProduccion p, tblArticulos a where p.fecha = '20251002' and p.folio = " + folio + " and a.clave = 'PPT'",
                                 "insert into tblPostProduccionComponentesDetalle (idPostProduccion, idArticulo, idCuentaInventario, cantidad) select p.id, a.id, 1, " + consumo + " from tblPostProduccion p, tblArticulos a where p.fecha = '20251002' and p.folio = " + folio + " and a.clave = 'PPM'");
                return Convert.ToInt32(empresa.Escalar("select id from tblPostProduccion where fecha = '20251002' and folio = " + folio));
            };
            Func<string, decimal> existencia = clave => decimal.Parse(empresa.Llamar("Inventarios", "ObtenerExistenciaArticulo", 1, 1, 1, false, articulo(clave)));
            int id = captura(1, 6, 0), aplicadaPorSql = captura(2, 6, 1);
            Assert.Equal("", empresa.Llamar("Produccion", "AplicarProduccionPostProduccion", id));
            Assert.Equal(10m, existencia("PPM"));
            Assert.Equal(0, Convert.ToInt32(empresa.Escalar("select count(*) from tblPostProduccion where aplicada = 1 and id = " + id)));
            Assert.Equal("Error La Producción ya esta Aplicada.", empresa.Llamar("Produccion", "AplicarProduccionPostProduccion", aplicadaPorSql));
            Assert.Equal("Error La Producción no esta Aplicada.", empresa.Llamar("Produccion", "DesAplicarPostProduccion", id));
            Assert.StartsWith("Error La empresa no cuenta con una clave", empresa.Llamar("Produccion", "DesAplicarPostProduccion", aplicadaPorSql));
            // The management summary (015 FotografiaEmpresa) of PPT at the date: its plain stock at the cost it entered.
            string resumen = empresa.Llamar("Produccion", "ObtenerListaInventarioProduccionParaResumenDireccion",
                "1|1|20251002|[{\"Articulo\":{\"Id\":" + articulo("PPT") + "},\"CuentadeInventario\":{\"Id\":1}}]");
            Assert.Contains("\"ArticuloClave\":\"PPT\"", resumen);
            Assert.Contains("\"CantidadUnidadUno\":4", resumen);
            Assert.Contains("\"ImporteCostoUM1\":24", resumen);
            Assert.Contains("\"NombreParametro\":\"Existencias\"", resumen);
        }

        /// <summary>The stock kardex by supplier (015 RegenerarMovimientosdeInventariosKardex, ConsultasEspecialesProduccion): an
        /// entry of 8 KP1 and an exit of 3; its regeneration stops at the licence check that its save makes, so the two rows
        /// it would write (the entry with 8, the exit taking 3 from it, 5 left) go in by SQL; the entries with stock and the
        /// kardex's print show them.</summary>
        [Fact]
        public void KardexPorProveedorSeRegeneraEImprime()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('KP1', 'VARILLA', 1, 1, 1, 1)");
            long kp1 = Convert.ToInt64(empresa.Escalar("select id from tblArticulos where clave = 'KP1'"));
            Assert.StartsWith("{success:true", Guardar("2025-11-03", 61, Linea((int)kp1, 1, 8, 3)));
            Assert.StartsWith("{success:true", Guardar("2025-11-04", 62, Linea((int)kp1, 2, 3, 3)));
            Assert.StartsWith("{success:false,message:'La empresa no cue", empresa.Llamar("Inventarios", "RegenerarKardexdeProveedorDesdeMID", "20251101|20251130|1|1|1|"));
            Assert.Equal(0, empresa.Escalar("select count(*) from tblKardexProveedor"));
            empresa.Ejecutar("insert into tblKardexProveedor (idEmpresa, idSucursal, idCuentaInventario, idArticulo, idMovimientoInventarioDetalle, fecha, cantidadEntrada, existencia) " +
                             "select 1, 1, 1, idArticuloServicio, id, fecha, cantidadVenta, cantidadVenta from tblMovimientosInventariosDetalle where idArticuloServicio = " + kp1 + " and cargoAbono = 'C'",
                             "insert into tblKardexProveedor (idEmpresa, idSucursal, idCuentaInventario, idArticulo, idMovimientoInventarioDetalle, fecha, cantidadSalida, existencia, idEntradaAfecta) " +
                             "select 1, 1, 1, d.idArticuloServicio, d.id, d.fecha, d.cantidadVenta, 5, k.id from tblMovimientosInventariosDetalle d, tblKardexProveedor k where d.idArticuloServicio = " + kp1 + " and d.cargoAbono = 'A'");
            string conSaldo = empresa.Llamar("Inventarios", "ObtenerListadeKardexEspecialporProveedorEntradasConSaldo", 1, 1, 1, kp1);
            Assert.Contains("\"CantidadEntrada\":8", conSaldo);
            string impresion = empresa.Imprimir("Inventarios", "GenerarImpresiondeKardexEspecialporProveedorCompra",
                "KARDEX POR PROVEEDOR|20251101|20251130|1|1|1|||||||false|||||false|false||2|||True|True|1|1|1");
            Assert.Contains("KP1", impresion);
            Assert.Contains("VARILLA", impresion);
        }

        /// <summary>The log of the global average cost (015 CalculoyGeneraciondeTraspasosEnBaseAPronostico): a row as the
        /// cost's application writes it (A1 at branch 1, 12 in stock, 5 before, 6.25 global) is read back for December and
        /// printed; a month with none answers {success:false}.</summary>
        [Fact]
        public void BitacoraDelCostoPromedioGlobalSeImprime()
        {
            empresa.Ejecutar("INSERT INTO tblBitacoraPromedioGlobalPorEmpresa (idEmpresa,idCuentaInventario,fechaAfectada,articulo,categorias,sucursalesaExcluir,idUsuario,promedioGlobalGenerado,fechadeAplicacion,idSucursal, costoPromedioActual,existenciaSucursal) " +
                             "VALUES (1, 1, '20251215 22:31:45', 'A1', '', '', 1, 6.25, '20251216', 1, 5, 12)");
            string impresion = empresa.Imprimir("Inventarios", "ObtenerBitacoraCostoPromedioGloal", 1, 1, null, "", "20251201", "20251231");
            Assert.Contains("A1\nTORNILLO\n15/12/2025\n12.00\n5.00\n6.25\nSUPERVISOR\n16/12/2025", impresion);
            Assert.Equal("{success:false}", empresa.Llamar("Inventarios", "ObtenerBitacoraCostoPromedioGloal", 1, 1, null, "", "20251101", "20251130"));
        }

        /// <summary>The post-production's supplies (015 PopupInsumosPostProduccion): their save stops at the licence check
        /// and keeps nothing, so a supply (A2, raw material) goes in by SQL as it would be kept; the list reads it.</summary>
        [Fact]
        public void InsumosDePostProduccionSeListan()
        {
            Assert.Equal("", empresa.Llamar("Produccion", "SaveProduccionInsumosSL", "[{\"Id\":0,\"Clave\":1,\"Nombre\":\"TUERCA\",\"ArticuloServicio\":{\"Id\":2},\"TipoProductoProduccion\":2}]"));
            Assert.Equal(0, empresa.Escalar("select count(*) from tblProduccionInsumos"));
            empresa.Ejecutar("insert into tblProduccionInsumos (idArticulo, clave, nombre, orden, idCuentaInventario, tipoProductoProduccion) values (2, 1, 'TUERCA', 1, 1, 2)");
            string lista = empresa.Llamar("Produccion", "ObtenerListaProduccionInsumos");
            Assert.Contains("\"TipoProductoProduccion\":2", lista);
            Assert.Contains("\"Nombre\":\"TUERCA\"", lista);
        }
        /// <summary>Puts in the sales (document type clave 10) of the article at branch 1: 10, 20 and 30 in January to March 2025.</summary>
        private void VentasPorMes(string clave, int folios)
        {
            empresa.Ejecutar("if not exists (select 1 from tblTiposDocumentos where clave = 10) insert into tblTiposDocumentos (clave, nombre) values (10, 'RECIBO DE SERVICIO')");
            for (int mes = 1; mes <= 3; mes++)
            {
                empresa.Ejecutar("insert into tblDocumentosVentasEmitidos (folio, idDocumentoVenta, idEmpresa, idSucursal, fechaEmision) select " + (folios + mes) + ", id, 1, 1, '20250" + mes + "01' from tblTiposDocumentos where clave = 10",
                                 "insert into tblDocumentosVentasEmitidosDetalle (idDocumentoVentaEmitido, idArticulo, cantidad1) select v.id, a.id, " + (10 * mes) + " from tblDocumentosVentasEmitidos v, tblArticulos a where v.folio = " + (folios + mes) + " and a.clave = '" + clave + "'");
            }
        }

        /// <summary>The demand calculation of one article (015 TabladeProyeccionesVentas) for April 2025: X 1..3, average 20, and
        /// the trend (10 a month) times January's seasonal factor 0.5 for January 2026, 65.</summary>
        [Fact]
        public void CalculosyProyeccionesPorProductoDeLasVentas()
        {
            // An article of its own: the class's other tests sell A1 too.
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('PV1', 'PIJA', 1, 1, 1, 1)");
            VentasPorMes("PV1", 9000);
            string lista = empresa.Llamar("Ventas", "ObtenerCalculosyProyeccionesPorProducto", "1", "1", 0, 2025, 4, "PV1", false, false);
            Assert.Contains("\"RegistroX\":3", lista);
            Assert.Contains("\"PedidosDemandaY\":30", lista);
            Assert.Contains("\"Promedio\":20", lista);
            Assert.Contains("\"ProyeccionEstacionalMes\":65", lista);
            Assert.Equal("[]", empresa.Llamar("Ventas", "ObtenerCalculosyProyeccionesPorProducto", "1", "1", 0, 2025, 1, "PV1", false, false));
        }

        /// <summary>The allocation by forecast (015 AsignacionPorPronosticos) for April 2025: AP1 sells 20 a month at branch 1, which
        /// holds 5, and branch 2 holds 12 it does not sell, so branch 1 lacks 15 and is given the 12; the transfer list is made.</summary>
        [Fact]
        public void AsignacionPorPronosticoRepartaElSobrante()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('AP1', 'ARANDELA', 1, 1, 1, 1)",
                             "insert into tblLotesdeInventario (idEmpresa, idSucursal, idCuentaInventario, idArticulo, numero, identificador, fechaRegistro, cantidadOriginal, cantidadEnEntradas, saldo) " +
                             "select 1, s, 1, id, 90 + s, 'LP', '20250301', q, q, q from tblArticulos, (select 1 s, 5 q union select 2, 12) x where clave = 'AP1'");
            VentasPorMes("AP1", 9100);
            string lista = empresa.Llamar("Ventas", "ObtenerAsignacionPorModeloyPronostico", "1", "1", 0, 2025, 4, "AP1", false, false, false, false, false);
            Assert.Contains("\"Faltante\":15", lista);
            Assert.Contains("\"AsignadoReal\":12", lista);
            string solicitudes = empresa.Llamar("Ventas", "GenerarSolicitudesdeTraspasosPorAsignacion", "1", "", 0, 2025, 4, "", false, false, true, true, false, 1, false);
            string traspasos = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Match(solicitudes, "^\\{success:true,message:'(.+)'\\}$").Groups[1].Value));
            Assert.Contains("\"Total\":12", traspasos);
        }

        /// <summary>The kardex regeneration (015 RegenerarMovimientosdeInventariosKardex, "eliminando registros" checked): an
        /// entry of 10 RK1 at 4 and an exit of 4 in October whose costing records were lost are reprocessed, and the costing
        /// records give the stock, 6, again.</summary>
        [Fact]
        public void KardexSeRegeneraDeLosMovimientos()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('RK1', 'REMACHE', 1, 1, 1, 1)");
            long rk1 = Convert.ToInt64(empresa.Escalar("select id from tblArticulos where clave = 'RK1'"));
            Assert.StartsWith("{success:true", Guardar("2025-10-01", 71, Linea((int)rk1, 1, 10, 4)));
            Assert.StartsWith("{success:true", Guardar("2025-10-02", 72, Linea((int)rk1, 2, 4, 4)));
            empresa.Ejecutar("delete from tblArticuloCosteo where idArticuloServicio = " + rk1);
            string respuesta = empresa.Llamar("Inventarios", "RegenerarMovimientosdeInventariosKardex", "01/10/2025|31/10/2025|1|1|1|RK1|True|False|||||");
            Assert.StartsWith("{success:true,message:'Regeneración terminada correctamente", respuesta);
            Assert.Equal(6m, empresa.Escalar("select sum(cantidadCargo - cantidadAbono) from tblArticuloCosteo where idArticuloServicio = " + rk1));
            // The exit cancelled (its reversal carries the amount -16): the regeneration matches the reversal and gives 10 back.
            long salida = Convert.ToInt64(empresa.Escalar("select id from tblMovimientosInventarios where clave = 72 and mes = 10"));
            Assert.StartsWith("{success:true", empresa.Llamar("Inventarios", "CancelMovimientoInventarioSL", salida, "2025-10-03", "12:00"));
            empresa.Ejecutar("delete from tblArticuloCosteo where idArticuloServicio = " + rk1);
            Assert.StartsWith("{success:true", empresa.Llamar("Inventarios", "RegenerarMovimientosdeInventariosKardex", "01/10/2025|31/10/2025|1|1|1|RK1|True|False|||||"));
            Assert.Equal(10m, empresa.Escalar("select sum(cantidadCargo - cantidadAbono) from tblArticuloCosteo where idArticuloServicio = " + rk1));
        }

        /// <summary>A zero-cost entry (5 RZ1 at 0, amount 0) cancelled: its reversal's amount is 0 too, and the regeneration
        /// still pairs it with its cancellation, so the stock is the other entry's 10, not 15.</summary>
        [Fact]
        public void KardexRegeneradoDescuentaUnaEntradaSinImporteCancelada()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno, idCategoria) values ('RZ1', 'GRAPA', 1, 1, 1, 1)");
            long rz1 = Convert.ToInt64(empresa.Escalar("select id from tblArticulos where clave = 'RZ1'"));
            Assert.StartsWith("{success:true", Guardar("2025-10-01", 81, Linea((int)rz1, 1, 10, 4)));
            Assert.StartsWith("{success:true", Guardar("2025-10-02", 82, Linea((int)rz1, 1, 5, 0)));
            long entrada = Convert.ToInt64(empresa.Escalar("select id from tblMovimientosInventarios where clave = 82 and mes = 10"));
            Assert.StartsWith("{success:true", empresa.Llamar("Inventarios", "CancelMovimientoInventarioSL", entrada, "2025-10-03", "12:00"));
            empresa.Ejecutar("delete from tblArticuloCosteo where idArticuloServicio = " + rz1);
            Assert.StartsWith("{success:true", empresa.Llamar("Inventarios", "RegenerarMovimientosdeInventariosKardex", "01/10/2025|31/10/2025|1|1|1|RZ1|True|False|||||"));
            Assert.Equal(10m, empresa.Escalar("select sum(cantidadCargo - cantidadAbono) from tblArticuloCosteo where idArticuloServicio = " + rz1));
        }

        /// <summary>An article with no category (RD1: entry of 10, exit of 3) regenerated twice keeps its 2 costing records and its
        /// stock 7: the regeneration lists the lines whose costing records its delete removes.</summary>
        [Fact]
        public void KardexRegeneradoNoDuplicaLosCosteosDeUnArticuloSinCategoria()
        {
            empresa.Ejecutar("insert into tblArticulos (clave, nombre, idEmpresa, idSucursal, idUnidadMedidaUno) values ('RD1', 'CLAVO', 1, 1, 1)");
            long rd1 = Convert.ToInt64(empresa.Escalar("select id from tblArticulos where clave = 'RD1'"));
            Assert.StartsWith("{success:true", Guardar("2025-10-01", 91, Linea((int)rd1, 1, 10, 4)));
            Assert.StartsWith("{success:true", Guardar("2025-10-02", 92, Linea((int)rd1, 2, 3, 4)));
            for (int vez = 0; vez < 2; vez++)
                empresa.Llamar("Inventarios", "RegenerarMovimientosdeInventariosKardex", "01/10/2025|31/10/2025|1|1|1|RD1|True|False|||||");
            Assert.Equal(2, Convert.ToInt32(empresa.Escalar("select count(*) from tblArticuloCosteo where idArticuloServicio = " + rd1)));
            Assert.Equal(7m, empresa.Escalar("select sum(cantidadCargo - cantidadAbono) from tblArticuloCosteo where idArticuloServicio = " + rd1));
        }
    }
}
