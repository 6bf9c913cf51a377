using System;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using log4net;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The generic save of the catalogue screens (004 AdministradorPersistencia.GrabarFinal).
    /// </summary>
    public partial class ConfigController
    {
        /// <summary>
        /// Saves the entity of type Tipo that json holds (Base64 of its JSON, with the client's escapes of &amp;, +,
        /// &lt;/, &lt; and &gt;): a new one (Id 0) through its service's SaveSL, else UpdateSL (Save/Update where the
        /// service has no SL form), as Control/GuardarActualizarCatalogoSL does. Answers "true|" and the saved entity's
        /// JSON, or "false|" and the message the client shows.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarEntidad(string json, string Tipo)
        {
            try
            {
                string texto = EncryptionHelper.Base64Decode(json).Replace("_ampersam_", "&").Replace("_signomas_", "+")
                    .Replace("_menosDiagonal", "</").Replace("_menorque_", "<").Replace("_mayorque_", ">");
                Type tipo = JsonManager.ConvertStringToObject(Tipo).GetType();
                object entidad = JsonManager.ConvertJsonToObject(tipo, texto);
                object servicio = ContextRegistry.GetContext().GetObject("Servicios" + Tipo);
                bool nueva = Convert.ToInt64(tipo.GetProperty("Id").GetValue(entidad, null)) == 0;
                MethodInfo metodo = Metodo(servicio, nueva ? "SaveSL" : "UpdateSL", tipo) ?? Metodo(servicio, nueva ? "Save" : "Update", tipo);
                object grabada = metodo.Invoke(servicio, new[] { entidad }) ?? entidad;
                return new JsonDataResult("true|" + JsonManager.ConvertObjectToJSON(grabada, string.Empty));
            }
            catch (Exception exp)
            {
                if (exp is TargetInvocationException && exp.InnerException != null)
                    exp = exp.InnerException;
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(exp);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("false|" + exp.Message);
            }
        }

        /// <summary>
        /// The service's method of that name taking the entity, the most derived where a service hides its base's.
        /// </summary>
        private static MethodInfo Metodo(object servicio, string nombre, Type tipo)
        {
            return servicio.GetType().GetMethods().Where(m => m.Name == nombre && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == tipo)
                .OrderByDescending(m => Profundidad(m.DeclaringType)).FirstOrDefault();
        }

        private static int Profundidad(Type tipo)
        {
            return tipo == null ? 0 : 1 + Profundidad(tipo.BaseType);
        }
    }
}
