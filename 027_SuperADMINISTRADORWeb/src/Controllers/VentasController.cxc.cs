using System;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// The delivery notice of a vehicle load (GenerarRemisionesCargaVehiculo, when the load's configuration
        /// has MandarCorreoCliente): mails the customer's delivery-notice addresses (comma separated) that his
        /// document serie+folio of the company is on its way, with the configured body, through the session
        /// branch's sales mail account. Without addresses or without a configured account nothing is sent.
        /// </summary>
        private void EnviarCorreoCE(string nombreCliente, string serie, string folio, string correo, string nombreEmpresa, string cuerpo)
        {
            if (string.IsNullOrEmpty(correo))
            {
                return;
            }

            IServiciosConfiguracionGlobal servicios = (IServiciosConfiguracionGlobal)ContextRegistry.GetContext().GetObject("ServiciosConfiguracionGlobal");
            ConfiguracionSMTP smtp = servicios.ObtenerSMTPSettings(Convert.ToInt32(sm.idEmpresa.ToString()), Convert.ToInt32(sm.idSucursal.ToString()), false);
            if (string.IsNullOrEmpty(smtp.Correo) && string.IsNullOrEmpty(smtp.Nombre))
            {
                return;
            }

            string documento = (serie ?? "") + folio;
            string mensaje = "Estimado(a) " + nombreCliente + ":<br/><br/>" + (cuerpo ?? "") + "<br/><br/>Comprobante: " + documento + "<br/>" + nombreEmpresa;
            CorreoElectronico.Enviar(smtp.Correo, smtp.Nombre, smtp.Puerto, smtp.SSL, smtp.Usuario, smtp.Contrasena, correo.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries),
                                     "Aviso de entrega " + documento, mensaje, null, nombreEmpresa);
        }
    }
}
