// Petty cash through the controller actions as the capture screen (CapturaCajaChica) and the fixed-fund screen
// (AsignacionFondoFijoCajaChica) call them, on a company database created by the program's own code.
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Tesoreria
{
    [Collection("Web")]
    public class CajaChicaTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        public CajaChicaTests(StandInServer server) : base(server, "PRUEBACAJACHICA") { }

        static string Dato(string nombre)
        {
            return (string)AppDomain.CurrentDomain.GetData(nombre);
        }

        static void Encabezado()
        {
            EnPeticion(() => new TesoreriaController().GuardarEncabezadoCajaChica(1, 1, 1, 2026, 3, 10));
        }

        static void GuardarLinea()
        {
            EnPeticion(() => new TesoreriaController().GuardarActualizarCajaChicaDetalle(EncryptionHelper.Base64Encode(Dato("linea")), 1));
        }

        static void GuardarCaja()
        {
            EnPeticion(() => new TesoreriaController().GuardarActualizarCajaChica(EncryptionHelper.Base64Encode(Dato("caja"))));
        }

        static void BuscarCaja()
        {
            EnPeticion(() => new TesoreriaController().BuscarMovimientoPorMesDia(1, 1, 1, 2026, 3, 10));
        }

        static void UsarEnCheque()
        {
            var c = new TesoreriaController();
            EnPeticion(() => c.AplicarMovUsadosEnCheque(Dato("ids")));
            EnPeticion(() => c.CajaChicaDetalleEliminar(Dato("ids").Split(',')[0]));
            EnPeticion(() => c.CajaChicaEnCheque(1));
        }

        static void Reposicion()
        {
            EnPeticion(() => new TesoreriaController().ObtenerMovimientosCajaChica(1, 1, 1, "2026/03/01", "2026/03/31"));
            AppDomain.CurrentDomain.SetData("respuesta", Dato("respuesta").Replace("message: '", "message:'"));
        }

        static void GuardarFondo()
        {
            EnPeticion(() => new TesoreriaController().GuardarActualizarAsignacionFondoFijoCajaChica(Dato("fondo")));
        }

        static void BuscarFondo()
        {
            var c = new TesoreriaController();
            EnPeticion(() => c.ObtenerUltimoMesFondoFijoCaja(2026));
            AppDomain.CurrentDomain.SetData("ultimo", AppDomain.CurrentDomain.GetData("respuesta"));
            EnPeticion(() => c.BuscarFondoFijoCaja(1, 2026, 3));
        }

        static void Opciones()
        {
            var c = new TesoreriaController();
            EnPeticion(() => c.ObtenerConfiguracionesCajaChicaSL(1, 1));
            string respuestas = Dato("respuesta");
            EnPeticion(() => c.bloquearAltaTiposCajaChica());
            respuestas += Dato("respuesta");
            EnPeticion(() => c.ObtenerAplicaVehiculo(2));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + Dato("respuesta"));
        }

        static void GenerarDiot()
        {
            EnPeticion(() =>
            {
                // The web application runs in es-MX (Web.config), whose dates the DIOT's SQL is built with.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
                var controlador = new TesoreriaController();
                controlador.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), controlador);
                return controlador.GenerarDiot(1, 3, 2026);
            });
        }

        static void Verificador()
        {
            var dominio = AppDomain.CurrentDomain;
            EnPeticion(() =>
            {
                var controlador = new TesoreriaController();
                controlador.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), controlador);
                // As the capture screen prints its day: lines, by kind and date, no company break, its company, branch and kind.
                controlador.GuardarParametrosVerificadorCajaChica(string.Join("|", new[] { "VERIFICADOR DE CAJA CHICA", "20260310", "20260310", "1", "cc.fecha", "ninguno", "False",
                    " where (e.Clave = 1) and (s.Clave = 1) and (tcc.clave = 1) ", "DEL 10/03/2026", "0" }));
                dominio.SetData("filas", ((System.Collections.IList)((ParametrosReporteDTO)System.Web.HttpContext.Current.Session["ImpresionParametros"]).ListObject).Count);
                // The viewer's licence check refuses every company here: the print is read behind it.
                new SessionManager().idEmpresa = null;
                var reportes = new ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                var pdf = new System.IO.MemoryStream();
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)((System.Web.Mvc.ViewResult)reportes.Visualizador()).ViewData["Report"]).Document, pdf);
                dominio.SetData("textos", string.Join("|", SuperADMINISTRADOR.Tests.Base.TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
        }

        static void Gastos()
        {
            var dominio = AppDomain.CurrentDomain;
            var gasto = new Gasto
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, Nombre = "RENTA MARZO", Factura = "R-10",
                Fecha = new DateTime(2026, 3, 5), Proveedor = new ProveedorDTO { Id = 1 }, Subtotal = 1000m, Iva = 160m, Total = 1160m,
                InformacionGenerica = new InformacionGenerica()
            };
            string respuestas = "";
            foreach (string factura in new[] { "R-10", "R-11" })
            {
                gasto.Factura = factura;
                EnPeticion(() => new ConfigController().GrabarEntidad(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(gasto)), "Gasto"));
                respuestas += Dato("respuesta").Substring(0, 4);
                gasto.Clave = 2;
            }
            var c = new TesoreriaController();
            EnPeticion(() => c.SiguienteClaveGastoporEmpresaSucursal(1, 1));
            respuestas += "|" + Dato("respuesta");
            EnPeticion(() => c.BuscarFacturaProveedorGasto(1, "R-10", 2));
            respuestas += "|" + Dato("respuesta").Contains("RENTA MARZO");
            EnPeticion(() => c.BuscarGastoClave(1, 1, 2));
            dominio.SetData("respuesta", respuestas + "|" + Dato("respuesta"));
        }

        static void GastosDelProveedor()
        {
            EnPeticion(() => new TesoreriaController().ObtenerGastosProveedor(1, 1, 1, ""));
        }

        static void MantenimientoDiot()
        {
            var c = new TesoreriaController();
            var diot = new Diot { Id = 1, ProveedorClave = 5, ProveedorNombre = "PAPELERA DEL NORTE", ProveedorRFC = "PNO010101AAA", Factura = "A-1 CORREGIDA",
                Fecha = new DateTime(2026, 3, 10), SubTotal = 100m, SubtotalGrabado = 90m, IvaGrabado = 14.4m };
            EnPeticion(() => c.ActualizarDeclaracion(JsonManager.ConvertObjectToJSON(diot)));
            EnPeticion(() => c.MarcarNoUsado(JsonManager.ConvertObjectToJSON(diot), 3, 2026));
        }

        static void Vales()
        {
            var vale = new Vale
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, Descripcion = "ANTICIPO DE VIATICOS", Proveedor = "JUAN PEREZ",
                Tipo = new TipoVale { Id = 1 }, Total = 500m, Fecha = new DateTime(2026, 3, 10), InformacionGenerica = new InformacionGenerica()
            };
            string respuestas = "";
            for (int i = 0; i < 2; i++)
            {
                EnPeticion(() =>
                {
                    // A refused save logs the request's address.
                    var config = new ConfigController();
                    config.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), config);
                    return config.GrabarEntidad(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(vale)), "Vale");
                });
                respuestas += Dato("respuesta").Substring(0, Math.Min(40, Dato("respuesta").Length)) + "\n";
            }
            var c = new TesoreriaController();
            EnPeticion(() => c.SiguienteClaveValeporEmpresaSucursal(1, 1));
            respuestas += Dato("respuesta") + "\n";
            EnPeticion(() => c.BuscarValePorFolio(1, 1, 1));
            AppDomain.CurrentDomain.SetData("respuesta", respuestas + Dato("respuesta"));
        }

        void Catalogos()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblTiposCajaChica (idEmpresa, idSucursal, clave, nombre) values (1, 1, 1, 'CAJA OFICINA')");
            Ejecutar("insert into tblTiposCajaChicaDetalle (idEmpresa, clave, nombre, aplicaVehiculo) values (1, 1, 'PAPELERIA', 0)");
            Ejecutar("insert into tblTiposCajaChicaDetalle (idEmpresa, clave, nombre, aplicaVehiculo) values (1, 2, 'GASOLINA', 1)");
            Ejecutar("insert into tblProveedores (clave, nombre) values (5, 'PAPELERA DEL NORTE')");
        }

        static CajaChicaDetalle Linea(long id, int tipo, string concepto, decimal total)
        {
            return new CajaChicaDetalle
            {
                Id = id, Proveedor = new ProveedorDTO { Id = 1 }, Tipo = new TipoCajaChicaDetalle { Id = tipo }, Concepto = concepto,
                Factura = "F-" + concepto.Length, Subtotal = total / 1.16m, Iva = total - total / 1.16m, Total = total,
                ComprobantesXML = new List<CajaChicaDetalleXML> { new CajaChicaDetalleXML { Orden = 1, UUID = "UUID-" + concepto } }
            };
        }

        [Fact]
        public void LaCajaDelDiaSeCapturaLineaALineaSeGuardaEnteraYSeMarcaUsadaEnCheque()
        {
            Catalogos();
            Ejecutar("insert into tblAsignacionesFondoFijoCajaChica (idTipoCajaChica, anio, mes) values (1, 2026, 3)");
            Ejecutar("insert into tblAsignacionesFondoFijoCajaChicaDetalle (idAsignacionFondoFijoCajaChica, importe, fechaInicio) values (1, 5000, '20260301')");
            // The screen makes the header first, then saves each line as it is captured.
            aplicacion.Ejecutar(Encabezado);
            Assert.Equal("{success:true,message:'1'}", (string)aplicacion.Dato("respuesta"));
            aplicacion.Dato("linea", JsonManager.ConvertObjectToJSON(Linea(0, 1, "HOJAS", 116m)));
            aplicacion.Ejecutar(GuardarLinea);
            Assert.Equal("{success:true,message:'1'}", (string)aplicacion.Dato("respuesta"));
            aplicacion.Dato("linea", JsonManager.ConvertObjectToJSON(Linea(0, 2, "GASOLINA", 580m)));
            aplicacion.Ejecutar(GuardarLinea);

            // The save of the whole box: the first line changed, the second kept, a third added.
            var caja = new CajaChica
            {
                Id = 1, Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoCajaChica = new TipoCajaChica { Id = 1 },
                Anio = 2026, Mes = 3, Dia = 10, Fecha = new DateTime(2026, 3, 10),
                Detalle = new List<CajaChicaDetalle> { Linea(1, 1, "HOJAS Y SOBRES", 232m), Linea(2, 2, "GASOLINA", 580m), Linea(0, 1, "CLIPS", 58m) }
            };
            aplicacion.Dato("caja", JsonManager.ConvertObjectToJSON(caja));
            aplicacion.Ejecutar(GuardarCaja);
            var guardada = (CajaChica)JsonManager.ConvertJsonToObject(typeof(CajaChica), Mensaje());
            Assert.Equal(5000m - 870m, guardada.Saldo);
            Assert.Equal("1:HOJAS Y SOBRES|2:GASOLINA|3:CLIPS", Consultar("select id, concepto from tblCajasChicaDetalle order by orden"));
            Assert.Equal("1:UUID-HOJAS Y SOBRES|2:UUID-GASOLINA|3:UUID-CLIPS", Consultar("select idCajaChicaDetalle, uUID from tblCajasChicaDetalleXML order by idCajaChicaDetalle"));

            aplicacion.Ejecutar(BuscarCaja);
            var encontrada = (CajaChica)JsonManager.ConvertJsonToObject(typeof(CajaChica), Mensaje());
            Assert.Equal(new object[] { 1, 3, 4130m, "PAPELERIA" }, new object[] { encontrada.Id, encontrada.Detalle.Count, encontrada.Saldo, encontrada.Detalle[0].Tipo.Nombre });

            // Marked as used in a cheque: the cheque's replenishment no longer offers them, and a used line is not deleted.
            aplicacion.Dato("ids", "1,3");
            aplicacion.Ejecutar(UsarEnCheque);
            Assert.Equal("{success:true,message:'1'}", (string)aplicacion.Dato("respuesta"));
            Assert.Equal("1:True|2:False|3:True", Consultar("select id, usadoCheque from tblCajasChicaDetalle order by id"));
            aplicacion.Ejecutar(Reposicion);
            var libres = (List<CajaChicaDetalle>)JsonManager.ConvertJsonToObject(typeof(List<CajaChicaDetalle>), Mensaje());
            Assert.Equal(new object[] { 2L, 580m }, new object[] { Assert.Single(libres).Id, libres[0].Total });
        }

        [Fact]
        public void ElFondoFijoDelMesSeGuardaSeCambiaYProponeElMesSiguiente()
        {
            Catalogos();
            Ejecutar("insert into tblMeses (clave, nombre) values (1, 'ENERO')");
            Ejecutar("insert into tblMeses (clave, nombre) values (2, 'FEBRERO')");
            Ejecutar("insert into tblMeses (clave, nombre) values (3, 'MARZO')");
            var fondo = new AsignacionFondoFijoCajaChica
            {
                Anio = 2026, Clave = new Mes { Id = 3 }, TipoCajaChica = new TipoCajaChica { Id = 1 },
                AsignacionFondoFijoCajaChicaDetalles = new List<AsignacionFondoFijoCajaChicaDetalle>
                {
                    new AsignacionFondoFijoCajaChicaDetalle { Importe = 3000m, FechaInicio = new DateTime(2026, 3, 1) },
                    new AsignacionFondoFijoCajaChicaDetalle { Importe = 1000m, FechaInicio = new DateTime(2026, 3, 15) },
                }
            };
            aplicacion.Dato("fondo", JsonManager.ConvertObjectToJSON(fondo));
            aplicacion.Ejecutar(GuardarFondo);
            var guardado = (AsignacionFondoFijoCajaChica)JsonManager.ConvertJsonToObject(typeof(AsignacionFondoFijoCajaChica), Mensaje());
            Assert.Equal(2, guardado.AsignacionFondoFijoCajaChicaDetalles.Count);

            // Saved again with the first amount changed, the second dropped and another added.
            guardado.AsignacionFondoFijoCajaChicaDetalles = new List<AsignacionFondoFijoCajaChicaDetalle>(guardado.AsignacionFondoFijoCajaChicaDetalles);
            guardado.AsignacionFondoFijoCajaChicaDetalles.RemoveAt(1);
            guardado.AsignacionFondoFijoCajaChicaDetalles[0].Importe = 3500m;
            guardado.AsignacionFondoFijoCajaChicaDetalles.Add(new AsignacionFondoFijoCajaChicaDetalle { Importe = 500m, FechaInicio = new DateTime(2026, 3, 20) });
            aplicacion.Dato("fondo", JsonManager.ConvertObjectToJSON(guardado));
            aplicacion.Ejecutar(GuardarFondo);
            Assert.Equal("3500.000000:1|500.000000:1", Consultar("select importe, idAsignacionFondoFijoCajaChica from tblAsignacionesFondoFijoCajaChicaDetalle order by fechaInicio"));

            aplicacion.Ejecutar(BuscarFondo);
            Assert.Equal("4", (string)aplicacion.Dato("ultimo"));
            string json = (string)aplicacion.Dato("respuesta");
            Assert.StartsWith("{success:true", json);
            var encontrado = (AsignacionFondoFijoCajaChica)JsonManager.ConvertJsonToObject(typeof(AsignacionFondoFijoCajaChica), json.Substring(json.IndexOf("message:'") + 9).TrimEnd('}').TrimEnd('\'').Replace("\\'", "'"));
            Assert.Equal(new object[] { 3, "MARZO", 2 }, new object[] { encontrado.Clave.Id, encontrado.Clave.Nombre, encontrado.AsignacionFondoFijoCajaChicaDetalles.Count });
        }

        [Fact]
        public void ElVerificadorImprimeLasLineasDeLaCajaDelDia()
        {
            Catalogos();
            Ejecutar("insert into tblCajasChica (idEmpresa, idSucursal, idTipoCajaChica, anio, mes, dia, fecha) values (1, 1, 1, 2026, 3, 10, '20260310')");
            Ejecutar("insert into tblCajasChica (idEmpresa, idSucursal, idTipoCajaChica, anio, mes, dia, fecha) values (1, 1, 1, 2026, 3, 11, '20260311')");
            Ejecutar("insert into tblCajasChicaDetalle (idCajaChica, idProveedor, idTipoCajaChicaDetalle, concepto, subtotal, iva, total) values (1, 1, 1, 'HOJAS', 100, 16, 116)");
            Ejecutar("insert into tblCajasChicaDetalle (idCajaChica, idProveedor, idTipoCajaChicaDetalle, concepto, subtotal, iva, total) values (2, 1, 1, 'TONER', 500, 80, 580)");

            aplicacion.Ejecutar(Verificador);

            Assert.Equal(1, (int)aplicacion.Dato("filas"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.True(textos.Contains("HOJAS") && textos.Contains("PAPELERA DEL NORTE") && !textos.Contains("TONER"), textos);
        }

        [Fact]
        public void LosGastosSeGuardanSeNumeranYSeOfrecenAlChequeQueNoLosPaga()
        {
            Catalogos();

            aplicacion.Ejecutar(Gastos);

            string[] respuestas = ((string)aplicacion.Dato("respuesta")).Split('|');
            Assert.Equal(new[] { "truetrue", "3", "True" }, new[] { respuestas[0], respuestas[1], respuestas[2] });
            Assert.Equal("1:R-10|2:R-11", Consultar("select clave, factura from tblGastos order by clave"));
            Ejecutar("update tblGastos set idCheque = 9 where clave = 1");
            string json = respuestas[3];
            var encontrado = (Gasto)JsonManager.ConvertJsonToObject(typeof(Gasto), EncryptionHelper.Base64Decode(json.Substring(23, json.Length - 25)));
            Assert.Equal(new object[] { "R-11", 1160m, "PAPELERA DEL NORTE" }, new object[] { encontrado.Factura, encontrado.Total, encontrado.Proveedor.Nombre });
            // The expense a cheque pays is no longer offered to another.
            aplicacion.Ejecutar(GastosDelProveedor);
            string lista = (string)aplicacion.Dato("respuesta");
            var gastos = (List<Gasto>)JsonManager.ConvertJsonToObject(typeof(List<Gasto>), EncryptionHelper.Base64Decode(lista.Substring(lista.IndexOf('\'') + 1, lista.LastIndexOf('\'') - lista.IndexOf('\'') - 1)));
            Assert.Equal("R-11", Assert.Single(gastos).Factura);
        }

        [Fact]
        public void ElValeSeGuardaUnaSolaVezPorFolioYSeEncuentra()
        {
            Catalogos();
            Ejecutar("insert into tblTiposVales (clave, nombre) values (1, 'VIATICOS')");

            aplicacion.Ejecutar(Vales);

            string[] respuestas = ((string)aplicacion.Dato("respuesta")).Split('\n');
            Assert.StartsWith("true|", respuestas[0]);
            Assert.Equal("false|Ya existe un Vale con ese Folio.", respuestas[1]);
            Assert.Equal("2", respuestas[2]);
            var vale = (Vale)JsonManager.ConvertJsonToObject(typeof(Vale), respuestas[3]);
            Assert.Equal(new object[] { "ANTICIPO DE VIATICOS", 500m, "VIATICOS" }, new object[] { vale.Descripcion, vale.Total, vale.Tipo.Nombre });
        }

        [Fact]
        public void LaDiotDelMesTomaLosGastosDeCajaChicaUsadosEnCheque()
        {
            Catalogos();
            Ejecutar("update tblProveedores set rfc = 'PNO010101AAA'");
            Ejecutar("insert into tblCajasChica (idEmpresa, idSucursal, idTipoCajaChica, anio, mes, dia, fecha) values (1, 1, 1, 2026, 3, 10, '20260310')");
            Ejecutar("insert into tblCajasChicaDetalle (idCajaChica, idProveedor, factura, subtotal, iva, total, subtotalGrabado, ivaGrabado, usadoCheque) values (1, 1, 'A-1', 100, 16, 116, 100, 16, 1)");
            Ejecutar("insert into tblCajasChicaDetalle (idCajaChica, idProveedor, factura, subtotal, iva, total, subtotalGrabado, ivaGrabado, usadoCheque) values (1, 1, 'A-2', 50, 8, 58, 50, 8, 0)");

            aplicacion.Ejecutar(GenerarDiot);

            string json = (string)aplicacion.Dato("respuesta");
            Assert.True(json.StartsWith("{success:true"), json);
            Assert.Equal("PNO010101AAA:100.000000", Consultar("select proveedorRFC, subtotalGrabado from tblDiot"));
            string lista = json.Substring(json.IndexOf("Lista:'") + 7);
            var totales = (List<DiotTotal>)JsonManager.ConvertJsonToObject(typeof(List<DiotTotal>), EncryptionHelper.Base64Decode(lista.Substring(0, lista.IndexOf('\''))));
            Assert.Equal(new object[] { "Total", 100m }, new object[] { totales[totales.Count - 1].Nombre, totales[totales.Count - 1].Importe });

            // The declaration's maintenance corrects the row and then marks it as not used: left out of the month.
            aplicacion.Ejecutar(MantenimientoDiot);
            Assert.Equal("A-1 CORREGIDA:90.000000", Consultar("select factura, subtotalGrabado from tblDiot"));
            Assert.Equal("True:", Consultar("select noAplicado, fechaAplicado from tblDiot"));
        }

        [Fact]
        public void LasOpcionesDeLaCapturaSeLeenDeLaConfiguracionYDelPerfil()
        {
            Catalogos();
            Ejecutar("insert into tblPerfiles (clave, nombre, bloquearAltaTiposCajaChica) values (1, 'CAJERO', 1)");
            Ejecutar("update tblUsuarios set idPerfil = 1");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosCajaChicaProveedor', '1', 1, 1)");
            Ejecutar("insert into tblConfiguracionGlobal (campo, valor, idEmpresa, idSucursal) values ('DiversosCajaChicaUtilizaCortes', 'true', 1, 1)");

            aplicacion.Ejecutar(Opciones);

            Assert.Equal("{success:true,message:'1|true|false'}{success:true,message:'1'}{success:true,message:'1'}", (string)aplicacion.Dato("respuesta"));
        }
    }
}
