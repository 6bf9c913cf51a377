/*
 * Edits the footer text of a balance or results statement for one company in a popup. The
 * constructor builds a stub entity from the company id and the statement flag. On Loaded, the
 * stored footer is fetched, replaces that stub and fills the editor. Accept copies the editor's
 * XAML and HTML into the entity and saves it, closing only in the save callback; Cancel closes
 * without saving.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes.EstadoResultados {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using VelleLio.Silverlight.Controls;
    
    
    public class popupPiePagina : VelleLio.Silverlight.Controls.Popup {
        
        internal System.Windows.Controls.BusyIndicator busy_configuracion_rubros;
        
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        
        internal VelleLio.Silverlight.Controls.EditorHTMLBasico ctrlEditor;
        
        internal VelleLio.Silverlight.Controls.Boton btnAceptarPiePagina;
        
        internal VelleLio.Silverlight.Controls.Boton btnCancelarPiePagina;

        /// <summary>
        /// Makes InitializeComponent return early on later calls, so the XAML loads and the fields
        /// bind once.
        /// </summary>
        private bool _contentLoaded;

        private SuperADMINISTRADOR.UI.Core.PiePaginaBalanceEstado _entidad;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Contabilidad/Reportes/EstadoResultados/popupP" +
                        "iePagina.xaml", System.UriKind.Relative));
            this.busy_configuracion_rubros = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_configuracion_rubros")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.ctrlEditor = ((VelleLio.Silverlight.Controls.EditorHTMLBasico)(this.FindName("ctrlEditor")));
            this.btnAceptarPiePagina = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnAceptarPiePagina")));
            this.btnCancelarPiePagina = ((VelleLio.Silverlight.Controls.Boton)(this.FindName("btnCancelarPiePagina")));
        }

        public popupPiePagina(int idEmpresa, int esBalance) {
            this.InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(this.popupPiePagina_Loaded);
            // The handler reads _entidad when clicked, not when attached, so the assignment below
            // is in place in time.
            this.btnAceptarPiePagina.Boton_Click += delegate(object s, EventArgs a)
              {
                  _entidad.Texto = ctrlEditor.ObtenerXAML();
                  _entidad.TextoHTML = ctrlEditor.ObtenerHTML();
                  SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.GuardarActualizarPiePagina(_entidad, delegate(object ss, EventArgs aa)
                  {
                      this.Close();
                  });
              };
            // Texto starts as an empty string.
            _entidad = new SuperADMINISTRADOR.UI.Core.PiePaginaBalanceEstado() { Empresa = new SuperADMINISTRADOR.UI.Core.EmpresaDTO() { Id = idEmpresa }, EstadoBalance = esBalance, Texto = "" };
            this.btnCancelarPiePagina.Boton_Click += delegate(object s, EventArgs a)
            {
                this.Close();
            };
        }

        private void popupPiePagina_Loaded(object sender, RoutedEventArgs e)
        {
            SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerPiePagina(_entidad.Empresa.Id, _entidad.EstadoBalance, delegate(object s, EventArgs a)
            {
                // The callback's sender is the loaded entity; until this runs, Accept saves the
                // stub instead.
                _entidad = (SuperADMINISTRADOR.UI.Core.PiePaginaBalanceEstado)s;
                ctrlEditor.Xaml = _entidad.Texto;
            });
        }
    }
}

#pragma warning restore 1591
