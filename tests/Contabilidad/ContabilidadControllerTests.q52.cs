// A póliza line's SAT documents are found again from the line (#23, q52): the line's capture (tblCapturasPolizaDetalle.idCapturaSAT)
// is saved with the line, the popup (015 PopupCapturaSAT) saves the documents into it, and the DIOT check by UUID finds the line.
using System;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Contabilidad
{
    public partial class ContabilidadControllerTests
    {
        static void GuardarPoliza()
        {
            // Each line as the client sends it: its constructor (012 CapturaPolizaDetalle) gives it an empty capture.
            Acciones(c => Contabilidad(c).GuardarActualizarCapturaPoliza(B64(VelleLio.Base.Security.EncryptionHelper.Base64Decode(Poliza(0, 1, 3, 1160m, 1160m, "COMPRA"))
                .Replace("\"CuentaContable\"", "\"CapturasSAT\":{\"Id\":0},\"CuentaContable\""))));
        }

        static void DocumentosSATDeLaLinea()
        {
            // PopupCapturaSAT's Aceptar (the line's id), the póliza read again (BuscarPolizaId), the popup reopened, the DIOT capture's check.
            var d = AppDomain.CurrentDomain;
            Acciones(c =>
                {
                    NHibernateHelper.Instance.BeginTransactionOn((string)d.GetData("baseDatos"));
                    return Contabilidad(c).GuardarActualizarCapturaSAT(B64((string)d.GetData("captura")), (long)d.GetData("idLinea"));
                },
                c => Contabilidad(c).BuscarPolizaId(1),
                c => Contabilidad(c).ObenterCapturaSAT((long)d.GetData("idCaptura")),
                c => Contabilidad(c).VerificarCapturaDiot("F-100", 1, "AAAA-1111"));
        }

        [Fact]
        public void LosDocumentosSATDeUnaLineaSeEncuentranDesdeLaLineaYPorSuUuid()
        {
            EmpresaConCuentas();
            Ejecutar("insert into tblMonedasSAT (clave, nombre) values ('MXN', 'PESO MEXICANO')");
            Ejecutar("insert into tblProveedores (clave, nombre) values (1, 'PROVEEDOR UNO')");
            aplicacion.Ejecutar(GuardarPoliza);
            var linea = Consultar("select id, idCapturaSAT from tblCapturasPolizaDetalle where orden = 1").Rows[0];
            long idCaptura = Convert.ToInt64(linea[1]);
            Assert.True(idCaptura > 0);
            Ejecutar("update tblCapturasPolizaDetalle set factura = 'F-100', idProveedor = 1 where orden = 1");

            aplicacion.Dato("idLinea", Convert.ToInt64(linea[0]));
            aplicacion.Dato("idCaptura", idCaptura);
            aplicacion.Dato("captura", "{\"Id\":" + idCaptura + ",\"ComprobantesNacionales\":[{\"Orden\":1,\"UUID\":\"AAAA-1111\",\"RFC\":\"PUN010101AAA\"," +
                "\"MontoTotal\":1160,\"Moneda\":{\"Id\":1},\"TipoCambio\":1}]}");
            aplicacion.Ejecutar(DocumentosSATDeLaLinea);

            string[] r = ((string)aplicacion.Dato("json")).Split('\n');
            Assert.Equal(idCaptura, ((CapturasSAT)JsonManager.ConvertJsonToObject(typeof(CapturasSAT), r[0])).Id);
            var poliza = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), r[1]);
            var sat = poliza.CapturaPolizaDetalle.OrderBy(l => l.Orden).First().CapturasSAT;
            Assert.Equal(idCaptura + " AAAA-1111", sat.Id + " " + sat.ComprobantesNacionales.Single().UUID);
            Assert.Equal("AAAA-1111", ((CapturasSAT)JsonManager.ConvertJsonToObject(typeof(CapturasSAT), r[2])).ComprobantesNacionales.Single().UUID);
            Assert.Equal("{success:true,message:'D1 10/03/2024 Renglon: 1 AAAA-1111'}", r[3]);
        }
    }
}
