using System;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Linq;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The help editor of the screens' controls (004 ctrlCapturaAyuda).
    /// </summary>
    public partial class ConfigController
    {
        private static readonly object BloqueoAyudas = new object();

        /// <summary>
        /// Keeps the help text of a control of a screen in Config/Ayudas.config (one Ayuda element per screen and
        /// control), beside the application's other files of the screens (AccesosDirectos.config). {success:true}.
        /// </summary>
        public ActionResult GuardarAyuda(string idControl, string pantalla, string textoAyuda)
        {
            string ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Ayudas.config");
            lock (BloqueoAyudas)
            {
                XDocument documento = System.IO.File.Exists(ruta) ? XDocument.Load(ruta) : new XDocument(new XElement("Ayudas"));
                XElement ayuda = documento.Root.Elements("Ayuda").FirstOrDefault(a => (string)a.Attribute("pantalla") == pantalla && (string)a.Attribute("control") == idControl);
                if (ayuda == null)
                    documento.Root.Add(ayuda = new XElement("Ayuda", new XAttribute("pantalla", pantalla), new XAttribute("control", idControl)));
                ayuda.Value = textoAyuda ?? "";
                documento.Save(ruta);
            }
            return new JsonDataResult("{success:true}");
        }
    }
}
