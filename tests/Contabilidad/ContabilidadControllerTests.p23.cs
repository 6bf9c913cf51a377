// More accounting and fiscal jobs (#23, p23): a template's special ordering listed by its generic catalogue and deleted
// with its template (Control/BusquedaGenericaSL, Control/EliminarNivelTree); whether an account asks for a cost centre
// (Contabilidad/TieneCentroCosto), its classes read and taken off (ObtenerCuentaContable,
// EliminarClaseCentroCosto); the payment methods given their SAT method (Fiscal/ActualizarMetodosPagoSAT); the ISR
// calculator printed from the year's tariff (Contabilidad/ImprimirCalculoISR, Reportes/Visualizador); the entries
// found by number (Control/BusquedaGenericaSL, CapturaPolizaBusqueda); the taxpayer list
// (Fiscal/ObtenerConsultaContribuyentes).
using System;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void OrdenadoEspecialYEliminarPlantilla()
        {
            Acciones(c => new ControlController().BusquedaGenericaSL(0, 0, 0, 1000, null, "", "PolizaOrdenadoEspecial", "Orden", "ASC", "PolizaGenerar.Id = 1"),
                c => new ControlController().EliminarNivelTree(B64(JsonManager.ConvertObjectToJSON(new ItemNivel { Id = 1, Tipo = enumTipoNivel.PolizaGenerar }))));
        }

        /// <summary>Template 1's ordering rules (saved behind the licence check) are listed in their order, and deleting the
        /// template takes its entries and its rules with it; template 2's stay.</summary>
        [Fact]
        public void ElOrdenadoEspecialDeUnaPlantillaSeListaYSeEliminaConElla()
        {
            Ejecutar("insert into tblPolizasGenerar (clave, nombre) values (1, 'VENTAS'), (2, 'COMPRAS')");
            Ejecutar("insert into tblAsientosContablePoliza (clave, idPolizaGenerar) values (1, 1), (1, 2)");
            Ejecutar("insert into tblPolizaOrdenadosEspeciales (idPolizaGenerar, orden, cuenta, esTotales, esDebe) values (1, 2, '4100', 1, 0), (1, 1, '1101 00001', 0, 1), (2, 1, '5100', 0, 0)");

            aplicacion.Ejecutar(OrdenadoEspecialYEliminarPlantilla);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            string lista = VelleLio.Base.Security.EncryptionHelper.Base64Decode(respuestas[0].Split('\'')[1]);
            Assert.Contains("totalRegistros:2", respuestas[0]);
            Assert.True(lista.IndexOf("\"Cuenta\":\"1101 00001\"") < lista.IndexOf("\"Cuenta\":\"4100\""), lista);
            Assert.DoesNotContain("5100", lista);
            Assert.StartsWith("{success:true", respuestas[1]);
            Assert.Equal("2", Consultar("select idPolizaGenerar from tblPolizaOrdenadosEspeciales union all select idPolizaGenerar from tblAsientosContablePoliza union all select id from tblPolizasGenerar")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).Distinct().Single());
        }

        static void ClasesDeCentrosDeCosto()
        {
            // The account's read runs in its own request (TransaccionSinBloqueos), as the screen makes it.
            Acciones(c => Contabilidad(c).TieneCentroCosto(3), c => Contabilidad(c).TieneCentroCosto(2));
            string antes = (string)AppDomain.CurrentDomain.GetData("json");
            Accion(c => c.ObtenerCuentaContable(1));
            string cuenta = (string)AppDomain.CurrentDomain.GetData("json");
            Acciones(c => Contabilidad(c).EliminarClaseCentroCosto(1, 2), c => Contabilidad(c).TieneCentroCosto(3));
            string despues = (string)AppDomain.CurrentDomain.GetData("json");
            // The catalogue's class popup: the account read, given classes 1 and 2, saved.
            var leida = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable), cuenta);
            leida.InformacionGenerica = leida.InformacionGenerica ?? new InformacionGenerica();
            leida.ClaseCentroCosto = new System.Collections.Generic.List<ClaseCentroCosto> { new ClaseCentroCosto { Id = 1 }, new ClaseCentroCosto { Id = 2 } };
            Accion(c => c.GuardarActualizarCuentaContable(B64(JsonManager.ConvertObjectToJSON(leida))));
            AppDomain.CurrentDomain.SetData("json", antes + "\n" + cuenta + "\n" + despues + "\n" + AppDomain.CurrentDomain.GetData("json"));
        }

        /// <summary>Account 1101 holds cost-centre class 2 (saved behind the licence check): its sub-account asks for a cost
        /// centre and 4100 does not; the account is read with its class; once the class is taken off, it asks for none;
        /// saved with classes 1 and 2, the account holds both.</summary>
        [Fact]
        public void LasClasesDeCentrosDeCostoDeUnaCuentaSeLeenSeQuitanYPidenCentroDeCosto()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblNiveles (clave, nombre, numeroNivel, lineaImpresion) values (1, 'BANCO UNO', 2, '1101 1')");
            Ejecutar("insert into tblCuentasContables (idEmpresa, idNivel, idPadreNivel, idNaturalezaSaldo, cuentaNivel1, cuentaNivel2) values (1, 3, 1, 1, 1101, 1)");
            Ejecutar("insert into tblClasesCentrosCostos (clave, nombre) values (1, 'VENTAS'), (2, 'ADMINISTRATIVOS')");
            Ejecutar("insert into tblClaseCentroCostoCuentasContables (idCuentaContable, idClaseCentroCosto) values (1, 2)");

            aplicacion.Ejecutar(ClasesDeCentrosDeCosto);

            string[] respuestas = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal("{success:true}", respuestas[0]);
            Assert.Equal("{success:false}", respuestas[1]);
            Assert.Contains("\"ClaseCentroCosto\":[{\"Clave\":2,\"Id\":2,\"Nombre\":\"ADMINISTRATIVOS\"}]", respuestas[2]);
            Assert.Equal("{success:true,message:'1'}", respuestas[3]);
            Assert.Equal("{success:false}", respuestas[4]);
            Assert.StartsWith("{success:true", respuestas[5]);
            Assert.Equal("1:1|1:2", string.Join("|", Consultar("select idCuentaContable, idClaseCentroCosto from tblClaseCentroCostoCuentasContables order by idClaseCentroCosto")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + r[1])));
        }

        static void ActualizarMetodosPagoSAT()
        {
            // The new company's predefined rows, as Config/CrearBaseDatos loads them.
            new VelleLio.Infraestructure.Services.ServiciosBaseDatos(new VelleLio.Infraestructure.Data.BaseDatosDAO()).CargarPredefinidosSQL((string)AppDomain.CurrentDomain.GetData("conexion"));
            Acciones(c => Fiscal(c).ActualizarMetodosPagoSAT());
        }

        /// <summary>Each payment method takes the SAT method its name implies; one with no such name takes 99.</summary>
        [Fact]
        public void LosMetodosDePagoTomanElMetodoDelSatPorSuNombre()
        {
            Ejecutar("insert into tblMetodosPago (clave, nombre) values (1, 'Efectivo'), (2, 'Cheque'), (3, 'Transferencia SPEI'), (4, 'Vales')");

            aplicacion.Ejecutar(ActualizarMetodosPagoSAT);

            Assert.Equal("{success:true}", (string)aplicacion.Dato("json"));
            var claves = Consultar("select mp.nombre, sat.clave from tblMetodosPago mp inner join tblMetodosPagoSAT sat on sat.id = mp.idMetodoPagoSAT order by mp.clave")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "=" + r[1]);
            Assert.Equal("Efectivo=01|Cheque=02|Transferencia SPEI=03|Vales=99", string.Join("|", claves));
        }

        static void CalculoISR()
        {
            var tarifa = new TarifaISRUI { RFC = "gaxa800101abc", Nombre = "Ana Garcia", Fecha = new DateTime(2024, 3, 31), Base = 30000, Pagos = 1000, Retenciones = 200 };
            Acciones(c => Contabilidad(c).ImprimirCalculoISR(B64(JsonManager.ConvertObjectToJSON(tarifa))), Visualizador);
        }

        /// <summary>March's accumulated base of 30,000 (10,000 a month) falls in 2024's third bracket: the tariff's lower
        /// limit is the second bracket's upper one; 2023's tariff is left out.</summary>
        [Fact]
        public void LaCalculadoraDeIsrImprimeElImpuestoDelMesConLaTarifaDelAnio()
        {
            Ejecutar("insert into tblTarifaISR (anio, limiteSuperior, cuotaFija, porcentajeExcedente) values (2024, 746.04, 0, 1.92), (2024, 6332.05, 14.32, 6.40), (2024, 11128.01, 371.83, 10.88), (2024, 12935.82, 893.63, 16), (2023, 11128.01, 1, 50)");

            aplicacion.Ejecutar(CalculoISR);

            Assert.Equal("{success:true}", ((string)aplicacion.Dato("json")).Split('\n')[0]);
            string pdf = (string)aplicacion.Dato("pdf");
            Assert.Contains("CALCULADORA DE ISR DE PERSONAS F", pdf);
            Assert.Contains("R.F.C.  : GAXA800101ABC", pdf);
            // (10,000 - 6,332.05) x 3 over the lower limit at 10.88 %, plus 371.83 x 3, less a cent, less 1,000 and 200.
            Assert.Contains("11,003.85", pdf);
            Assert.Contains("10.88% =", pdf);
            Assert.Contains("1,115.49", pdf);
            Assert.Matches(@"ISR del Mes\s+1,113", pdf);
            Assert.Contains("A Cargo", pdf);
        }

        static void BusquedaDePolizas()
        {
            // The entry screen's F2 on the number: kind 1, state 1, company 1, branch 1, numbered by month (March 2024).
            Acciones(c => new ControlController().BusquedaGenericaSL(0, 0, 0, 100, "", "", "CapturaPolizaBusqueda", "", "ASC",
                "TipoPoliza.Id=1 and obj.Estado=1 and obj.IdEmpresa=1 and obj.IdSucursal=1 and ( convert(varchar,obj.Fecha,112)>='20240301' and convert(varchar,obj.Fecha,112)<='20240331' )  Order by obj.Clave asc "));
        }

        /// <summary>The number search lists the month's entries of the kind, by number, each with its charges' sum; another
        /// kind's, another month's and a closed one are left out.</summary>
        [Fact]
        public void LaBusquedaDePolizasPorNumeroListaLasDelTipoYMesConSuImporte()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblTiposPolizas (clave, nombre) values ('I', 'INGRESOS')");
            Ejecutar("insert into tblCapturasPoliza (clave, idEmpresa, idSucursal, idTipoPoliza, fecha, estado, mes, concepto) values " +
                "(2, 1, 1, 1, '2024-03-20', 1, 3, 'NOMINA'), (1, 1, 1, 1, '2024-03-05', 1, 3, 'VENTAS'), (3, 1, 1, 2, '2024-03-06', 1, 3, 'COBRO'), " +
                "(4, 1, 1, 1, '2024-04-01', 1, 4, 'ABRIL'), (5, 1, 1, 1, '2024-03-07', 2, 3, 'CERRADA')");
            Ejecutar("insert into tblCapturasPolizaDetalle (idCapturaPoliza, idCuentaContable, importeCargo, importeAbono, orden) values (2, 1, 250.50, 0, 1), (2, 2, 0, 250.50, 2), (2, 1, 100, 0, 3)");

            aplicacion.Ejecutar(BusquedaDePolizas);

            string respuesta = (string)aplicacion.Dato("json");
            string lista = VelleLio.Base.Security.EncryptionHelper.Base64Decode(respuesta.Split('\'')[1]);
            Assert.Contains("totalRegistros:2", respuesta);
            Assert.Contains("\"Concepto\":\"VENTAS\"", lista);
            Assert.Contains("\"Importe\":350.5", lista);
            Assert.True(lista.IndexOf("VENTAS") < lista.IndexOf("NOMINA"), lista);
            Assert.DoesNotContain("COBRO", lista);
        }

        static void ConsultaContribuyentes()
        {
            var filtro = new ConsultaContribuyenteUI { Pagina = 0, Limite = 10, Catalago = 1 };
            Acciones(c => Fiscal(c).ObtenerConsultaContribuyentes(B64(JsonManager.ConvertObjectToJSON(filtro))));
        }

        /// <summary>The tax authority's taxpayers are listed by RFC, each marked a customer when one has its RFC.</summary>
        [Fact]
        public void LaConsultaDeContribuyentesListaLosDeLaListaDelSatYSiSonClientes()
        {
            Ejecutar("insert into tblConsultaContribuyente (clave, nombre, rFC, situacion) values (1, 'B SA', 'BBB010101BBB', 'Presunto'), (2, 'A SA', 'AAA010101AAA', 'Definitivo')");
            Ejecutar("insert into tblClientes (clave, nombre, rfc, idEmpresa, idSucursal) values (1, 'A SA', 'AAA010101AAA', 1, 1)");

            aplicacion.Ejecutar(ConsultaContribuyentes);

            string json = (string)aplicacion.Dato("json");
            Assert.Matches("AAA010101AAA.*BBB010101BBB", json);
            Assert.Contains("\"Clientes\":\"Si\"", json.Substring(0, json.IndexOf("BBB010101BBB")));
            Assert.Contains("\"TotalRegistros\":2", json);
        }
    }
}
