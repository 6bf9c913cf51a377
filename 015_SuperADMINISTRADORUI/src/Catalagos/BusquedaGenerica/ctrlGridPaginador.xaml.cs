/*
 * Pages search results into a ctrlGrid through four navigation buttons. ObtenerDatos stores the
 * filter and fields and shows an optional busy indicator. It then asks the
 * AdministradorPersistencia in Ap for the record window from Inicio to Limite, or raises
 * BusquedaClic when Ap is null. Results come back through Ap's ResultadoBusquedaGenerica event,
 * which is subscribed once on Loaded. AsignarRegistros binds them to the grid, recomputes the page
 * count and current page, updates labels and button states, and clears the busy indicator. A click
 * or the Enter key on a button either raises the matching public event or, with no subscriber,
 * moves Inicio and Limite by one page and fetches again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;

namespace SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica
{
    public partial class ctrlGridPaginador : UserControl
    {
        #region Propiedades
        /// <summary>
        /// Sort order sent on every page-move request; ObtenerDatos has its own orden parameter
        /// that hides this field and is never stored into it, so set this property for an order to
        /// last across pages.
        /// </summary>
        string[] orden;
        public string[] Orden
        {
            get { return orden; }
            set { orden = value; }
        }

        /// <summary>
        /// ResultadoBusquedaGenerica is subscribed only if this is assigned before the control's
        /// first Loaded event.
        /// </summary>
        private AdministradorPersistencia _ap;
        public AdministradorPersistencia Ap
        {
            get { return _ap; }
            set { _ap = value; }
        }

        /// <summary>
        /// After each result set is applied, this box gets a Foco(300) call.
        /// </summary>
        private CajaTexto controlFoco;
        public CajaTexto ControlFoco
        {
            get { return controlFoco; }
            set { controlFoco = value; }
        }


        /// <summary>
        /// Zero-based offset of the first record of the current page; Limite is the exclusive end,
        /// so Limite - Inicio is the page size. Example: page size 50, third page gives Inicio 100,
        /// Limite 150.
        /// </summary>
        private int _inicio;
        public int Inicio
        {
            get { return _inicio; }
            set { _inicio = value; }
        }

        /// <summary>
        /// The current page is also derived from this as Limite / NumeroRegistrosPorPagina, e.g.
        /// 150 / 50 = 3.
        /// </summary>
        private int _limite;
        public int Limite
        {
            get { return _limite; }
            set { _limite = value; }
        }

        /// <summary>
        /// Total records divided by page size, rounded up and kept as a double; it is compared
        /// directly with the int PaginaActual.
        /// </summary>
        private double _totalPaginas;
        public double TotalPaginas
        {
            get { return _totalPaginas; }
            set { _totalPaginas = value; }
        }

        private int _paginaActual;
        public int PaginaActual
        {
            get { return _paginaActual; }
            set { _paginaActual = value; }
        }

        private int _totalRegistros;
        public int TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        /// <summary>
        /// FuenteDatos of this grid receives each page; it must be set before results arrive, or
        /// AsignarRegistros throws a NullReferenceException.
        /// </summary>
        SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid _gridDatos;
        public SuperADMINISTRADOR.UI.Catalagos.ControlesTemp.ctrlGrid GridDatos
        {
            get { return _gridDatos; }
            set { _gridDatos = value; }
        }

        /// <summary>
        /// Last filter passed to ObtenerDatos, reused by every page move.
        /// </summary>
        private string _filtro = "";
        /// <summary>
        /// Page size; it must be nonzero because AsignarRegistros divides by it. It is copied into
        /// Limite on load and on every reset.
        /// </summary>
        private int _numeroRegistrosPorPagina = 50;
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public int NumeroRegistrosPorPagina
        {
            get { return _numeroRegistrosPorPagina; }
            set { _numeroRegistrosPorPagina = value; }
        }

        /// <summary>
        /// Mensaje mostrado cuando se coloca el cursor sobre el botón 'PrimeraPagina'
        /// </summary>
        string _toolTipPrimero = "Ir a primera página";
        /// <summary>
        /// The four tooltip texts are applied to the buttons once, on first load; changes made
        /// afterwards are not shown.
        /// </summary>
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string ToolTipPrimero
        {
            get { return _toolTipPrimero; }
            set { _toolTipPrimero = value; }
        }


        /// <summary>
        /// Mensaje mostrado cuando se coloca el cursor sobre el botón 'Anterior'
        /// </summary>
        string _toolTipAnterior = "Ir a página anterior";
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string ToolTipAnterior
        {
            get { return _toolTipAnterior; }
            set { _toolTipAnterior = value; }
        }

        /// <summary>
        /// Mensaje mostrado cuando se coloca el cursor sobre el botón 'Siguiente'
        /// </summary>
        string _toolTipSiguiente = "Ir a siguiente página";
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string ToolTipSiguiente
        {
            get { return _toolTipSiguiente; }
            set { _toolTipSiguiente = value; }
        }

        /// <summary>
        /// Mensaje mostrado cuando se coloca el cursor sobre el botón 'UltimaPagina'
        /// </summary>
        string _toolTipUltimo = "Ir a última página";
        [System.ComponentModel.Category("Propiedades VELLELIO")]
        public string ToolTipUltimo
        {
            get { return _toolTipUltimo; }
            set { _toolTipUltimo = value; }
        }

        /// <summary>
        /// Last fields array passed to ObtenerDatos, reused by every page move.
        /// </summary>
        string[] _fields;
        /// <summary>
        /// Loaded can fire again each time the control re-enters the visual tree; this flag keeps
        /// Ap from being subscribed more than once.
        /// </summary>
        bool _loaded;
        #endregion

        #region Eventos

        /// <summary>
        /// Raised by ObtenerDatos when Ap is null, so a subscriber can run the search using Inicio
        /// and Limite.
        /// </summary>
        public event EventHandler BusquedaClic;
        /// <summary>
        /// When one of these four events has a subscriber, the matching button raises it instead of
        /// navigating, so Inicio and Limite stay unchanged.
        /// </summary>
        public event EventHandler btnUltimo_Click;
        public event EventHandler btnAnterior_Click;
        public event EventHandler btnSiguiente_Click;
        public event EventHandler btnPrimero_Click;
        /// <summary>
        /// Busy indicator from the latest ObtenerDatos call; set busy there and cleared in
        /// AsignarRegistros.
        /// </summary>
        private BusyIndicator _busy;
        #endregion

        #region Constructor
        /// <summary>
        /// All four buttons are wired alike: mouse-down focuses the button, mouse-up or Enter
        /// performs the action, and focus changes swap its image.
        /// </summary>
        public ctrlGridPaginador()
        {
            InitializeComponent();
            _loaded = false;
            this.Loaded += new RoutedEventHandler(ctrlGridPaginador_Loaded);
            // Marking the press handled stops it from routing on to parent elements; the Focus
            // call triggers btn_GotFocus, which shows the hover image.
            this.btnPrimero.MouseLeftButtonDown += new MouseButtonEventHandler(
                (s, a) =>
                {
                    if (btnPrimero.IsEnabled)
                    {
                        a.Handled = true; btnPrimero.Focus();
                    }


                });
            this.btnPrimero.MouseLeftButtonUp += btnPrimero_MouseLeftButtonUp;
            this.btnPrimero.GotFocus += btn_GotFocus;
            this.btnPrimero.LostFocus += btn_LostFocus;
            // Enter follows the mouse-up path: restore the normal image, then raise
            // btnPrimero_Click if subscribed, or else go to the first page. The cast assumes the
            // sender is a Boton.
            this.btnPrimero.KeyDown += new KeyEventHandler((s, a) =>
                {
                    if (a.Key == Key.Enter)
                    {
                        cambiarFondo((Boton)s, 2);
                         if (btnPrimero.IsEnabled)
                        {
                            if (btnPrimero_Click != null)
                            {
                                btnPrimero_Click(this, new EventArgs());

                                return;
                            }

                            PrimerPagina();

                        }
                    }

                });


            this.btnAnterior.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                {
                    if (btnAnterior.IsEnabled)
                    {
                        a.Handled = true; btnAnterior.Focus();
                    }


                });
            this.btnAnterior.MouseLeftButtonUp += btnAnterior_MouseLeftButtonUp;
            this.btnAnterior.GotFocus += btn_GotFocus;
            this.btnAnterior.LostFocus += btn_LostFocus;
            // Enter raises btnAnterior_Click if subscribed, or else moves back one page.
            this.btnAnterior.KeyDown += new KeyEventHandler((s, a) =>
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    if (btnAnterior.IsEnabled)
                    {
                        if (btnAnterior_Click != null)
                        {
                            btnAnterior_Click(this, new EventArgs());

                            return;
                        }

                        AnteriorPagina();

                    }
                }

            });

            this.btnSiguiente.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                {
                    if (btnSiguiente.IsEnabled)
                    {
                        a.Handled = true; btnSiguiente.Focus();
                    }


                });
            this.btnSiguiente.MouseLeftButtonUp += btnSiguiente_MouseLeftButtonUp;
            this.btnSiguiente.GotFocus += btn_GotFocus;
            this.btnSiguiente.LostFocus += btn_LostFocus;
            // Enter raises btnSiguiente_Click if subscribed, or else moves forward one page.
            this.btnSiguiente.KeyDown += new KeyEventHandler((s, a) =>
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    if (btnSiguiente.IsEnabled)
                    {
                        if (btnSiguiente_Click != null)
                        {
                            btnSiguiente_Click(this, new EventArgs());

                            return;
                        }

                        SiguientePagina();

                    }
                }

            });

            this.btnUltimo.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                {
                    if (btnUltimo.IsEnabled)
                    {
                        a.Handled = true; btnUltimo.Focus();
                    }


                });
            this.btnUltimo.MouseLeftButtonUp += btnUltimo_MouseLeftButtonUp;
            this.btnUltimo.GotFocus += btn_GotFocus;
            this.btnUltimo.LostFocus += btn_LostFocus;
            // Enter raises btnUltimo_Click if subscribed, or else jumps to the last page.
            this.btnUltimo.KeyDown += new KeyEventHandler((s, a) =>
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    if (btnUltimo.IsEnabled)
                    {
                        if (btnUltimo_Click != null)
                        {
                            btnUltimo_Click(this, new EventArgs());

                            return;
                        }

                        UltimaPagina();

                    }
                }

            });

        }
        #endregion

        #region Manejadores
        /// <summary>
        /// One-time setup: subscribe to Ap results, disable the buttons until data arrives, set
        /// Limite for the first window and apply the tooltips.
        /// </summary>
        private void ctrlGridPaginador_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (Ap != null)
                {
                    Ap.ResultadoBusquedaGenerica += new EventHandler(Ap_ResultadoBusquedaGenerica);
                }

                DeshabilitarBotones();
                Limite = NumeroRegistrosPorPagina;
                AsignarToolTips();
                _loaded = true;
            }
        }

        /// <summary>
        /// The button still has focus from mouse-down and shows the hover image, so the normal
        /// image is restored first.
        /// </summary>
        private void btnPrimero_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(this.btnPrimero, 2);
            // A disabled button does nothing; a subscribed btnPrimero_Click replaces PrimerPagina
            // rather than running alongside it.
            if (btnPrimero.IsEnabled)
            {
                if (btnPrimero_Click != null)
                {
                    btnPrimero_Click(this, new EventArgs());

                    return;
                }

                PrimerPagina();

            }
        }

        private void btnAnterior_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(this.btnAnterior, 2);
            if (btnAnterior.IsEnabled)
            {
                if (btnAnterior_Click != null)
                {
                    btnAnterior_Click(this, new EventArgs());
                    return;
                }
                AnteriorPagina();
            }
        }

        private void btnSiguiente_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(this.btnSiguiente, 2);
            if (btnSiguiente.IsEnabled)
            {
                if (btnSiguiente_Click != null)
                {
                    btnSiguiente_Click(this, new EventArgs());
                    return;
                }
                SiguientePagina();
            }
        }

        private void btnUltimo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(this.btnUltimo, 2);
            if (btnUltimo.IsEnabled)
            {
                if (btnUltimo_Click != null)
                {

                    btnUltimo_Click(this, new EventArgs());
                    return;
                }

                UltimaPagina();
            }
        }

        

        #endregion

        #region Métodos
        void Ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {


            // The sender is an object array holding the records at index 0 and the total count at
            // index 1; any other shape fails with a cast or index exception.
            IList registros = (IList)((object[])sender)[0];

            int numeroRegistros = (int)((object[])sender)[1];

            AsignarRegistros(registros, numeroRegistros);
        }

        /// <summary>
        /// Binds the records and the total only; unlike AsignarRegistros, it recomputes no pages,
        /// labels or buttons.
        /// </summary>
        void _ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {

            GridDatos.FuenteDatos = (IList)((object[])sender)[0];
            TotalRegistros = (int)((object[])sender)[1];


        }

       

        

        /// <summary>
        /// Resets the window to the first page and refetches with reiniciar false. The stored
        /// filter, fields and busy indicator are reused with the Orden property, while filter type
        /// and ids take their defaults.
        /// </summary>
        private void PrimerPagina()
        {
            Inicio = 0;
            Limite = NumeroRegistrosPorPagina;
            ObtenerDatos(_filtro, _fields, _busy, false, orden,"");
        }

        private void AnteriorPagina()
        {
            // This guard keeps Inicio from going negative; e.g. on page 3 with size 50, the window
            // 100–150 becomes 50–100.
            if (PaginaActual > 1)
            {
                Inicio -= NumeroRegistrosPorPagina;
                Limite -= NumeroRegistrosPorPagina;
                ObtenerDatos(_filtro, _fields, _busy, false, orden,"");
            }
        }

        private void SiguientePagina()
        {
            // With 120 records and size 50 (2.4 rounded up to 3 pages), the last allowed move is
            // from page 2 to page 3, window 100–150.
            if (PaginaActual < TotalPaginas)
            {
                Inicio += NumeroRegistrosPorPagina;
                Limite += NumeroRegistrosPorPagina;
                ObtenerDatos(_filtro, _fields, _busy, false, orden,"");
            }
        }

        private void UltimaPagina()
        {
            // Window ending at page count times page size: with 3 pages of 50, Inicio is 100 and
            // Limite 150 even if only 120 records exist; the label caps the upper bound at the
            // total.
            Inicio = (int)((NumeroRegistrosPorPagina * TotalPaginas) - NumeroRegistrosPorPagina);
            Limite = (int)(NumeroRegistrosPorPagina * TotalPaginas);
            ObtenerDatos(_filtro, _fields, _busy, false, orden,"");
        }


        /// <summary>
        /// Public entry for a result set, also called by the Ap handler. Limite must still describe
        /// the requested window, since the current page is derived from it.
        /// </summary>
        public void AsignarRegistros(IList registros, int numeroRegistros)
        {
            GridDatos.FuenteDatos = registros;
            TotalRegistros = numeroRegistros;
           
            double total_paginas;

            // Exact decimal division, passed through text into a double, then rounded up: 120 / 50
            // = 2.4 gives 3 pages, and 0 records give 0 pages.
            total_paginas = double.Parse(
                (
                decimal.Parse((TotalRegistros).ToString())
                /
                (decimal)NumeroRegistrosPorPagina).ToString());
            TotalPaginas = Math.Ceiling(total_paginas);
            // Integer division of the window end: Limite 150 with size 50 gives page 3.
            int ResultadoDivicion = Limite / NumeroRegistrosPorPagina;

            PaginaActual = ResultadoDivicion;
            // With no records the label reads page 0 of 0 instead of the computed page.
            lblPaginas.Text = string.Format("Página {0} de {1}", TotalRegistros.Equals(0) ? 0 : ResultadoDivicion, TotalPaginas);
            if (TotalRegistros > 0)
            {
                int limite_maximo = 0;
                // Caps the shown upper bound at the total: the last page of 120 records with
                // Limite 150 reads "Mostrando 101 - 120 de 120".
                if (Limite > TotalRegistros)
                {
                    limite_maximo = TotalRegistros;
                }
                else
                {
                    limite_maximo = Limite;
                }
                // "#,##" groups thousands, e.g. 1234 becomes 1,234 with the current culture's
                // separator; this line runs only when the total is positive.
                lblTotalRegistros.Text = string.Format("Mostrando {0} - {1} de {2}", Inicio + 1, limite_maximo, TotalRegistros.ToString("#,##"));
                VerificarPrimerUltimaPagina();
            }
            else
            {
                DeshabilitarBotones();
                lblTotalRegistros.Text = string.Format("No hay datos para mostrar");
            }
            if (_busy != null)
            {
                _busy.IsBusy = false;
            }
            if (controlFoco != null)
            {
                controlFoco.Foco(300);
            }
            
        }


        private void DeshabilitarBotones()
        {
            HabilitarDeshabilitarBoton(btnPrimero, false);
            HabilitarDeshabilitarBoton(btnAnterior, false);
            HabilitarDeshabilitarBoton(btnSiguiente, false);
            HabilitarDeshabilitarBoton(btnUltimo, false);
        }

        /// <summary>
        /// Enables all four buttons, then disables them by position; with a single page both pairs
        /// end up disabled.
        /// </summary>
        private void VerificarPrimerUltimaPagina()
        {
            bool deshabilitar_pa = false;
            bool deshabilitar_sug = false;

            HabilitarDeshabilitarBoton(btnPrimero, true);
            HabilitarDeshabilitarBoton(btnAnterior, true);
            HabilitarDeshabilitarBoton(btnSiguiente, true);
            HabilitarDeshabilitarBoton(btnUltimo, true);
            if (PaginaActual == 1)
            {
                deshabilitar_pa = true;
            }
            // An int compared with a double: true only when the derived page equals the rounded-up
            // count exactly.
            if (PaginaActual == TotalPaginas)
            {
                deshabilitar_sug = true;
            }
            if (deshabilitar_pa)
            {
                HabilitarDeshabilitarBoton(btnPrimero, false);
                HabilitarDeshabilitarBoton(btnAnterior, false);
            }
            if (deshabilitar_sug)
            {
                HabilitarDeshabilitarBoton(btnSiguiente, false);
                HabilitarDeshabilitarBoton(btnUltimo, false);
            }
        }

        /// <summary>
        /// Keeps enabled state, cursor and image in step; Reiniciar sets IsEnabled alone and leaves
        /// cursor and image unchanged.
        /// </summary>
        private void HabilitarDeshabilitarBoton(Boton btn, bool Habilitar)
        {
            btn.IsEnabled = Habilitar;
            btn.Cursor = Habilitar ? Cursors.Hand : Cursors.Arrow;
            cambiarFondo(btn, Habilitar ? 2 : 3);
        }

        private void AsignarToolTips()
        {


            ToolTipService.SetToolTip(this.btnPrimero, ToolTipPrimero);
            ToolTipService.SetToolTip(this.btnAnterior, _toolTipAnterior);
            ToolTipService.SetToolTip(this.btnSiguiente, ToolTipSiguiente);
            ToolTipService.SetToolTip(this.btnUltimo, ToolTipUltimo);
        }


        /// <summary>
        /// Starts a search. reiniciar defaults to true and rewinds to page 1; page moves pass false
        /// to keep their shifted window. filtro and fields are stored for later moves, while orden,
        /// filtroTipo and the ids only reach this one request.
        /// </summary>
        public void ObtenerDatos(string filtro = "", string[] fields = null, BusyIndicator busy = null, bool reiniciar = true, string[] orden = null, string filtroTipo = "", int idEmpresa = 0, int idSucursal = 0)
        {
            // Stored before the design-mode check, so later page moves reuse the same indicator.
            _busy = busy;
            // In the designer nothing is fetched and no busy state is set.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                if (_busy != null)
                {
                    _busy.IsBusy = true;
                }
                if (reiniciar)
                {
                    Reiniciar();
                }
                _filtro = filtro;
                _fields = fields;
                
                if (Ap != null)
                {
                    // Requests records from Inicio to Limite; the reply comes back through
                    // ResultadoBusquedaGenerica into AsignarRegistros.
                    Ap.ObtenerDatosBusqueda(filtro, fields, null, Inicio, Limite, orden, filtroTipo, idEmpresa, idSucursal);
                }
                else
                {
                    // With neither Ap nor a subscriber nothing is requested, and the busy
                    // indicator stays set until AsignarRegistros runs.
                    if (BusquedaClic != null)
                    {
                        BusquedaClic(this, new EventArgs());
                    }

                }
            }
        }

        /// <summary>
        /// Losing focus restores the normal image; gaining focus shows the hover image.
        /// </summary>
        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, 2);
        }

        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, 1);
        }
        /// <summary>
        /// Expects the button content to be a StackPanel whose first child is an Image, whose Name
        /// is the base of the resource file name. 1 selects the _Over image, 2 the plain one and 3
        /// the _Deshabilitado one; any other value leaves the image unchanged.
        /// </summary>
        private void cambiarFondo(Boton btn, int seleccionado)
        {
            StackPanel SP = (StackPanel)btn.Content;
            Image i = (Image)SP.Children[0];
            string nombre = i.Name;
            if (seleccionado == 1)
            {

                i.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/" + nombre + "_Over.png", UriKind.Relative));
              
            }
            if (seleccionado == 2)
            {

                i.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/" + nombre + ".png", UriKind.Relative));
               
            }
            if (seleccionado == 3)
            {
                i.Source = new BitmapImage(new Uri("/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/" + nombre + "_Deshabilitado.png", UriKind.Relative));
            }
        }

        /// <summary>
        /// Rewinds the window to the first page and sets the buttons for page 1 of several;
        /// VerificarPrimerUltimaPagina or DeshabilitarBotones sets them again when results arrive.
        /// </summary>
        public void Reiniciar()
        {
            btnPrimero.IsEnabled = false;
            btnAnterior.IsEnabled = false;
            btnSiguiente.IsEnabled = true;
            btnUltimo.IsEnabled = true;
            Inicio = 0;
            Limite = NumeroRegistrosPorPagina;

        }
        #endregion






    }
}
