// #22: the scheduler's automatic payment receipts (016 RespaldosService: its list of payments, sent to the web app's
// Api/WCF_Recibos.svc GenerarFacturasParcialidadGlobal with no document kind, series or branch).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Tests.Base;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    public partial class CuentasPorCobrarTests
    {
        /// <summary>016's job: its list of the month's payments of PPD invoices, carried as the wire carries it, to
        /// WCF_Recibos' operation with no document kind, series or branch, as 016 sends them; the operation runs as Mono runs
        /// a .svc operation, without the request's HttpContext.</summary>
        static void ReciboProgramado()
        {
            AppDomain dominio = AppDomain.CurrentDomain;
            dominio.SetData("respuestas", null);
            Type tipo = Type.GetType("VelleLio.Services.RespaldosService, VelleLio.Services", true);
            FacturaPagoParcialGlobal pago = null;
            EnPeticion(llamar =>
            {
                var configuracion = typeof(System.Configuration.ConfigurationManager);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.Configuration.WebConfigurationManager).TypeHandle);
                configuracion.GetMethod("ChangeConfigurationSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null,
                    new[] { Activator.CreateInstance(configuracion.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true) });
                var pagos = (IList<VelleLio.Services.WCF_Recibos.FacturaPagoParcialGlobal>)tipo.GetMethod("ObtenerPagosParcialidadesGlobal")
                    .Invoke(Activator.CreateInstance(tipo, true), new object[] { 1, 0, "20251201", "20251231", "", (string)dominio.GetData("conexion"), false, "" });
                var mensaje = new MemoryStream();
                new DataContractSerializer(typeof(VelleLio.Services.WCF_Recibos.FacturaPagoParcialGlobal)).WriteObject(mensaje, pagos.Single());
                mensaje.Position = 0;
                pago = (FacturaPagoParcialGlobal)new DataContractSerializer(typeof(FacturaPagoParcialGlobal)).ReadObject(mensaje);
            });
            var rr = new SuperADMINISTRADOR.Web.Api.WCF_Recibos().GenerarFacturasParcialidadGlobal(0, "", 1, 0, "20251217", "20251217", pago, (string)dominio.GetData("baseDatos"));
            Guardar(rr.Success ? rr.IdVenta : rr.Comentario);
        }

        [Fact]
        public void ElReciboDePagoProgramadoSeTimbraConLaSerieDeRecibosDeLaSucursal()
        {
            FacturasPPD();
            // The receipts' kind (58) and its series P of the branch, a CFDI series of the PAC 4 with a CSD of the company.
            Ejecutar("insert into tblDirecciones (geneCP) values ('42501'); update tblEmpresas set idDireccion = 1, rfc = 'EKU9003173C9'; update tblClientes set idDireccion = 1, rfc = 'URE180429TM6'");
            Ejecutar("insert into tblTiposDocumentos (clave, nombre) values (58, 'RECIBO ELECTRONICO DE PAGO')");
            Ejecutar("insert into tblDocumentosVentas (clave, nombre, idComprobanteTipo) values (20, 'RECIBO ELECTRONICO DE PAGO', (select id from tblTiposDocumentos where clave = 58))");
            Ejecutar("insert into tblEsquemasCFDs (clave, nombre) values (70, 'CFDI')");
            Ejecutar("insert into tblSeriesFoliosDocumentos (idEmpresa, idSucursal, idTipoDocto, serie, idEsquema, alta, pac, usuarioPac, usuarioPassPac, pacUnoSeleccionado, usarDatosPruebaPAC) "
                + "values (1, 1, 2, 'P', (select id from tblEsquemasCFDs where clave = 70), getdate(), 4, 'demo', 'MTIzNDU2Nzg5', 1, 1)");
            Ejecutar("insert into tblCSDs (vigDesde, vigHasta, noSerie, rutaCer, rutaKey, contrasena, consecutivo, idSerieFolioDocumento) values (dateadd(day, -1, getdate()), dateadd(year, 1, getdate()), '30001000000400002434', 'csd.cer', 'csd.key', 'MTIzNDU2Nzhh', 1, 1)");
            string certificados = Path.Combine(aplicacion.Directorio, "Archivos", "1", "1", "1", "Certificados");
            Directory.CreateDirectory(certificados);
            SuperADMINISTRADOR.Tests.CFD.ServiciosCFDTests.CrearCsd(Path.Combine(certificados, "csd.cer"), Path.Combine(certificados, "csd.key"), "EKU9003173C9", "30001000000400002434", "12345678a");
            var xmls = new BaseDatos { Servidor = entidad.Servidor, Login = entidad.Login, Password = entidad.Password, NombreBaseDatos = entidad.NombreBaseDatos + "_XML" };
            dao.CrearBaseDatos(xmls);
            string[] r;
            string xml;
            try
            {
                dao.CrearTablas(xmls, Aplicacion.Carpeta());
                aplicacion.Ejecutar(PagoParaComplemento);
                aplicacion.Ejecutar(ReciboProgramado);
                r = (string[])aplicacion.Dato("respuestas");
                xml = Consultar("select documento, 0 from [" + xmls.NombreBaseDatos + "].dbo.tblCFD_XML");
            }
            finally
            {
                dao.EliminarBaseDatos(xmls);
            }
            // Document 3 (after the two invoices), of series P, pays each PPD invoice from its balance before the payment.
            Assert.Equal("3", r[0]);
            Assert.Equal("P|1", Consultar("select serie, folio from tblDocumentosVentasEmitidos where id = 3"));
            Assert.Contains("IdDocumento=\"AAAAAAAA-0000-0000-0000-000000000001\" Serie=\"A\" Folio=\"1\" MonedaDR=\"MXN\" EquivalenciaDR=\"1\" NumParcialidad=\"1\" ImpSaldoAnt=\"1160.00\" ImpPagado=\"300.00\" ImpSaldoInsoluto=\"860.00\"", xml);
        }
    }
}
