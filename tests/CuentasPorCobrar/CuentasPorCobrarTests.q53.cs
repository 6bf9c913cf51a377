// #26 (q53): the customer's contacts (Cliente.Contactos, tblContactosClientes) kept by its saves and read for its mail.
using System;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorCobrar
{
    public partial class CuentasPorCobrarTests
    {
        /// <summary>A customer saved from the mobile screen (its mail as a contact for the invoices), read in full, given a
        /// second contact (for the payment receipts, not the invoices) by the customer screen's save, read back with both;
        /// the invoices' mail and the receipts' mail of the customer; the screen's read by key.</summary>
        static void ClienteConContactos()
        {
            AppDomain.CurrentDomain.SetData("respuestas", null);
            EnPeticion(llamar =>
            {
                var control = new ControlController();
                llamar(control, () => control.GuardarActualizarPaisSL("[{\"Id\":0,\"Clave\":1,\"Nombre\":\"MEXICO\"}]"));
                llamar(control, () => control.GuardarActualizarEstadoSL("[{\"Id\":0,\"Clave\":19,\"Nombre\":\"NUEVO LEON\",\"Abreviacion\":\"NL\"}]", 1));
                var c = new CuentasPorCobrarController();
                llamar(c, () => c.GuardarConfiguracionesPredefinidoCliente(0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, "1105", 3, "0"));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => ClienteMovil(c, "CLIENTE UNO SA", "CUN010101AAA")));
            });
            string leido = null;
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                leido = llamar(c, () => c.BuscarClientePorClaveCompletoSL(1, 1, 1));
            });
            var cliente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), leido);
            cliente.Contactos = cliente.Contactos.Concat(new[] { new Contacto() { Orden = 2, Nombre = "PAGOS", Correo = "pagos@cliente.mx", EsParaREP = true } }).ToList();
            EnPeticion(llamar =>
            {
                var config = new ConfigController();
                Guardar(llamar(config, () => config.GrabarEntidad(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(cliente)), "Cliente")));
            });
            EnPeticion(llamar =>
            {
                var c = new CuentasPorCobrarController();
                Guardar(llamar(c, () => c.BuscarClientePorClaveCompletoSL(1, 1, 1)));
                Guardar(llamar(c, () => c.ObtenerCuentasCorreoContactosClienteSL(cliente.Id)));
                Guardar(llamar(c, () => c.ObtenerCuentasCorreoContactosClienteSL(cliente.Id, true)));
                Guardar(llamar(c, () => c.ObtenerClienteSoloIDs(1, 1, 1)));
            });
        }

        [Fact]
        public void LosContactosDelClienteSeGuardanYDanSuCorreo()
        {
            aplicacion.Ejecutar(ClienteConContactos);

            string[] r = (string[])aplicacion.Dato("respuestas");
            Assert.Equal("{success:true}", r[0]);
            Assert.StartsWith("true|", r[1]);
            var cliente = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), r[2]);
            Assert.Equal(new[] { "cobranza@cliente.mx|True|False", "pagos@cliente.mx|False|True" },
                cliente.Contactos.Select(x => x.Correo + "|" + x.EnviarCF + "|" + x.EsParaREP).ToArray());
            Assert.Equal("{ success: true, message: 'cobranza@cliente.mx'}", r[3]);
            Assert.Equal("{ success: true, message: 'pagos@cliente.mx'}", r[4]);
            // The customer screen's read by key gives them too (so its save sends them back).
            var porClave = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), r[5]);
            Assert.Equal(new[] { "cobranza@cliente.mx|True|False", "pagos@cliente.mx|False|True" },
                porClave.Contactos.Select(x => x.Correo + "|" + x.EnviarCF + "|" + x.EsParaREP).ToArray());
        }
    }
}
