/*
 * Builds a filter and a report title for printing phone calls, from a date range, a user box and
 * an activity status combo. When the Print button is clicked, the path depends on _formato. If it
 * is empty, an entity-style query using the "ent" alias is saved through GrabarParametrosCatalago.
 * If a format name was configured, a query fragment using SQL-style aliases is posted to
 * Crm/ImprimirLLamadas, and the returned report path opens in a new browser window sized to the
 * screen. _formato is filled only by the asynchronous configuration request that starts on Loaded.
 * Until that response arrives, Print takes the catalog path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using Lite.Library;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CRM
{
    public partial class PopupImpresionLlamadas : Popup
    {
        #region Variables
        /// <summary>
        /// Stays empty until the ObtenerConfiguracion response supplies a format name; whether it
        /// is empty decides which print path runs.
        /// </summary>
        private string _formato = "";
        /// <summary>
        /// Set while the server print request is pending and cleared in its response, so repeated
        /// Print clicks send only one request.
        /// </summary>
        private bool _impimiendo;
        #endregion

        #region Contructores
        public PopupImpresionLlamadas()            
            : base((UserControlContainer)(Application.Current.RootVisual))
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionLlamadas_Loaded);
            this.bb.btnImprimir_onClick += new EventHandler(bb_btnImprimir_onClick);
            this.bb.btnSalir_onClick += (s, a) => { this.Close(); };            
            this.txtFechaLLamada.FechaSeleccionada += new EventHandler(txtFechaLLamada_FechaSeleccionada);
            // CargarCombos runs in the constructor, so the status combo already shows "Todas"
            // before Loaded fires.
            CargarCombos();
        }
        #endregion

        #region Funciones
        /// <summary>
        /// Both branches use the same three filter controls, add a status condition and a sort, and
        /// append the date range to the title; they differ in the aliases they use and in where the
        /// result is sent.
        /// </summary>
        private void bb_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_formato))
            {
                string where, order;
                IList<object> controlesfiltroBusqueda = new List<object>();
                controlesfiltroBusqueda.Add(this.txtFechaLLamada);
                controlesfiltroBusqueda.Add(this.txtFechaLLamada2);
                controlesfiltroBusqueda.Add(this.txtFiltroUsuario);

                ServiciosImpresionGenerica _servicios = new ServiciosImpresionGenerica();
                _servicios.ObtenerFiltros(out where, out order, "Llamada", "1", "", controlesfiltroBusqueda, false, "ent", "", false, 0, "", false, false, false);
                // The sort is added to order but is later appended to where, so the whole clause
                // travels in where and order is passed on empty.
                order += " order by ent.Empresa.Clave asc, ent.Sucursal.Clave asc," +
                        "ent.FechasyComentarios.CodigoPersona.Nombre asc, ent.FechaHoraInicio asc ";

                // Status 1 adds Activa = 1, status 2 adds Activa = 0, and 3 ("Todas") adds
                // nothing. A text search for "where" decides between opening a clause and joining
                // with "and". For example, a where without that word and status 2 ends with "
                // where (ent.Activa = 0) ".
                switch (this.cboEstado.SelectedId)
                {
                    case 1:
                        if (where.IndexOf("where") == -1)
                        { where += " where (ent.Activa = 1) "; }
                        else { where += " and (ent.Activa = 1) "; }
                        break;
                    case 2:
                        if (where.IndexOf("where") == -1)
                        { where += " where (ent.Activa = 0) "; }
                        else { where += " and (ent.Activa = 0) "; }
                        break;
                }

                where += order;
                order = "";

                this.busy.IsBusy = true;
                string _nombreReporte = this.txtNombreReporte.Text;

                // The range is added to the title only when both date boxes have text; a title
                // "Llamadas" becomes "Llamadas" plus a space and the text returned by
                // ObtenerRangoFechas.
                if (!string.IsNullOrEmpty(txtFechaLLamada.Text) && !string.IsNullOrEmpty(txtFechaLLamada2.Text))
                {
                    string ObtenerSubtituloN = _servicios.ObtenerRangoFechas(this.txtFechaLLamada.Fecha, this.txtFechaLLamada2.Fecha, 0, false);
                    _nombreReporte = _nombreReporte + " " + ObtenerSubtituloN;
                }

                // The busy indicator is passed into the save call so the service can manage it.
                _servicios.GrabarParametrosCatalago(where, order, _nombreReporte, "1", "Llamada", "Llamada", "Llamadas", 1, 3, "", 0, 0, 0, this.busy);                   
            }
            else
            {
                IList<object> controlesfiltroBusqueda = new List<object>();

                // In the configured-format path, the filter controls target the ll and usu
                // aliases, matching the sort order below.
                txtFechaLLamada.PropiedadFiltroReporte = "ll.fechaHoraInicio";
                txtFechaLLamada2.PropiedadFiltroReporte = "ll.fechaHoraInicio";
                txtFiltroUsuario.PropiedadFiltroReporte = "usu.clave";

                controlesfiltroBusqueda.Add(this.txtFechaLLamada);
                controlesfiltroBusqueda.Add(this.txtFechaLLamada2);
                controlesfiltroBusqueda.Add(this.txtFiltroUsuario);

                ServiciosImpresionGenerica _servicios = new ServiciosImpresionGenerica();
                string where, order;

                _servicios.ObtenerFiltros(out where, out order, "Llamada", "1", "", controlesfiltroBusqueda, false, "ent", "", false, 0, "", false, false, false);

                order += " order by emp.Clave asc, suc.Clave asc,usu.Nombre asc, ll.fechaHoraInicio asc ";

                switch (this.cboEstado.SelectedId)
                {
                    case 1:
                        if (where.IndexOf("where") == -1)
                        { where += " where (ll.Activa = 1) "; }
                        else { where += " and (ll.Activa = 1) "; }
                        break;
                    case 2:
                        if (where.IndexOf("where") == -1)
                        { where += " where (ll.Activa = 0) "; }
                        else { where += " and (ll.Activa = 0) "; }
                        break;
                }

                where += order;
                where = where.Replace("from Llamada ent", " ").Replace("ent.", "");
                // The replacements above remove the "from Llamada ent" text and every "ent."
                // prefix. What remains is only the condition and sort tail, using ll., usu., emp.
                // and suc. aliases.
                order = "";

                this.busy.IsBusy = true;
                string _nombreReporte = this.txtNombreReporte.Text;

                if (!string.IsNullOrEmpty(txtFechaLLamada.Text) && !string.IsNullOrEmpty(txtFechaLLamada2.Text))
                {
                    string ObtenerSubtituloN = _servicios.ObtenerRangoFechas(this.txtFechaLLamada.Fecha, this.txtFechaLLamada2.Fecha, 0, false);
                    _nombreReporte = _nombreReporte + " " + ObtenerSubtituloN;
                }

                busy.IsBusy = true;

                // The busy indicator is already on when a request is pending; the early return
                // only prevents a duplicate request.
                if (_impimiendo)
                    return;

                _impimiendo = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Crm/ImprimirLLamadas";
                ajax.Params = new Dictionary<string, object>() { { "nombreReporte", _nombreReporte }, { "where", where } };

                ajax.AjaxResponse = (S, a) =>
                {
                    // The pending flag and the busy indicator are reset before the result is
                    // checked, so they clear on both success and failure.
                    _impimiendo = false;

                    busy.IsBusy = false;
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        // On success the message holds a path that is joined to Tools.ServerUri()
                        // to form the report URL.
                        var url = Tools.ServerUri() + result.message;
                        // The window size comes from screen.availWidth and screen.availHeight,
                        // read through JavaScript eval and parsed as decimals.
                        var SW = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                        var SH = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());

                        // The window is opened under the name "Llamadas", so the browser reuses
                        // that window for later reports.
                        System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + url + "\",\"Llamadas\",\"left=0,top=0,resizable=1,scrollbars=1,height=" +
                            SH + ",width=" + SW + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                    }
                    else
                    {
                        // On failure the server's message is shown as an error alert.
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar);
                    }
                };

                ajax.Request(null);
            }
        }

        /// <summary>
        /// The end date is usable only after a start date: choosing a start date enables and
        /// focuses the end box, and clearing it disables the end box and empties its text and
        /// value.
        /// </summary>
        private void txtFechaLLamada_FechaSeleccionada(object sender, EventArgs e)
        {
            if (txtFechaLLamada.Fecha != null)
            { this.txtFechaLLamada.CancelarNavegacion = true; this.txtFechaLLamada2.IsEnabled = true; this.txtFechaLLamada2.Foco(70); }
            else { this.txtFechaLLamada2.IsEnabled = false; this.txtFechaLLamada2.Text = string.Empty; this.txtFechaLLamada2.Fecha = null; }
        }

        void PopupImpresionLlamadas_Loaded(object sender, RoutedEventArgs e)
        {
            bb.MostrarBoton(enumTipoBoton.Cancelar, false);
            bb.MostrarBoton(enumTipoBoton.Imprimir, true);
            bb.MostrarBoton(enumTipoBoton.Salir, true);

            var sbg = new ServiciosBusquedaGenerica();
            this.txtFiltroUsuario.CajaTexto_KeyDown += (s, a) =>
            {
                // Each key press in the user box runs the generic search over Usuario, keyed by
                // "Clave".
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            // Runs after the buttons are set up; until its response arrives, _formato remains
            // empty.
            ObtenerConfiguracion();
        }
        #endregion
        private void ObtenerConfiguracion()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Crm/ObtenerConfiguracionLlamadas";
            ajax.AjaxResponse += (s, a) =>
                {
                    busy.IsBusy = false;
                    // An empty response leaves _formato empty; in either case focus moves to the
                    // report name box.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ConfiguracionLlamadas entidad = (ConfiguracionLlamadas)JsonManager.ConvertJsonToObject(typeof(ConfiguracionLlamadas), a.Result);
                        _formato = entidad.NombreFormato;
                    }
                    this.txtNombreReporte.Foco(50);
                };
            ajax.Request(null);
        }

        /// <summary>
        /// Ids 1, 2 and 3 are the cases that bb_btnImprimir_onClick tests; 3 is selected by
        /// default, so no activity filter is applied unless the user changes it.
        /// </summary>
        private void CargarCombos()
        {
            var opciones = new ListaConsultaGenerica();
            opciones.Add(new ConsultaGenerica() { Id = 1, Clave = "Activas", Nombre = "Activas", ClaveNombre = "Activas" });
            opciones.Add(new ConsultaGenerica() { Id = 2, Clave = "No Activas", Nombre = "No Activas", ClaveNombre = "No Activas" });
            opciones.Add(new ConsultaGenerica() { Id = 3, Clave = "Todas", Nombre = "Todas", ClaveNombre = "Todas" });

            this.cboEstado.ItemsSource = opciones;
            this.cboEstado.SelectedId = 3;
        }        
    }
}
