using System;
using System.IO;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The company's own certificates (CSD) that a series may use instead of its own (015 Ventas/SeriesFoliosComprobantes).
    /// </summary>
    public partial class ConfigController
    {
        /// <summary>
        /// success when the company names its certificate and private key and both files are in the web app's
        /// CertificadosEmpresas_SAT folder, where the stamping reads them (SystemUrl + "CertificadosEmpresas_SAT\").
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult VerificaCertificadosEmpresa(int idEmpresa)
        {
            var servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento");
            Empresa empresa = servicios.ObtenerPacEmpresa(idEmpresa);
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CertificadosEmpresas_SAT");
            bool existen = empresa != null && !string.IsNullOrEmpty(empresa.Certificado) && !string.IsNullOrEmpty(empresa.ClavePrivada)
                && System.IO.File.Exists(Path.Combine(carpeta, empresa.Certificado)) && System.IO.File.Exists(Path.Combine(carpeta, empresa.ClavePrivada));
            return new JsonDataResult(JsonManager.CreateJSONMessage(existen, existen ? "" : "No se encontró el CSD configurado en la empresa, verifique.", ""));
        }
    }
}
