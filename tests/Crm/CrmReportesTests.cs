// CRM prints that Reportes/Visualizador answers from their report keys: the opportunities' follow-up (Forecast), the
// sales cycle's stages (EtapaVenta), the prospecting follow-up (ProspectoComportamiento), the general information
// board (TableroInformacionGeneral) and the loyalty cards' movements verifier (TarjetaDetalleMovimientosListado).
using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Tests.SqlServer;
using SuperADMINISTRADOR.Tests.Tesoreria;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Crm
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, not in parallel, so these print
    /// tests never overlap with other classes of the "Web" collection.
    /// </summary>
    [Collection("Web")]
    public class CrmReportesTests : PruebasPorPeticion, IClassFixture<StandInServer>
    {
        /// <summary>
        /// xUnit creates the server fixture once for this class and passes it to every test's
        /// constructor; the string handed to the base class is this class's own.
        /// </summary>
        public CrmReportesTests(StandInServer server) : base(server, "PRUEBACRMREP") { }

        /// <summary>
        /// Gives the controller a ControllerContext built on the request context that
        /// ImprimirEnPeticion supplies, so the printing action works against that request.
        /// </summary>
        static CrmController Crm(System.Web.HttpContextBase contexto)
        {
            var crm = new CrmController();
            crm.ControllerContext = new System.Web.Mvc.ControllerContext(contexto, new System.Web.Routing.RouteData(), crm);
            return crm;
        }

        /// <summary>
        /// Company and branch with key 1, which the rows inserted by the tests below point to
        /// through idEmpresa and idSucursal 1.
        /// </summary>
        void Empresa()
        {
            Ejecutar("insert into tblEmpresas (clave, nombre, rfc) values (1, 'EMPRESA PRUEBA', 'EPR010101AAA')");
            Ejecutar("insert into tblSucursales (clave, nombre, idEmpresa) values (1, 'MATRIZ', 1)");
        }

        /// <summary>015 CRM/PopupImpresionForecast: the opportunities closing in March, cost and profit from the estimated profit %.</summary>
        [Fact]
        public void ElSeguimientoDeOportunidadesImprimeCostoYUtilidad()
        {
            Empresa();
            Ejecutar("insert into tblClientes (clave, nombre, nombreCorto, idEmpresa, idSucursal) values (1, 'ABARROTES ACME', 'ACME', 1, 1)");
            Ejecutar("insert into tblEstadosOportunidad (clave, nombre) values (1, 'ABIERTA')");
            // Worked: 10000 at 25 % estimated profit prints a profit of 2,500.00 and a cost of
            // 7,500.00. The second opportunity closes in the following month, outside the range
            // passed below, so it must not print.
            Ejecutar("insert into tblOportunidades (idEmpresa, idSucursal, clave, nombre, monto, porcentajeUtilidadEstimada, porcentajeAvance, idEstado, idCliente, fechaEstimadaCierre) values "
                + "(1, 1, 1, 'EQUIPAR SUCURSAL NORTE', 10000, 25, 40, 1, 1, '20260320'), (1, 1, 2, 'RENOVAR VITRINAS', 5000, 10, 10, 1, 1, '20260420')");

            // The arguments are the period's first and last day, the screen's from clause with its
            // joins, and 1. The call runs inside aplicacion.Ejecutar, so its response and printed
            // texts come back through aplicacion.Dato.
            aplicacion.Ejecutar(() => ImprimirEnPeticion(c => Crm(c).GuardarParametrosForecast("20260301", "20260331",
                " from Oportunidad o left join o.Consignado con left join o.Cliente cliente left join o.Agrupador agrupador ", 1)));

            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("EQUIPAR SUCURSAL NORTE", textos);
            Assert.Contains("7,500.00", textos);
            Assert.Contains("2,500.00", textos);
            Assert.DoesNotContain("RENOVAR VITRINAS", textos);
        }

        /// <summary>015 CRM/PopupSubEtapas: each sub-stage under its stage.</summary>
        [Fact]
        public void LasEtapasDeVentaSeImprimenConSusSubEtapas()
        {
            Ejecutar("insert into tblEtapasVentasPrimerNivel (clave, nombre) values (5, 'VENTA DIRECTA')");
            // idEtapaPadre 1 points at the first-level row's id, not at its clave 5. The orden
            // values 1 and 2 decide which sub-stage prints first.
            Ejecutar("insert into tblEtapasVentas (clave, nombre, orden, puntaje, idEtapaPadre) values (1, 'PROSPECCION', 1, 15, 1), (2, 'PROPUESTA', 2, 30, 1)");

            aplicacion.Ejecutar(() => ImprimirEnPeticion(c => Crm(c).GuardarParametrosSubEtapasVentas()));

            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("VENTA DIRECTA", textos);
            // Passing textos as the message shows the whole print when the order check fails.
            Assert.True(textos.IndexOf("PROSPECCION") < textos.IndexOf("PROPUESTA"), textos);
        }

        /// <summary>015 CRM/PopupSeguimientoProspectacion: per seller with a goal, the year's prospects by month, open and converted.</summary>
        [Fact]
        public void ElSeguimientoDeProspectacionCuentaPorMesLosAbiertosYConvertidos()
        {
            Empresa();
            // The profile carries numeroProspectosMensuales, the seller's goal. Only the first
            // user has esVendedor 1, so the second must not appear.
            Ejecutar("insert into tblPerfiles (clave, nombre, accesoWeb, noUsarCosto, numeroProspectosMensuales) values (1, 'VENTAS', 0, 0, 5)");
            Ejecutar("insert into tblUsuarios (clave, nombre, claveAcceso, idEmpresa, idSucursal, idPerfil, esVendedor) values (1, 'LAURA VENDEDORA', 'v', 1, 1, 1, 1), (2, 'CAJERO', 'c', 1, 1, 1, 0)");
            // Two prospects are open in the year, and a third, registered earlier, was converted,
            // so the print has both open and converted entries to show.
            Ejecutar("insert into tblProspectos (idEmpresa, idSucursal, clave, nombre, idVendedor, alta, fechaConversion) values "
                + "(1, 1, 1, 'A', 1, '20260305', null), (1, 1, 2, 'B', 1, '20260310', null), (1, 1, 3, 'C', 1, '20260201', '20260315')");

            aplicacion.Ejecutar(() => ImprimirEnPeticion(c => Crm(c).ImpresionSeguimientoProspectacion("", "SEGUIMIENTO DE PROSPECTACION", 2026)));

            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("LAURA VENDEDORA", textos);
            Assert.DoesNotContain("CAJERO", textos);
            Assert.Contains("Convertidos", textos);
        }

        /// <summary>015 CRM/PopupEnviarPanelCorreo, printed (not mailed): the blocks of the modules chosen.</summary>
        [Fact]
        public void ElTableroDeInformacionGeneralImprimeLosModulosElegidos()
        {
            // Only VerVentas is true, so the sales block prints and the portfolio block, though
            // filled in, must not.
            var tablero = new TableroPanelInformacion
            {
                VerVentas = true, VerCXC = false,
                Ventas = new InfoVentas { Periodo1VentasMensual = "MARZO 2026", Importe1VentasMensual = 125430.5m },
                Cartera = new InfoCartera { TextoTituloCartera = "CARTERA VENCIDA", Importe30 = 999.99m },
            };
            // '&' and '+' in the JSON are replaced by _amp_ and _mas_ before sending. The text
            // reaches the action through the AppDomain data slot "json" because the call runs
            // inside aplicacion.Ejecutar.
            string json = JsonManager.ConvertObjectToJSON(tablero).Replace("&", "_amp_").Replace("+", "_mas_");
            aplicacion.Dato("json", json);

            aplicacion.Ejecutar(() => ImprimirEnPeticion(c => Crm(c).EnviarTableroCorreo((string)AppDomain.CurrentDomain.GetData("json"), "", "TABLERO GENERAL", false, "", "")));

            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("MARZO 2026", textos);
            // 125430.5 prints with a thousands separator and two decimals.
            Assert.Contains("125,430.50", textos);
            Assert.DoesNotContain("CARTERA VENCIDA", textos);
        }

        /// <summary>015 CRM/ProgramaLealtad/VerificadordeMovimientosdeTarjeta: the card's movement lines of the period.</summary>
        [Fact]
        public void ElVerificadorDeMovimientosDeTarjetaImprimeSusRenglones()
        {
            Empresa();
            Ejecutar("insert into tblTipoTarjetaParaPuntos (clave, nombre) values (1, 'CLIENTE FRECUENTE')");
            Ejecutar("insert into tblTarjetasDePuntos (idEmpresa, idSucursal, codigoTarjeta, nombrePersona, telefono, saldo, idTipoTarjeta) values (1, 1, 'T-100', 'MARIA GARZA', '8183333333', 40, 1)");
            Ejecutar("insert into tblArticulos (clave, nombre) values ('CAFE1', 'CAFE TOSTADO 1KG')");
            Ejecutar("insert into tblMovimientoTarjeta (idEmpresa, idSucursal, idTarjeta, fecha, folio) values (1, 1, 1, '20260310', 7)");
            // 2 units at 20 points each give a totalPuntos of 40, the card's saldo.
            Ejecutar("insert into tblMovimientosTarjetaDetalle (idMovimientosTarjeta, fecha, idArticulo, cantidad, cantidadAbono, puntosUnitario, totalPuntos, referenciaManual) values (1, '20260310', 1, 2, 2, 20, 40, '')");

            // A single pipe-separated parameter string: the title, the period's first and last
            // day, the card code among the later fields, and the flags the screen sends.
            aplicacion.Ejecutar(() => ImprimirEnPeticion(c => Crm(c).GenerarImpresiondeVerificadordeMovimientosdeTarjeta(
                "VERIFICADOR DE MOVIMIENTOS DE TARJETAS|20260301|20260331|||T-100||false||false|false||false|false|2|0")));

            Assert.Equal("{success:true}", (string)aplicacion.Dato("respuesta"));
            string textos = (string)aplicacion.Dato("textos");
            Assert.Contains("MARIA GARZA", textos);
            Assert.Contains("CAFE TOSTADO 1KG", textos);
        }
    }
}
