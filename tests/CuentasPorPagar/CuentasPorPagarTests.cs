// Payables jobs through the CuentasPorPagar controller actions, with the services as the web application's Spring
// context builds them, on a company database created by the program's own code on the SQL Server stand-in. Jobs: a
// supplier's key looked up in the capture (BuscarProveedorPorClaveSL), a payables entry with a charge and a credit
// saved (GuardarActualizarMovimientoCXPSL), read back by its number and the supplier's balance taken from it.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using SuperADMINISTRADOR.Tests.Infraestructure;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Web;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Services;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    [Collection("Web")]
    public class CuentasPorPagarTests : IClassFixture<StandInServer>, IDisposable
    {
        readonly BaseDatosDAO dao = new BaseDatosDAO();
        readonly BaseDatos entidad;
        readonly string conexion;
        readonly BaseTemporal aplicacion;

        public CuentasPorPagarTests(StandInServer server)
        {
            string servidor = "127.0.0.1," + server.Port;
            string nombre = "PRUEBACXP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            entidad = RegistroEnAplicacion.Entidad(servidor, nombre);
            string web = Aplicacion.Carpeta();
            dao.CrearBaseDatos(entidad);
            dao.CrearTablas(entidad, web);
            conexion = dao.CrearConexionBaseDatos(entidad);
            aplicacion = new BaseTemporal(
                "<configuration>\n" +
                "  <configSections><sectionGroup name=\"spring\"><section name=\"context\" type=\"Spring.Context.Support.ContextHandler, Spring.Core\" /></sectionGroup></configSections>\n" +
                "  <spring><context><resource uri=\"file://" + Path.Combine(web, "Config", "objects.xml") + "\" /></context></spring>\n" +
                "</configuration>\n");
            File.Copy(Path.Combine(web, "Config", "BaseDatosCreadas.config"), aplicacion.RutaConfig("BaseDatosCreadas.config"));
            aplicacion.Dato("servidor", servidor);
            aplicacion.Dato("nombre", nombre);
            aplicacion.Dato("conexion", conexion);
            aplicacion.Ejecutar(Registrar);

            Ejecutar("IF OBJECT_ID('tblMetodosPagosIngresos') IS NULL CREATE TABLE tblMetodosPagosIngresos (id int IDENTITY(1,1) PRIMARY KEY, clave int, nombre varchar(250), abreviacion varchar(50))"); // TEMPORAL i26
            Ejecutar("insert into tblEmpresas (clave, nombre) values (1, 'EMPRESA PRUEBA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso) values (1, 'ADMIN', 'admin')");
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('D', 'DIARIO')");
            Ejecutar("insert into tblProveedores (clave, nombre, rfc, idEmpresa, idSucursal) values (7, 'ACEROS DEL NORTE', 'ANO010101AA1', 1, 1)");
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (1, 'PROVEEDORES')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (1, 'NOTA DE CARGO')");
            Ejecutar("insert into tblConceptosCargosAbonosCuentasPorPagar (clave, nombre) values (101, 'FACTURA')");
        }

        /// <summary>A purchase invoice kind (its documents go into inventory and post a credit to the supplier), its
        /// series A and two articles.</summary>
        void CatalogosCompras()
        {
            Ejecutar("insert into tblTiposMonedas (clave, nombre) values (1, 'NACIONAL')");
            Ejecutar("insert into tblMonedas (clave, nombre, tipoMoneda) values (1, 'PESOS', 1)");
            Ejecutar("insert into tblTiposDocumentosCompras (clave, nombre) values (2, 'FACTURA')");
            Ejecutar("insert into tblCuentasInventario (clave, nombre) values (1, 'ALMACEN')");
            Ejecutar("insert into tblDocumentosCompras (clave, nombre, idComprobanteTipo, idCuentaInventario, idConceptoInventario, idCxp, idConceptoCxp, idTipoPoliza) values (1, 'FACTURA DE COMPRA', 1, 1, null, 1, 2, 1)"); // TEMPORAL i28: idConceptoInventario 1
            Ejecutar("insert into tblSeriesFoliosDocumentosCompras (clave, idEmpresa, idSucursal, idTipoDocto, serie, nombre) values (1, 1, 1, 1, 'A', 'COMPRAS')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel) values (1, 'FERRETERIA', 1)");
            Ejecutar("insert into tblLineas (idNivel) values (1)");
            Ejecutar("insert into tblClasesArticulo (clave, nombre) values (1, 'ALMACENABLE')");
            Ejecutar("insert into tblArticulos (clave, nombre, idLinea, idClase) values ('T1', 'TORNILLO', 1, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre, idLinea, idClase) values ('T2', 'TUERCA', 1, 1)");
            Ejecutar("insert into tblMovimientosInventarios (idEmpresa, idSucursal, idTipoPoliza, clave, anio, mes, fecha) values (1, 1, 1, 1, 2024, 3, '20240301')"); // TEMPORAL i28
        }

        static void Registrar()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            BaseDatos bd = RegistroEnAplicacion.Entidad((string)dominio.GetData("servidor"), (string)dominio.GetData("nombre"));
            new ServiciosBaseDatos(new BaseDatosDAO()).CrearBaseDatosXML(bd);
            dominio.SetData("baseDatos", bd.ServidorWithoutSlash + "_" + bd.NombreBaseDatos + ".config");
        }

        /// <summary>
        /// Runs an action in the application's domain as a request does (the session names the company database,
        /// company 1, branch 1 and user 1; the transaction is committed at the end) and keeps the text it answers.
        /// </summary>
        internal static void EnPeticion<T>(Func<T, System.Web.Mvc.ActionResult> accion) where T : System.Web.Mvc.Controller, new()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            string baseDatos = (string)dominio.GetData("baseDatos");
            try
            {
                // Read before a request exists (see tests/Services/ScriptsContabilidadTests).
                ContextRegistry.GetContext();
                NHibernateHelper.Instance.GetCurrentTransaction(baseDatos);
                NHibernateHelper.Instance.CloseSessionOn(baseDatos);
                JsonManager.ConvertObjectToJSON(new MovimientoCXP());
                // The web application's culture (Web.config): the client sends dates as dd/MM/yyyy.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
                using (var peticion = new Peticion())
                {
                    SessionManager sm = new SessionManager();
                    sm.currentDataBase = baseDatos;
                    sm.cadenaConexion = (string)dominio.GetData("conexion");
                    sm.idUsuario = "1";
                    sm.idEmpresa = "1";
                    sm.idSucursal = "1";
                    sm.nombreUsuario = "ADMIN";
                    sm.nombreEmpresa = "EMPRESA PRUEBA";
                    sm.nombreSucursal = "MATRIZ";
                    try
                    {
                        T controlador = new T { ControllerContext = peticion.ControllerContext() };
                        accion(controlador).ExecuteResult(peticion.ControllerContext());
                        peticion.Context.Response.Flush();
                        dominio.SetData("respuesta", peticion.Salida.ToString());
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
        }

        static void ProveedorPorClave()
        {
            EnPeticion<CuentasPorPagarController>(c => c.BuscarProveedorPorClaveSL(1, 1, (int)AppDomain.CurrentDomain.GetData("clave")));
        }

        static void GuardarMovimiento()
        {
            EnPeticion<CuentasPorPagarController>(c => c.GuardarActualizarMovimientoCXPSL((string)AppDomain.CurrentDomain.GetData("movimiento")));
        }

        static void MovimientoPorNumero()
        {
            EnPeticion<CuentasPorPagarController>(c => c.BuscarMovimientoPorNumeroCompleto(1, 1, 1, "15/03/2024", 1));
        }

        static void SaldoProveedor()
        {
            EnPeticion<CuentasPorPagarController>(c => c.ObtenerSaldoGeneralProveedor(1, 1, 1, 1));
        }

        string Respuesta(CrossAppDomainDelegate accion)
        {
            aplicacion.Ejecutar(accion);
            return (string)aplicacion.Dato("respuesta");
        }

        [Fact]
        public void ProveedorPorClaveDaSuIdClaveNombreYRfcOFalseSiNoExiste()
        {
            aplicacion.Dato("clave", 7);
            Assert.Equal("true|1|7|ACEROS DEL NORTE||ANO010101AA1", Respuesta(ProveedorPorClave));
            aplicacion.Dato("clave", 8);
            Assert.StartsWith("false|", Respuesta(ProveedorPorClave));
        }

        static MovimientoCXPDetalle Renglon(int idConcepto, decimal importe, long folio)
        {
            return new MovimientoCXPDetalle
            {
                CXP = new CuentaDeCuentaPorPagar { Id = 1 },
                ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = idConcepto },
                Proveedor = new ProveedorDTO { Id = 1 },
                DocuSerie = "F",
                DocuNumero = folio,
                FacturaProveedor = "A-" + folio,
                ImporteCargo = idConcepto == 1 ? importe : 0,
                ImporteAbono = idConcepto == 1 ? 0 : importe,
                CargoAbono = idConcepto == 1 ? "C" : "A",
                FechaVencimiento = new DateTime(2024, 4, 14)
            };
        }

        [Fact]
        public void MovimientoConCargoYAbonoSeGuardaSeLeePorSuNumeroYDaElSaldoDelProveedor()
        {
            var movimiento = new MovimientoCXP
            {
                Empresa = new EmpresaDTO { Id = 1 },
                Sucursal = new SucursalDTO { Id = 1 },
                TipoPoliza = new TipoPoliza { Id = 1 },
                Clave = 1,
                Fecha = new DateTime(2024, 3, 15),
                MovimientosCXPDetalles = new List<MovimientoCXPDetalle> { Renglon(2, 1160m, 10), Renglon(1, 500m, 11) }
            };
            aplicacion.Dato("movimiento", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(movimiento)));

            Assert.StartsWith("{success:true", Respuesta(GuardarMovimiento));
            var leido = (MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(MovimientoCXP), Respuesta(MovimientoPorNumero));
            Assert.Equal(2, leido.MovimientosCXPDetalles.Count);
            Assert.Contains(leido.MovimientosCXPDetalles, d => d.CargoAbono == "A" && d.ImporteAbono == 1160m && d.DocuNumero == 10);
            Assert.Contains(leido.MovimientosCXPDetalles, d => d.CargoAbono == "C" && d.ImporteCargo == 500m && d.DocuNumero == 11);
            Assert.Equal("{success:true, message:'660.000000'}", Respuesta(SaldoProveedor));
        }

        static void GuardarCompra()
        {
            EnPeticion<ComprasController>(c => c.GuardarCompraSL("", "", "", (string)AppDomain.CurrentDomain.GetData("compra"), "15/03/2024", ""));
        }

        static void BuscarCompra()
        {
            EnPeticion<ComprasController>(c => c.BuscarCompraPorParametros(1, 1, 1, "A", 1));
        }

        static CompraDetalle Partida(int idArticulo, decimal cantidad, decimal costo)
        {
            return new CompraDetalle { Articulo = new ArticuloDTO { Id = idArticulo }, Cantidad1 = cantidad, Costo = costo, PrecioBase = costo, Subtotal = cantidad * costo, Total = cantidad * costo * 1.16m,
                Impuestos = new List<CompraImpuesto> { new CompraImpuesto { Tipo = "IVA", Base = cantidad * costo, Importe = cantidad * costo * 0.16m } } };
        }

        [Fact]
        public void CompraDeDosArticulosSeGuardaSeEncuentraYDejaSuExistenciaYSuCuentaPorPagar()
        {
            CatalogosCompras();
            var compra = new Compra
            {
                Empresa = new EmpresaDTO { Id = 1 },
                Sucursal = new SucursalDTO { Id = 1 },
                TipoComprobanteCompra = new TipoComprobanteCompra { Id = 1 },
                IdSerie = 1,
                Serie = "A",
                Folio = 1,
                Proveedor = new ProveedorDTO { Id = 1 },
                Moneda = new Moneda { Id = 1 },
                TipoCambio = 1,
                FacturaProveedor = "FP-77",
                CuentaInventario = new CuentaInventario { Id = 1 },
                Detalle = new List<CompraDetalle> { Partida(1, 10, 5m), Partida(2, 4, 25m) }
            };
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(compra)));

            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            var leida = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), Respuesta(BuscarCompra));
            Assert.Equal(2, leida.Detalle.Count);
            Assert.Equal(174m, leida.Total);
            // The supplier's credit in payables: the purchase's total, its series and folio and the supplier's invoice.
            Assert.Equal("A|174.000000|1|FP-77|A1", Escalar("select concat(cargoAbono,'|',importeAbono,'|',idCompra,'|',facturaProveedor,'|',docuSerie,docuNumero) from tblMovimientosCXPDetalle"));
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

        object Escalar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        void Ejecutar(string sql)
        {
            using (var c = new SqlConnection(conexion))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }
}
