/*
 * Hosts the CFDI administration page with tabs for issued and received queries, XML import and SAT
 * download. Two flags make sure only one of the two query controls is active at a time. When the
 * user switches tabs, the search parameters are copied from one control to another. After the XML
 * import stores files, the page switches to the received tab and polls until that control's filter
 * combos are filled, then runs a search for the stored UUIDs. The Loaded setup runs once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Div.Sesion;
using VelleLio;
using VelleLio.Silverlight;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.SilverlightControls;
using System.Windows.Automation;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class ConsultaComprobantes : PaginaBase
    {
        private Principal _principal;
        /// <summary>
        /// Holds the UUID text of the most recent XML batch reported by the import control.
        /// </summary>
        private string _uuidsRecibidos = "";
        public ConsultaComprobantes(Principal principal, bool esImportacionXML = false)
        {
            InitializeComponent();
            _principal = principal;
            Loaded += ConsultaComprobantes_Loaded;
            ///Administracion de  CFDI's recibidos
            tabEmitidos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            tabEmitidos.MouseLeftButtonUp += (s, a) => { ctrlEmitido.ActivoTab = true; ctrlRecibido.ActivoTab = false; };
            tabRecibidos.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            tabRecibidos.MouseLeftButtonUp += (s, a) => { ctrlRecibido.ActivoTab = true; ctrlEmitido.ActivoTab = false; };
            ctrlRecibe.AlamacenadoXML += ctrlRecibe_AlamacenadoXML;
            // Lets callers open the page with the XML import tab already selected.
            if (esImportacionXML)
            {
                tabXML.IsSelected = true;
            }
        }

        void ctrlRecibe_AlamacenadoXML(object sender, EventArgs e)
        {
            // The sender is expected to be an object array holding the UUID string, the start date
            // and the end date; any other shape throws an invalid cast.
            String uuids = ((Object[])sender)[0].ToString();
            DateTime f1 = (DateTime)((Object[])sender)[1], f2 = (DateTime)((Object[])sender)[2];
            tabRecibidos.IsSelected = true;
            // The timer keeps firing until both the effect and state combos have text. Only then
            // does it stop itself, clear the filters, apply the date range and UUIDs, and start
            // the search.
            VelleLio.Silverlight.Base.Tools.Timer(1, ((ss, aa) =>
            {
                if (string.IsNullOrEmpty(ctrlRecibido.cboEfecto.Text) == false && string.IsNullOrEmpty(ctrlRecibido.cboEstado.Text) == false)
                {
                    ((System.Windows.Threading.DispatcherTimer)ss).Stop();
                    _uuidsRecibidos = uuids;
                    ctrlRecibido.LimpiarControles();
                    ctrlRecibido.fechaInicio.Fecha = f1;
                    ctrlRecibido.fechaFin.Fecha = f2;
                    ctrlRecibido.UuidRecibidos = uuids;
                    ctrlRecibido.IniciarBusqueda();
                }
            }));
        }

        private void ConsultaComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // If no hosting PaginaBase is found, title, help and print settings are skipped, but
            // the principal is still assigned below.
            if (PaginaBase != null)
            {
                ctrlDescargaSAT.TerminoDescargar += (s, a) => { };
                ctrlDescargaSATFiel.TerminoDescargar += (s, a) => { };
                tabEmitidosRecibidos.SelectionChanged += tabEmitidosRecibidos_SelectionChanged;
                PaginaBase.Titulo = "Administración de CFDI";
                PaginaBase.AyudaPagina = "Ayuda09-02Fiscal-AdministracionCFDI.htm";
                PaginaBase.MostrarBotonImprimir = false;
                PaginaBase.MostrarRegistros = false;
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(200, (s, a) =>
                {
                    ctrlEmitido.ActivoTab = true;
                });
            }
            // Detaching the handler keeps this setup from running again if Loaded fires later.
            Loaded -= ConsultaComprobantes_Loaded;
            ctrlEmitido.Principal = _principal;
            ctrlRecibido.Principal = _principal;
        }

        void tabEmitidosRecibidos_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 copies the received filters into the issued control, and index 1 copies the
            // reverse. Index 2 seeds the SAT download dates from the received filters. Any other
            // index does nothing.
            switch (tabEmitidosRecibidos.SelectedIndex)
            {
                case 0:
                    ctrlRecibido.ObtenerParametros((ss, aa) =>
                    {
                        ctrlEmitido.AsignarParametros((ParametrosBusquedaCFDI)ss);
                        ctrlEmitido.EnviarFocoPrimerControl();
                    });
                    break;
                case 1:
                    ctrlEmitido.ObtenerParametros((ss, aa) =>
                    {
                        ctrlRecibido.AsignarParametros((ParametrosBusquedaCFDI)ss);
                        ctrlRecibido.EnviarFocoPrimerControl();
                    });
                    break;
                case 2:
                    ctrlDescargaSAT.Tipo = 2;//Solo Recibidos
                    ctrlRecibido.ObtenerParametros((ss, aa) =>
                    {
                        ctrlDescargaSAT.txtFechaInicio.Fecha = ((ParametrosBusquedaCFDI)ss).FechaInicio;
                        ctrlDescargaSAT.txtFechaFin.Fecha = ((ParametrosBusquedaCFDI)ss).FechaFin;

                        // The received download range defaults to the last five days, from today
                        // minus 5 through today.
                        ctrlDescargaSAT.txtFechaInicioRecibido.Fecha = DateTime.Today.AddDays(-5);
                        ctrlDescargaSAT.txtFechaFinalRecibido.Fecha = DateTime.Today;

                    });
                    // This call runs right away, without waiting for the parameter callback.
                    ctrlDescargaSAT.EnviarFocoPrimerControl();
                    break;
            }
        }

        private PaginaBase PaginaBase
        {
            // Looks up the nearest PaginaBase ancestor of this page; the Loaded handler treats a
            // null result as not hosted.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
    }
}
