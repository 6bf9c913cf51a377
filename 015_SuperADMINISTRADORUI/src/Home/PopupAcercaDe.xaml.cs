/*
 * Shows an about popup over the application's root container, which Escape closes and whose
 * hyperlink button opens a new browser window through script. Two left-button releases on x123
 * within 500 ms send a request to "Utilerias/ObtenerDiscosDuros", and the returned message becomes
 * x123's tooltip. The field _cc carries the click state between releases. On load the title is set
 * and focus moves to txtFoco.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupAcercaDe : VelleLio.Silverlight.Controls.Popup
    {
        public PopupAcercaDe()
            : base((VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            this.Focus();
            this.hyperlinkButton1.Click += (s, a) =>
            {
                HtmlPage.Window.Eval("window.open(\"http://www.vendor.example\")");
            };

            this.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Escape)
                    this.Close();
            };

            this.Loaded += new RoutedEventHandler(PopupAcercaDe_Loaded);

            this.x123.MouseLeftButtonUp += (s, a) =>
            {
                // Double-click state: a release with _cc at 0 arms it and starts a 500 ms reset
                // timer. For releases at 0 ms and 300 ms, the second finds 1, disarms, and sends
                // the request. A release at 600 ms starts over.
                if (_cc == 0)
                {
                    _cc = 1;
                    Tools.TimerUnaSolaVez(500, (ss, aa) =>
                    {
                        _cc = 0;
                    });
                }
                else if (_cc == 1)
                {
                    _cc = 0;
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Utilerias/ObtenerDiscosDuros";
                    ajax.AjaxResponse += (rs, ra) =>
                    {
                        // The response JSON is read as a ServerResult, and only its message is
                        // shown, as x123's tooltip.
                        ServerResult serv = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ra.Result);
                        System.Windows.Controls.ToolTipService.SetToolTip(this.x123, serv.message);
                    };
                    ajax.Request(null, null);
                }
            };
            _cc = 0;
        }
        private int _cc;
        
        private void PopupAcercaDe_Loaded(object sender, RoutedEventArgs e)
        {
            this.Titulo = enumNombreSistema.VelleLio.ToString();
            // The delay lets the popup finish appearing before txtFoco takes focus.
            Tools.TimerUnaSolaVez(500, (s, a) => { this.txtFoco.Focus(); });
        }
    }
}
