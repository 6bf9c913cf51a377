// Report keys of the treasury screens that no class answered (q31b, issue 29): the daily bank report (015 Tesoreria
// InformeDiariodeBancos: Tesoreria/GuardarParametrosInformeDiariodeBancos, key InformeDiariodeBancos) and the treasury
// accounts' catalogue (015 CatalagosTes/PopupImpresionCuentaTesoreria: Tesoreria/GuardarParametrosCuentaTesoreriaNivel, key
// CuentaTesoreriaNivel).
using System;
using System.Collections.Generic;
using System.IO;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.Base;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Tesoreria
{
    public partial class TesoreriaTests
    {
        static void InformeDiarioDeBancos()
        {
            // The screen's values: title, dates (yyyy/MM/dd), content, order by account, no filters, range, no account levels, own currency.
            ImprimirTesoreria(c => c.GuardarParametrosInformeDiariodeBancos(string.Join("|", new[] { "INFORME DIARIO DE BANCOS", "2026/03/01", "2026/03/31",
                "1", "1", "1", "False", "False", "", "DEL 01/03/2026 AL 31/03/2026", "", "", "", "", "", "False" })));
        }

        static void CatalogoDeCuentas()
        {
            // The popup's values: title, kind of report, order, no filter.
            ImprimirTesoreria(c => c.GuardarParametrosCuentaTesoreriaNivel("CUENTAS DE TESORERIA|1|1|"));
        }

        /// <summary>The action, then Reportes/Visualizador: the texts of its PDF in "textos".</summary>
        static void ImprimirTesoreria(Func<SuperADMINISTRADOR.Web.Controllers.TesoreriaController, System.Web.Mvc.ActionResult> accion)
        {
            var dominio = AppDomain.CurrentDomain;
            EnPeticion(() =>
            {
                var tesoreria = new SuperADMINISTRADOR.Web.Controllers.TesoreriaController();
                tesoreria.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), tesoreria);
                accion(tesoreria);
                // The viewer's licence check refuses every company here: the print is read behind it.
                new SessionManager().idEmpresa = null;
                var reportes = new SuperADMINISTRADOR.Web.Controllers.ReportesController();
                reportes.ControllerContext = new System.Web.Mvc.ControllerContext(new System.Web.HttpContextWrapper(System.Web.HttpContext.Current), new System.Web.Routing.RouteData(), reportes);
                var pdf = new MemoryStream();
                new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(((DataDynamics.ActiveReports.ActiveReport)((System.Web.Mvc.ViewResult)reportes.Visualizador()).ViewData["Report"]).Document, pdf);
                dominio.SetData("textos", string.Join("|", TextoPdf.Textos(pdf.ToArray())));
                return new System.Web.Mvc.EmptyResult();
            });
        }

        /// <summary>A bank account (kind BANCOS, print line 1102 001, in pesos) with a deposit of 1,500.00 and a bank charge of
        /// 35.50 on 10/03/2026 saved from the movement screen.</summary>
        void CuentaBancariaConDepositoYComision()
        {
            // The catalogues of other screens (company, branch, user, bank account of kind BANCOS in pesos, concepts, policy kind).
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblMonedas (clave, nombre) values (1, 'PESOS')");
            Ejecutar("insert into tblTiposCuentasTesoreria (clave, nombre) values (1, 'CAJA'), (2, 'BANCOS')");
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO NORTE', 2, '1102 001')");
            Ejecutar("insert into tblCuentasTesoreriaNivel (idEmpresa, idSucursal, idNivel, idTipoCuenta, idMoneda, codigoContable) values (1, 1, 1, 2, 1, '1102')");
            Ejecutar("insert into tblTiposConceptosIngresoEgresoTesoreria (clave, nombre) values (1, 'BANCARIOS')");
            Ejecutar("insert into tblConceptosIngresoEgresoTesoreria (clave, nombre, idTipoConceptoIngresoEgresoTesoreria) values (10, 'DEPOSITO', 1), (110, 'COMISION BANCARIA', 1)");
            Ejecutar("insert into tblTiposPolizas (clave, nombre, iniciaNumeraciones) values ('I', 'INGRESOS', 1), ('E', 'EGRESOS', 1)");
            // A deposit and a bank charge saved from the movement screen.
            var usuario = new UsuarioDTO { Id = 1 };
            var mov = new MovimientoTesoreria
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, TipoPoliza = new TipoPoliza { Id = 2 },
                Clave = 7, Fecha = new DateTime(2026, 3, 10), Hora = new DateTime(2026, 3, 10),
                MovimientosTesoreriaDetalles = new List<MovimientoTesoreriaDetalle>
                {
                    new MovimientoTesoreriaDetalle { CT = new CuentaTesoreriaNivel { Id = 1 }, ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria { Id = 1 }, IngresoEgreso = "I", ImporteIngreso = 1500m, Referencia = "DEPOSITO MARZO", Usuario = usuario },
                    new MovimientoTesoreriaDetalle { CT = new CuentaTesoreriaNivel { Id = 1 }, ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria { Id = 2 }, IngresoEgreso = "E", ImporteEgreso = 35.5m, Referencia = "COMISION", Usuario = usuario },
                }
            };
            aplicacion.Dato("movimiento", JsonManager.ConvertObjectToJSON(mov));
            aplicacion.Ejecutar(GuardarMovimiento);
            Assert.StartsWith("{success:true", (string)aplicacion.Dato("respuesta"));
        }

        [Fact]
        public void ElInformeDiarioDeBancosImprimeLosMovimientosDeLaCuentaBancaria()
        {
            CuentaBancariaConDepositoYComision();

            aplicacion.Ejecutar(InformeDiarioDeBancos);

            string textos = (string)aplicacion.Dato("textos");
            Assert.True(textos.Contains("INFORME DIARIO DE BANCOS") && textos.Contains("BANCO NORTE") && textos.Contains("DEPOSITO MARZO"), textos);
            Assert.True(textos.Contains("1,500.00") && textos.Contains("35.50"), textos);
        }

        [Fact]
        public void ElCatalogoDeCuentasDeTesoreriaImprimeLaCuentaGuardada()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal) values (1, 'ADMIN', 'admin', 1, 1)");
            Ejecutar("insert into tblBancos (clave, nombre) values (1, 'BANCOMER')");
            Ejecutar("insert into tblMonedas (clave, nombre) values (1, 'PESOS')");
            Ejecutar("insert into tblTiposCuentasTesoreria (clave, nombre) values (2, 'BANCOS')");
            aplicacion.Ejecutar(GuardarCuentaYChequera);
            Assert.Equal("true||true||", (string)aplicacion.Dato("respuesta"));

            aplicacion.Ejecutar(CatalogoDeCuentas);

            string textos = (string)aplicacion.Dato("textos");
            Assert.True(textos.Contains("CUENTAS DE TESORERIA") && textos.Contains("BANCO NORTE 0123") && textos.Contains("BANCOS"), textos);
            Assert.True(textos.Contains("PESOS") && textos.Contains("BANCOMER"), textos);
        }

        static void EstadoDeCuentaImpreso()
        {
            // The statement popup of account 1 at 31/03/2026, month 3 to 3, not annualised, no columns, by date.
            ImprimirTesoreria(c => c.GuardarParametrosEstadodeCuentaSL("ESTADO DE CUENTA BANCARIO", 1, "2026/03/31", 1, 1, false, "", "", "", 3, 3, false, 1, ""));
        }

        static void EstadoDeCuentaAnualizadoImpreso()
        {
            ImprimirTesoreria(c => c.GuardarParametrosEstadodeCuentaSL("ESTADO DE CUENTA ANUALIZADO", 1, "2026/03/31", 1, 1, true, "", "", "", 1, 3, false, 1, ""));
        }

        [Fact]
        public void ElEstadoDeCuentaDeTesoreriaImprimeLaCuentaConSusCargosYAbonos()
        {
            CuentaBancariaConDepositoYComision();

            aplicacion.Ejecutar(EstadoDeCuentaImpreso);

            string textos = (string)aplicacion.Dato("textos");
            Assert.True(textos.Contains("ESTADO DE CUENTA BANCARIO") && textos.Contains("BANCO NORTE") && textos.Contains("1,464.50"), textos);
            // Its lines' subreport (subRptAuxiliaresTes, built per account in the account footer from the rows' Auxiliar): each movement.
            Assert.True(textos.Contains("DEPOSITO MARZO") && textos.Contains("COMISION BANCARIA") && textos.Contains("35.500000"), textos);

            aplicacion.Ejecutar(EstadoDeCuentaAnualizadoImpreso);
            textos = (string)aplicacion.Dato("textos");
            Assert.True(textos.Contains("ESTADO DE CUENTA ANUALIZADO") && textos.Contains("1,464.50") && textos.Contains("DEPOSITO MARZO") && textos.Contains("Total Marzo"), textos);
        }
    }
}
