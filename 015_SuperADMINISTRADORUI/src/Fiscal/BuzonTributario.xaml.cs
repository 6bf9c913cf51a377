/*
 * Sets up the hosting parent page once, on first load: its title, the hidden toolbar, total box
 * and buttons, and a help handler that opens a PDF guide. It then asks the server, through the
 * Configuracion/VerificarEmpresasCertificados request, for a list of companies. If any come back,
 * it shows them in an alert whose callback leaves this page and opens the "Empresas" screen
 * through Principal. Both embedded buzón controls share this page's busy indicator. The
 * constructor can also select the second tab and start a search in it before the page loads.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class BuzonTributario : PaginaBase
    {
        private Principal _principal;
        /// <summary>
        /// Set on the first Loaded so that later Loaded events do not repeat the setup or subscribe
        /// the help handler again.
        /// </summary>
        private bool _cargo;

        /// <summary>
        /// Found again on every access by searching the ancestors for a PaginaBase, not cached.
        /// </summary>
        private PaginaBase Pbase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        public BuzonTributario(Principal principal, bool esCancelaciones = false)
        {
            InitializeComponent();
            _principal = principal;

            Loaded += BuzonTributario_Loaded;
            // Both controls get the same indicator, so a search in either one shows the same
            // overlay.
            ctrlBuzon1.Busy = busy_buzon_tributario;
            ctrlBuzon2.Busy = busy_buzon_tributario;

            // Runs in the constructor, before Loaded, so this search can be under way while the
            // parent page is still being set up.
            if (esCancelaciones)
            {
                tabEmitidosRecibidos.SelectedIndex = 1;
                ctrlBuzon2.BuscarComprobantes();
            }
        }

        private void BuzonTributario_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo == false)
            {
                _cargo = true;

                // Subscribed only once because of the _cargo guard. A second subscription would
                // open the help window twice per click.
                Pbase.ClicAyuda += new EventHandler(delegate(object s, EventArgs a)
                {
                    HtmlPage.Window.Eval(@"window.open(""http://www.ayuda-software.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_BuzonTributario-Cancelacion.pdf"")");
                });

                Pbase.Titulo = "Administre las cancelaciones (propias) en proceso, acepte o rechace CFDIs cancelados de los proveedores";
                Pbase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                Pbase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
                Pbase.OcultarImprimir();
                Pbase.OcultarNuevo();

                Pbase.AyudaPDF = "http://www.ayuda-software.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_BuzonTributario-Cancelacion.pdf";

                VerificarEmpresasCertificados();
            }
        }

        private void VerificarEmpresasCertificados()
        {
            // Turned on before the request and turned off first thing in the response, whatever
            // the response holds.
            busy_buzon_tributario.IsBusy = true;
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Configuracion/VerificarEmpresasCertificados"
                ,
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_buzon_tributario.IsBusy = false;

                    var empresas = (ListaEmpresaDTO)JsonManager.ConvertJsonToObject(typeof(ListaEmpresaDTO), a.Result);

                    // An empty list shows no alert, and the page stays usable.
                    if (empresas.Count > 0)
                    {
                        var concatenadorString = "";
                        foreach (var empresa in empresas)
                            concatenadorString += empresa.Clave.ToString("000") + " " + empresa.Nombre + "\n";

                        CajaAlerta.Mostrar(
                            "Para poder utilizar el Buzón Tributario SAT, primero debe de asignar los Certificados y datos del PAC en cada una de las " +
                            "siguientes Empresas:\n\n" + concatenadorString, enumTipoAlerta.OK, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar,
                        delegate(object ss, EventArgs aa)
                        {
                            // Leaves this page before asking Principal to open the companies
                            // screen.
                            Pbase.Salir();
                            Principal.AbrirPantalla("Empresas");
                        });
                    }
                }
            }.Request();
        }
    }
}
