/*
 * Base Silverlight page that gives every screen the same frame: title, record count, new-record
 * banner, and print, help, PDF guide and exit buttons. Child screens hook its public events
 * (print, shortcut keys, help, close) to replace or extend the default behavior, while the default
 * help popup and PDF guide are driven by the AyudaPagina and AyudaPDF strings. The page expects to
 * be the content of a TabItem inside a TabControl, because leaving it removes that tab. Navigation
 * is wired once, on the first Loaded event outside the designer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using System.ComponentModel;
using System.Resources;
using VelleLio.Silverlight.Base.SadminWSSQLTableAdapters;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Servicios;

namespace VelleLio.Silverlight.Controls
{
    //***************************************************************************
    //Esta clase es la base de todas las paginas

    //*****************************************
    //******Utilerias para paginas************
    //*****************************************
    public partial class PaginaBase : Page
    {
        /// <summary>
        /// Passed to Servicios.Navegacion.AsignarNavegacion together with the page content on the
        /// first load.
        /// </summary>
        public VelleLio.Silverlight.Base.RequestManager RequestManager = new VelleLio.Silverlight.Base.RequestManager();
        /// <summary>
        /// Guards PaginaBase_Loaded so navigation is assigned only once, since Loaded can fire
        /// again when the page re-enters the visual tree.
        /// </summary>
        private bool cargar = true;

        public PaginaBase()
        {
            InitializeComponent();
            // The backing fields are set directly, so the property setters' Visibility changes do
            // not run here and the controls keep their XAML visibility.
            _mostrarRegistros = true;
            _mostrarBotonImprimir = true;

            Loaded += PaginaBase_Loaded;
            KeyUp += PaginaBase_KeyUp;
            KeyDown += PaginaBase_KeyDown;
            btnSalirPantalla.MouseLeftButtonUp += btnSalirPantalla_MouseLeftButtonUp;
            scrollViewer.SizeChanged += scrollViewer_SizeChanged;
            btn_Imprimir.MouseLeftButtonUp += btn_Imprimir_MouseLeftButtonUp;
            btnAyuda.MouseLeftButtonUp += btnAyuda_MouseLeftButtonUp;
            // Marking the press as handled keeps it from bubbling to parent elements; the guide
            // itself opens on button-up.
            btnGuiaPDF.MouseLeftButtonDown += (s, a) => a.Handled = true; 
            btnGuiaPDF.MouseLeftButtonUp += btnGuia_MouseLeftButtonUp;
        }

        private string _ayudaPDF;

        public string AyudaPDF
        {
            get { return _ayudaPDF; }
            set { _ayudaPDF = value; }
        }

        private bool _mantenimiento = true;

        public bool Mantenimiento
        {
            get { return _mantenimiento; }
            set { _mantenimiento = value; }
        }


        private bool _eliminar;

        public bool Eliminar
        {
            get { return _eliminar; }
            set { _eliminar = value; }
        }

        public void MostrarNuevo()
        {
            // The banner text, its fixed width of 140 and the EsNuevoRegistro flag change
            // together; OcultarNuevo hides the banner and clears the flag.
            Notificacion.txtValor.Text = "ALTA: Registro NUEVO.";
            Notificacion.Width = 140;
            Notificacion.LayoutRoot.Visibility = Visibility.Visible;
            EsNuevoRegistro = true;
        }
        public void OcultarNuevo()
        {
            Notificacion.LayoutRoot.Visibility = Visibility.Collapsed;
            EsNuevoRegistro = false;
        }

        private bool _esNuevoRegistro;

        public bool EsNuevoRegistro
        {
            get { return _esNuevoRegistro; }
            set { _esNuevoRegistro = value; }
        }


        public TextBlock CajaTotalRegistros
        {
            get { return txtRegistros; }
        }

        private bool _esCatalogo = true;

        public bool EsCatalogo
        {
            get { return _esCatalogo; }
            // Only false changes the UI, collapsing the button bar and the record count; setting
            // true stores the flag and leaves both controls as they are.
            set 
            { 
                _esCatalogo = value;
                if (!value)
                {
                    barraBotones1.Visibility = Visibility.Collapsed;
                    txtRegistros.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// This default lives only in the field; txtTitulo shows a title only after the setter
        /// runs.
        /// </summary>
        private string _titulo = "Altas, Bajas, Cambios, Consulta y/o Impresión";

        public string Titulo
        {
            get { return _titulo; }
            set 
            { 
                _titulo = value;
                txtTitulo.Text = value;
            }
        }

        private bool _mostrarRegistros;

        public bool MostrarRegistros
        {
            get { return _mostrarRegistros; }
            set 
            { 
                _mostrarRegistros = value; 
                txtRegistros.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }


        private bool _mostrarBotonImprimir;

        public bool MostrarBotonImprimir
        {
            get { return _mostrarBotonImprimir; }
            set 
            { 
                _mostrarBotonImprimir = value;
                btn_Imprimir.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private string _guiaPantalla;

        public string GuiaPantalla
        {
            get { return _guiaPantalla; }
            set { _guiaPantalla = value; }
        }
        private string _ayudaPagina;

        public string AyudaPagina
        {
            get { return _ayudaPagina; }
            set { _ayudaPagina = value; }
        }
        private bool _ayudaAbierta;

        public bool AyudaAbierta
        {
            get { return _ayudaAbierta; }
            set { _ayudaAbierta = value; }
        }

        /// <summary>
        /// Result of AdministradorPersistencia.ObtenerPadre for typeof(PaginaBase) from this page;
        /// the F7 handler does nothing when it is null.
        /// </summary>
        private PaginaBase BasePage
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Evento para controlar el click del boton Imprimir que no este  en una pantalla que solo quiz le dieron Click en Siguiente
        /// </summary>
        public event EventHandler btnImprimir_onClick;

        /// <summary>
        /// Evento para controlar la teclas recibidas por las pantallas hijas
        /// </summary>
        public event EventHandler<KeyEventArgs> Tecla_Rapida;

        /// <summary>
        /// Evento para mostrar ayuda en pantalla
        /// </summary>
        public event EventHandler ClicAyuda;

        /// <summary>
        /// Evento para cerrar la pantalla
        /// </summary>
        public event EventHandler CerroPantalla;

        public void OcultarImprimir()
        {
            btn_Imprimir.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Lets a host forward a key event to this page's Tecla_Rapida subscribers; without
        /// subscribers the call has no effect.
        /// </summary>
        public void EjecutarTeclaRapida(KeyEventArgs e)
        {
            if (this.Tecla_Rapida != null)
                Tecla_Rapida(this, e);
        }

        private void btn_Imprimir_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Moving focus off the current editor lets a TextBox with default LostFocus binding
            // push its text to the source before print subscribers read the data; the print call
            // then runs from the Tools.TimerUnaSolaVez callback with 150.
            barraBotones1.Focus();

            Tools.TimerUnaSolaVez(150, (s, a) => Imprimir(sender, new EventArgs()));
        }

        /// <summary>
        /// Public entry point for printing; it passes sender on and raises btnImprimir_onClick, so
        /// without a subscriber nothing is printed.
        /// </summary>
        public void Imprimir(object sender, EventArgs e)
        {
            btnImprimir_Click(sender, new EventArgs());
        }

        private void btnImprimir_Click(object sender, EventArgs args)
        {
            if (this.btnImprimir_onClick != null)
                btnImprimir_onClick(this, new System.EventArgs());
        }


        private void scrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A scroll bar shows only when there is something to scroll, e.g. content 800 high in
            // a 600 viewport gives ScrollableHeight 200 and a visible bar, while content that fits
            // gives 0 and a hidden one.
            double scroll = scrollViewer.ScrollableHeight;
            if (scroll.Equals(0))
                //No tiene scroll mostrar
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            else
                //Si tiene scroll por lo tanto si mostrar
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;

            if (scrollViewer.ScrollableWidth.Equals(0))
                //No tiene scroll mostrar
                scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
            else
                //Si tiene scroll por lo tanto si mostrar
                scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
        }

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

            // Skipped in the designer and after the first successful run.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual) && cargar)
            {
                Servicios.Navegacion.AsignarNavegacion(this.Content, RequestManager);
                cargar = false;
            }
        }

        public void NavegarTabAnterior()
        {
            // Throws if the parent is not a TabItem, or if that TabItem is not inside a
            // TabControl.
            TabControl tbCtrol = ((TabItem)this.Parent).Parent as TabControl;

            // An index above 0 selects the previous tab, index 0 closes this page, and -1 (no
            // selection) does nothing.
            if (tbCtrol.SelectedIndex > 0)
            {
                tbCtrol.SelectedIndex -= 1;
            }
            else if (tbCtrol.SelectedIndex == 0)
            {
                Salir();
            }
        }

        public void Salir()
        {
            ((TabControl)((TabItem)this.Parent).Parent).Items.Remove((TabItem)this.Parent);
            // GC.Collect forces a collection right after the tab is removed; CerroPantalla is then
            // raised with a null sender.
            GC.Collect();

            if (CerroPantalla != null)
                CerroPantalla(null, new EventArgs());
        }

        public void SalirPreguntando(EventHandler cb = null)
        {
            // Confirmation has two stages: ValidarSalir, then ValidarBotonGrabarActivo, whose
            // sender is read as an enumTipoBotonAlerta.
            barraBotones1.ValidarSalir((s, a) =>
                {
                    barraBotones1.ValidarBotonGrabarActivo((ss, aa) => 
                    {
                        // Any answer other than Cancelar closes the page and then calls cb; on
                        // Cancelar the page stays open and cb is never called.
                        if(!((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Cancelar))
                        {
                            Salir();                                
                            
                            if (cb != null)
                                cb(null, new EventArgs());
                        }
                    });                    
                });
        }

        private void btnSalirPantalla_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SalirPreguntando();
        }

        public BarraBotones ObtenerBarraBotones()
        {
            return barraBotones1;
        }

        private void PaginaBase_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void PaginaBase_KeyDown(object sender, KeyEventArgs e)
        {
            // With a PaginaBase ancestor, F7 raises this page's ClicAyuda if it has subscribers,
            // otherwise it opens that ancestor's help. The key is marked handled even when no
            // ancestor is found.
            if (e.Key == Key.F7)
            {
                if (BasePage != null)
                {
                    if (ClicAyuda == null)
                        BasePage.MostrarAyuda();
                    else
                        ClicAyuda(null, new EventArgs());
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Set while a guide open is pending so repeated clicks within the 500 delay do not queue
        /// extra windows; it is cleared at the start of the callback.
        /// </summary>
        private bool _guiaAbierta;

        private void btnGuia_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(AyudaPDF) && !_guiaAbierta)
            {
                _guiaAbierta = true;

                Tools.TimerUnaSolaVez(500, (s, a) =>
                {
                    _guiaAbierta = false;
                    string _ayudaPdf = AyudaPDF;
                    // Example: "/Menus/Ventas.PDF" becomes "/menus/ventas.pdf", then
                    // "/menus/ventas", then "menus/ventas" once the leading slash is removed, and
                    // ".pdf" is added back when the URL is built.
                    _ayudaPdf = _ayudaPdf.ToLower().Replace(".pdf", "");
                    if (_ayudaPdf.StartsWith("/"))
                        _ayudaPdf = _ayudaPdf.Substring(1, _ayudaPdf.Length - 1);

                    string Url = "http://guias.example/ARCHIVOS/SADMIN2015/GuiasMenus/" + _ayudaPdf + ".pdf";
                                        
                    // Calls the browser's window.open through the HTML bridge with the built URL.
                    System.Windows.Browser.HtmlPage.Window.Invoke("open", Url);
                });
            }

        }

        private void btnAyuda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A ClicAyuda subscriber replaces the default help popup entirely.
            if (ClicAyuda == null)
                MostrarAyuda();
            else
                ClicAyuda(null, new EventArgs());
        }

        private void MostrarAyuda()
        {
            // Opens only when AyudaPagina is set and no popup is already open. The address is
            // Tools.ServerUri() plus "Ayuda/" plus the page name. The close callback clears
            // AyudaAbierta and returns focus to this page so its KeyDown handling keeps working.
            if (AyudaPagina != null && !AyudaAbierta)
            {
                string _ayuda = Tools.ServerUri() + "Ayuda/" + AyudaPagina;

                ctrlPopupAyuda.Mostrar(_ayuda, (s, a) =>
                {
                    AyudaAbierta = false;
                    this.Focus();
                }, this);

                // Set after Mostrar returns; the close callback clears it again.
                AyudaAbierta = true;
            }
        }
    }
}
