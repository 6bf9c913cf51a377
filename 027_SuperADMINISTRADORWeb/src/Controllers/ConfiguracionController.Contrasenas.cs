using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The temporary authorization password (015 Configuracion/Contrase_as/CrearContrasenaTemporal).
    /// </summary>
    public partial class ConfiguracionController
    {
        /// <summary>
        /// objEntity: Base64 of the Contrasena as JSON (the token, the session user's current password and, for a credit,
        /// the customer and amount). The current password must be the session user's; the save is ServiciosContrasena's.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult EstablecerContrasenaTemporal(string objEntity)
        {
            var ctx = ContextRegistry.GetContext();
            var contrasena = (Contrasena)JsonManager.ConvertJsonToObject(typeof(Contrasena), EncryptionHelper.Base64Decode(objEntity));
            Usuario usuario = ((IServiciosUsuario)ctx.GetObject("ServiciosUsuario")).FindById(Convert.ToInt32(sm.idUsuario));
            if (usuario == null || usuario.Contrasena != EncryptionHelper.EncriptarMD5(contrasena.ContrasenaActual ?? ""))
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, "La contraseña actual es incorrecta, verifique.", ""));
            }
            contrasena.EsCliente = contrasena.Cliente != null && contrasena.Cliente.Id > 0;
            try
            {
                ((IServiciosContrasena)ctx.GetObject("ServiciosContrasena")).Save(contrasena);
            }
            catch (VelleLioException e)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
