using System.Web.Mvc;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The merge of another company database into the session's (015 Utilerias/UnirBaseDatos): ServiciosBaseDatos.UnirBasesDatos
    /// moves its rows in and drops it.
    /// </summary>
    public partial class UtileriasController
    {
        private static BaseDatos Companera(BaseDatos bd)
        {
            return new BaseDatos { Servidor = bd.Servidor, Login = bd.Login, Password = bd.Password, esServidorSQL = true, NombreBaseDatos = bd.NombreBaseDatos + "_XML" };
        }

        /// <summary>
        /// unirDesde 1: the registered database strBaseDatos names (Base64 of its BaseDatos as JSON, plain login and
        /// password); 0: the backup zip uploaded first (Config/FileUploadMethod), restored as &lt;database&gt;_UNIR with its
        /// company files (over the present ones when reemplezarArchivos is "1").
        /// </summary>
        public ActionResult UnirBaseDatos(int unirDesde, string strBaseDatos, string reemplezarArchivos)
        {
            BaseDatos bd = ServiciosBD.ObtenerBaseDatosEntidad(sm.cadenaConexion);
            BaseDatos copia;
            if (unirDesde == 1)
            {
                copia = (BaseDatos)JsonManager.ConvertJsonToObject(typeof(BaseDatos), EncryptionHelper.Base64Decode(strBaseDatos));
                copia.esServidorSQL = true;
            }
            else
            {
                PostedFile archivo = Session["file"] as PostedFile;
                if (archivo == null)
                {
                    return new JsonDataResult(JsonManager.CreateJSONMessage(false, "Necesita seleccionar un archivo de respaldo.", ""));
                }
                copia = new BaseDatos { Servidor = bd.Servidor, Login = bd.Login, Password = bd.Password, esServidorSQL = true, NombreBaseDatos = bd.NombreBaseDatos + "_UNIR" };
                RestaurarRespaldo(archivo, copia, true, reemplezarArchivos == "1");
            }
            BaseDatos copiaXML = Companera(copia);
            ServiciosBD.UnirBasesDatos(bd, Companera(bd), copia, ServiciosBD.ExisteBaseDatos(copiaXML) ? copiaXML : null);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", ""));
        }
    }
}
