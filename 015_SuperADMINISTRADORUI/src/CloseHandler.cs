using System;
using System.Collections.Generic;
using System.Windows.Browser;
using System.Net;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI
{
    public class CloseHandler
             : ICloseHandler
    {
        /// <summary>
        /// Must match the name the injected script uses to reach this object through slApp.Content.
        /// </summary>
        private const string ScriptableObjectName = "InBrowserCloseHandler";

        public void Initialize()
        {
            //Registers the managed object with the JavaScript engine.
            HtmlPage.RegisterScriptableObject(ScriptableObjectName, this);

            // The script finds the plugin as the first object element inside this host element, so
            // the id must belong to its parent.
            var id = HtmlPage.Plugin.Parent.Id;
            //This code allows the JavaScript onbeforeunload to trigger. 

            HtmlPage.Window.Eval(string.Format(@"window.onbeforeunload = function () {{
            var slApp = document.getElementById('{0}').getElementsByTagName('object')[0];
            var result = slApp.Content.{1}.OnBeforeUnload();
            if(result.length > 0)
                return result;
            }}", id, ScriptableObjectName));


        }

        public string Message { get; set; }

        /// <summary>
        /// This function will actually be triggered by the "OnBeforeUnload" JavaScript event hook
        /// Note that this only fires on web-based apps, and doesn't work when running an app locally 
        /// (or out-of-browser)
        /// </summary>
        [ScriptableMember]
        public string OnBeforeUnload()
        {
            //salir de la aplicación
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Home/Salir";
            peticion.Params = new Dictionary<string, object>();
            // The request is asynchronous and the page may unload before it completes, so the
            // response is not relied on.
            peticion.AjaxResponse += new UploadStringCompletedEventHandler((ss, aa) =>
            {
                var respuesta = aa.Result;
            });

            peticion.Request();
            return Message;

        }
    }
}
