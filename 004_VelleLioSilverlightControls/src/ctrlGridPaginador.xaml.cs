/*
 * Pages search results into a ctrlGrid through first, previous, next and last buttons, fetching
 * one window of records at a time. ObtenerDatos saves the filter, fields and busy indicator, then
 * calls Ap.ObtenerDatosBusqueda with the Inicio/Limite window, or raises BusquedaClic when there
 * is no Ap. Results return through AsignarRegistros, called directly or from Ap's
 * ResultadoBusquedaGenerica event hooked on the first Loaded. It fills the grid, recomputes pages
 * and labels, sets the buttons and clears the busy indicator. Each button moves the window by
 * NumeroRegistrosPorPagina and calls ObtenerDatos again with the saved state, while its image
 * follows the focus, normal and disabled states.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Collections;
namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGridPaginador : UserControl
    {
        /// <summary>
        /// Filtros encriptados para la busqueda
        /// </summary>
        private string _filtro = "";

        /// <summary>
        /// Tipo de filtro para la busqueda
        /// </summary>
        private string _filtroTipo = "";

        /// <summary>
        /// Field list from the last ObtenerDatos call, resent unchanged on every page change.
        /// </summary>
        private string[] _fields;
        /// <summary>
        /// Set on the first Loaded so the setup there runs once, even if Loaded fires again.
        /// </summary>
        private bool _cargo;

        #region Propiedades Generales del Control

        /// <summary>
        /// Page size, 50 by default; every window shift and page calculation steps by it or divides
        /// by it.
        /// </summary>
        private int _numeroRegistrosPorPagina = 50;
        /// <summary>
        /// Ordering sent by the paging buttons. ObtenerDatos takes its own orden argument and does
        /// not store it here, so later pages use whatever was set through Orden.
        /// </summary>
        private string[] orden;
        private AdministradorPersistencia _ap;
        private CajaTexto controlFoco;
        /// <summary>
        /// Campos de ordenamiento de la busqueda
        /// </summary>
        public string[] Orden
        {
            get { return orden; }
            set { orden = value; }
        }

        /// <summary>
        /// objeto para conectarse al servidor por medio de Window Comunication Foundation
        /// </summary>
        public AdministradorPersistencia Ap
        {
            get { return _ap; }
            set { _ap = value; }
        }

        /// <summary>
        /// Control al cual se le asigna el foco al termina de hacer la consula para navegar con el teclado
        /// </summary>
        public CajaTexto ControlFoco
        {
            get { return controlFoco; }
            set { controlFoco = value; }
        }

        #endregion

        #region Propiedades Perzonalizadas Para El Control

        /// <summary>
        /// Zero-based offset of the first record in the window sent to the search.
        /// </summary>
        private int _inicio;
        /// <summary>
        /// Inicio de pagina
        /// </summary>
        public int Inicio
        {
            get { return _inicio; }
            set { _inicio = value; }

        }

        /// <summary>
        /// End of the window, not a count: it stays Inicio plus the page size. For example, page 2
        /// at 50 per page has Inicio 50 and Limite 100. AsignarRegistros derives the page number
        /// from it.
        /// </summary>
        private int _limite;
        /// <summary>
        /// Limite de registros de la pagina
        /// </summary>
        public int Limite
        {
            get { return _limite; }
            set { _limite = value; }
        }

        private double _totalPaginas;
        /// <summary>
        /// Maximo numero de paginas
        /// </summary>
        public double TotalPaginas
        {
            get { return _totalPaginas; }
            set { _totalPaginas = value; }
        }

        /// <summary>
        /// Updated only in AsignarRegistros, so between a button press and the arrival of results
        /// it still names the page last shown.
        /// </summary>
        private int _paginaActual;
        /// <summary>
        /// Pagina actual
        /// </summary>
        public int PaginaActual
        {
            get { return _paginaActual; }
            set { _paginaActual = value; }
        }

        private int _totalRegistros;
        /// <summary>
        /// Total de registros de la busqueda
        /// </summary>
        public int TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        /// <summary>
        /// Numero de registros por pagina
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public int NumeroRegistrosPorPagina
        {
            get { return _numeroRegistrosPorPagina; }
            set { _numeroRegistrosPorPagina = value; }
        }

        private ctrlGrid _gridDatos;
        /// <summary>
        /// Grid el cual se le inyectan los datos de la busqueda
        /// </summary>
        public ctrlGrid GridDatos
        {
            get { return _gridDatos; }
            set { _gridDatos = value; }
        }

        /// <summary>
        /// Busy indicator passed to the last ObtenerDatos call; page changes reuse it and
        /// AsignarRegistros turns it off.
        /// </summary>
        private BusyIndicator _busy;

        #region Propiedades de los ToolTips

        private string _toolTipPrimero = "Ir a primera página";
        /// <summary>
        /// ToopTip para el boton PRIMERO
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string ToolTipPrimero
        {
            get { return _toolTipPrimero; }
            set { _toolTipPrimero = value; }
        }

        private string _toolTipAnterior = "Ir a página anterior";
        /// <summary>
        /// ToopTip para el boton ANTERIOR
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string ToolTipAnterior
        {
            get { return _toolTipAnterior; }
            set { _toolTipAnterior = value; }
        }

        private string _toolTipSiguiente = "Ir a siguiente página";
        /// <summary>
        /// ToopTip para el botón SIGUIENTE
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string ToolTipSiguiente
        {
            get { return _toolTipSiguiente; }
            set { _toolTipSiguiente = value; }
        }

        private string _toolTipUltimo = "Ir a última página";
        /// <summary>
        /// ToopTip para el botón ULTIMO
        /// </summary>
        [CategoryAttribute("Propiedades VELLELIO")]
        public string ToolTipUltimo
        {
            get { return _toolTipUltimo; }
            set { _toolTipUltimo = value; }
        }
        #endregion

        #endregion

        public ctrlGridPaginador()
        {
            InitializeComponent();
            // Setup that reads Ap and the page size runs in Loaded, after properties set in XAML
            // or by the host have been applied.
            this.Loaded += new RoutedEventHandler(ctrlGridPaginador_Loaded);

            #region Eventos del Paginador

            //PrimerPagina
            btnPrimero.MouseLeftButtonDown += (s, a) =>
            {
                // Pressing an enabled button marks the event handled and focuses the button, which
                // shows its _Over image through btn_GotFocus; the page change itself waits for the
                // release or Enter handler.
                if (btnPrimero.IsEnabled)
                {
                    a.Handled = true;
                    btnPrimero.Focus();
                }
            };

            btnPrimero.MouseLeftButtonUp += new MouseButtonEventHandler(btnPrimero_MouseLeftButtonUp);
            btnPrimero.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnPrimero.LostFocus += new RoutedEventHandler(btn_LostFocus);
            // Enter restores the normal image and changes page; the same pattern repeats for the
            // other three buttons.
            btnPrimero.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    PrimerPagina();
                }
            };

            //PaginaAnterior
            btnAnterior.MouseLeftButtonDown += (s, a) =>
            {
                if (btnAnterior.IsEnabled)
                {
                    a.Handled = true;
                    btnAnterior.Focus();
                }
            };

            btnAnterior.MouseLeftButtonUp += new MouseButtonEventHandler(btnAnterior_MouseLeftButtonUp);
            btnAnterior.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnAnterior.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnAnterior.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    AnteriorPagina();
                }
            };

            //Boton siguiente
            btnSiguiente.MouseLeftButtonDown += (s, a) =>
            {
                if (btnSiguiente.IsEnabled)
                {
                    a.Handled = true;
                    btnSiguiente.Focus();
                }
            };

            btnSiguiente.MouseLeftButtonUp += new MouseButtonEventHandler(btnSiguiente_MouseLeftButtonUp);
            btnSiguiente.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnSiguiente.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnSiguiente.KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    SiguientePagina();
                }
            };

      
            //Boton Ultimo
            btnUltimo.MouseLeftButtonDown += (s, a) =>
            {
                if (btnUltimo.IsEnabled)
                {
                    a.Handled = true;
                    btnUltimo.Focus();
                }
            };

            btnUltimo.MouseLeftButtonUp += new MouseButtonEventHandler(btnUltimo_MouseLeftButtonUp);
            btnUltimo.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnUltimo.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnUltimo.KeyDown += (s,a) =>
            {
                if (a.Key == Key.Enter) 
                {
                    cambiarFondo((Boton)s,2);
                    UltimaPagina();
                }
            };

            #endregion
        }

        #region Eventos de Navegacion del Control

        /// <summary>
        /// Evento que genera el control para indicar que se solicita una búsqueda, ya que no tiene un ap asignado
        /// </summary>
        public event EventHandler BusquedaClic;

        /// <summary>
        /// Release always restores the normal image, then moves only if the button is enabled; the
        /// other three release handlers follow the same order.
        /// </summary>
        private void btnPrimero_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnPrimero, 2);

            if (btnPrimero.IsEnabled)
                PrimerPagina();
        }

        private void btnAnterior_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnAnterior, 2);

            if (btnAnterior.IsEnabled)
                AnteriorPagina();
        }

        private void btnSiguiente_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnSiguiente, 2);

            if (btnSiguiente.IsEnabled)
                SiguientePagina();
        }

        private void btnUltimo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnUltimo, 2);

            if (btnUltimo.IsEnabled)
                UltimaPagina();
        }

        #endregion

        #region Eventos del Control

        /// <summary>
        /// The sender is an object[] holding the record list at index 0 and the total count at
        /// index 1; any other shape fails on these casts. Example: {a list of 50 items, 120} shows
        /// 50 rows out of a total of 120.
        /// </summary>
        private void Ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {
            IList registros = (IList)((object[])sender)[0];
            int cantidadRegistros = (int)((object[])sender)[1];

            AsignarRegistros(registros, cantidadRegistros);
        }

        /// <summary>
        /// Evento Load del control.
        /// Este evento de ejecuta solo una vez
        /// </summary>
        private void ctrlGridPaginador_Loaded(object sender, RoutedEventArgs e)
        {
            // Este evento solo se ejecutará una vez
            if (!this._cargo)
            {
                this._cargo = true;

                // Ap must be set before the first Loaded for its results to be hooked up. An Ap
                // assigned later is still called by ObtenerDatos, but its
                // ResultadoBusquedaGenerica event is not subscribed here.
                if (Ap != null)
                    Ap.ResultadoBusquedaGenerica += new EventHandler(Ap_ResultadoBusquedaGenerica);

                // The buttons start disabled until a first result arrives.
                DeshabilitarBotones();

                // Limite is taken from the page size only here and on resets. Changing
                // NumeroRegistrosPorPagina later does not move the window until PrimerPagina,
                // Reiniciar or a resetting ObtenerDatos runs.
                Limite = NumeroRegistrosPorPagina;

                // Tooltips are applied once, from the values present at the first Loaded.
                AsignarToolTips();
            }
        }

        /// <summary>
        /// Unpacks the same payload as Ap_ResultadoBusquedaGenerica, but only sets the grid source
        /// and total; pages, labels, buttons, busy state and focus stay as they were.
        /// </summary>
        private void _ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {
            GridDatos.FuenteDatos = (IList)((object[])sender)[0];
            TotalRegistros = (int)((object[])sender)[1];
        }
        #endregion

        #region Paneo de paginador

        /// <summary>
        /// Regresa al primer grupo de registros
        /// </summary>
        private void PrimerPagina()
        {
            // Reissues the last search from offset 0 with reiniciar false, so the buttons are set
            // by the result rather than here.
            Inicio = 0;
            Limite = NumeroRegistrosPorPagina;

            ObtenerDatos(_filtro, _fields, _busy, false, orden, _filtroTipo);
        }

        /// <summary>
        /// Regresa a la pagina anterior
        /// </summary>
        private void AnteriorPagina()
        {
            // Checked against the page last displayed. With 50 per page, page 3 (Inicio 100,
            // Limite 150) becomes Inicio 50, Limite 100.
            if (PaginaActual > 1)
            {
                Inicio -= NumeroRegistrosPorPagina;
                Limite -= NumeroRegistrosPorPagina;

                ObtenerDatos(_filtro, _fields, _busy, false, orden, _filtroTipo);
            }
        }

        /// <summary>
        /// Avanza a la siguiente pagina
        /// </summary>
        private void SiguientePagina()
        {
            // Moves forward only while the displayed page is below TotalPaginas; Inicio 0, Limite
            // 50 becomes Inicio 50, Limite 100.
            if (PaginaActual < TotalPaginas)
            {
                Inicio += NumeroRegistrosPorPagina;
                Limite += NumeroRegistrosPorPagina;
                ObtenerDatos(_filtro, _fields, _busy, false, orden, _filtroTipo);
            }
        }

        /// <summary>
        /// Avanza a la última página
        /// </summary>
        private void UltimaPagina()
        {
            // Builds the last window from the page count. With 50 per page and 3 pages this gives
            // Inicio 100 and Limite 150, even when only 120 records exist; AsignarRegistros caps
            // the displayed end at the total.
            Inicio = (int)(NumeroRegistrosPorPagina * TotalPaginas - NumeroRegistrosPorPagina);
            Limite = (int)(NumeroRegistrosPorPagina * TotalPaginas);

            ObtenerDatos(_filtro, _fields, _busy, false, orden, _filtroTipo);
        }

        #endregion

        #region Metodos del Paginador

        /// <summary>
        /// Asigna registros
        /// </summary>
        public void AsignarRegistros(IList registros, int numeroRegistros)
        {
            // This is the one place where page count, current page, labels, buttons, busy state
            // and focus are all updated after a fetch.
            this.GridDatos.FuenteDatos = registros;
            this.TotalRegistros = numeroRegistros;

            double totalPaginas;
            int paginaActual;

            // Divides as decimal so the fraction is kept: 120 records at 50 per page gives 2.4,
            // rounded up to 3 pages below. A page size of 0 throws DivideByZeroException here.
            totalPaginas = double.Parse(((decimal.Parse(this.TotalRegistros.ToString()) / NumeroRegistrosPorPagina)).ToString());

            this.TotalPaginas = Math.Ceiling(totalPaginas);

            // The current page comes from the window end: Limite 100 at 50 per page gives 2, and
            // Limite 150 gives 3.
            paginaActual = int.Parse(Math.Ceiling(double.Parse(((decimal)Limite / NumeroRegistrosPorPagina).ToString())).ToString());
            this.PaginaActual = paginaActual;
            // With no records the label reads page 0 of 0, since TotalPaginas is then 0 as well.
            this.lblPaginas.Text = string.Format("Página {0} de {1}", TotalRegistros.Equals(0) ? 0 : paginaActual, TotalPaginas);

            if (this.TotalRegistros > 0)
            {
                int terminoRegistros = 0;

                // The displayed end is capped at the total, so a last window of Inicio 100, Limite
                // 150 over 120 records reads 101 - 120.
                if (Limite > this.TotalRegistros)
                    terminoRegistros = TotalRegistros;
                else
                    terminoRegistros = Limite;

                // The "#,##" format groups thousands with the current culture's separator, so 1234
                // may read 1,234.
                this.lblTotalRegistros.Text = string.Format("Mostrando {0} - {1} de {2}",
                                Inicio + 1,
                                terminoRegistros,
                                TotalRegistros.ToString("#,##"));

                VerificarPrimerUltimaPagina();
            }
            else
            {
                // With no records every button is disabled, including Siguiente and Ultimo after a
                // reset enabled them.
                DeshabilitarBotones();
                this.lblTotalRegistros.Text = string.Format("No hay datos para mostrar");
            }

            // The busy indicator and focus are handled on both the empty and the non-empty path.
            if (_busy != null) _busy.IsBusy = false;

            // Focus returns to ControlFoco through its Foco method once results are shown.
            if (controlFoco != null)
                controlFoco.Foco(300);
        }

        /// <summary>
        /// Deshabilitar botones.
        /// </summary>
        private void DeshabilitarBotones()
        {
            HabilitarDeshabilitarBoton(this.btnPrimero, false);
            HabilitarDeshabilitarBoton(this.btnAnterior, false);
            HabilitarDeshabilitarBoton(this.btnSiguiente, false);
            HabilitarDeshabilitarBoton(this.btnUltimo, false);
        }
        
        /// <summary>
        /// Verificar la primera o ultima pagina.
        /// </summary>
        public void VerificarPrimerUltimaPagina()
        {
            bool primeraPagina = false;
            bool ultimaPagina = false;

            //"Habilitar" todos los botones
            HabilitarDeshabilitarBoton(btnPrimero, true);
            // All four buttons are enabled first and then disabled per edge. A single page is both
            // first and last, so all four end up disabled.
            HabilitarDeshabilitarBoton(btnAnterior, true);
            HabilitarDeshabilitarBoton(btnSiguiente, true);
            HabilitarDeshabilitarBoton(btnUltimo, true);

            //Verificar si es pagina uno
            if (PaginaActual == 1)
                primeraPagina = true;

            //Verificar si es utlima pagina
            if (PaginaActual == TotalPaginas)
                ultimaPagina = true;

            //Deshabilitar botones
            if (primeraPagina)
            {
                HabilitarDeshabilitarBoton(btnPrimero, false);
                HabilitarDeshabilitarBoton(btnAnterior, false);
            }

            // Exact equality works because TotalPaginas comes from Math.Ceiling and holds a whole
            // number.
            if (ultimaPagina)
            {
                HabilitarDeshabilitarBoton(btnSiguiente, false);
                HabilitarDeshabilitarBoton(btnUltimo, false);
            }

        }

        /// <summary>
        /// Keeps enablement, cursor and image in step: enabled gets the hand cursor and the normal
        /// image, disabled gets the arrow and the _Deshabilitado image.
        /// </summary>
        private void HabilitarDeshabilitarBoton(Boton btn, bool Habilitar)
        {
            btn.IsEnabled = Habilitar;
            btn.Cursor = Habilitar ? Cursors.Hand : Cursors.Arrow;

            cambiarFondo(btn, Habilitar ? 2 :3);
        }

        private void AsignarToolTips()
        {
            ToolTipService.SetToolTip(btnPrimero, ToolTipPrimero);
            ToolTipService.SetToolTip(btnAnterior, _toolTipAnterior);
            ToolTipService.SetToolTip(btnSiguiente, ToolTipSiguiente);
            ToolTipService.SetToolTip(btnUltimo, ToolTipUltimo);
        }

        /// <summary>
        /// Método para obtener datos
        /// </summary>
        public void ObtenerDatos(string filtro = "", string[] fields = null,
                                BusyIndicator busy = null, bool reiniciar = true,
                                string[] orden = null, string filtroTipo = "",
                                int idEmpresa = 0, int idSucursal = 0)
        {
            // The busy indicator is stored even in design mode, so later page changes use it.
            _busy = busy;

            // At design time nothing else runs, so the designer makes no search call.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                _filtroTipo = filtroTipo;

                if (_busy != null)
                    _busy.IsBusy = true;

                // Comprobamos que se reinicie la paginacion
                if (reiniciar)
                {
                    // A reset sets IsEnabled directly, without the cursor and image changes of
                    // HabilitarDeshabilitarBoton; AsignarRegistros sets all three once results
                    // come in.
                    this.btnPrimero.IsEnabled = false;
                    this.btnAnterior.IsEnabled = false;
                    this.btnSiguiente.IsEnabled = true;


                    this.btnUltimo.IsEnabled = true;

                    // The reset window is the first page, for example Inicio 0 and Limite 50.
                    Inicio = 0;
                    Limite = NumeroRegistrosPorPagina;
                }

                // Guardamos el filtro encriptado
                _filtro = filtro;
                // filtro, fields and filtroTipo are kept for the paging buttons, while orden,
                // idEmpresa and idSucursal are not stored. Page changes therefore send the Orden
                // property and 0 for both ids.
                _fields = fields;

                // Comprobamos si tenemos proveedor de datos o tenemos que lanzar el evento para la consulta
                if (Ap != null)
                {
                    // Ap results come back through its ResultadoBusquedaGenerica event. Without
                    // Ap, BusquedaClic is raised with this control as sender, so a handler can
                    // read Inicio and Limite and must pass results to AsignarRegistros for labels,
                    // buttons and the busy indicator to update.
                    Ap.ObtenerDatosBusqueda(filtro, fields, null, Inicio, Limite,
                                            orden, filtroTipo, idEmpresa, idSucursal);
                }
                else
                {
                    // Validamos que al menos alguien este sucripto al evento de busqueda para no enviarlo null
                    if (BusquedaClic != null)
                        BusquedaClic(this, new EventArgs());
                }
            }
        }
        #endregion

        /// <summary>
        /// Losing focus restores the normal image that btn_GotFocus replaced with the _Over one.
        /// </summary>
        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, 2);
        }

        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender,1);
        }

        /// <summary>
        /// Cambia la imagen del boton
        /// </summary>
        void cambiarFondo(Boton btn, int seleccionado)
        {
            // The button content must be a StackPanel whose first child is an Image; anything else
            // throws on these casts.
            StackPanel stp = (StackPanel)btn.Content;
            Image img = (Image)stp.Children[0];

            // The image's Name selects the resource: an image named X loads X_Over.png for 1,
            // X.png for 2 and X_Deshabilitado.png for 3. Any other value leaves the image
            // unchanged.
            if (seleccionado == 1)
            {
                img.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/" + img.Name + "_Over.png", UriKind.Relative));
                return;
            }

            if (seleccionado == 2)
            {
                img.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/"+ img.Name +".png",UriKind.Relative));
                return;
            }

            if (seleccionado == 3)
            {
                img.Source = new BitmapImage(new Uri(@"/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/" + img.Name + "_Deshabilitado.png", UriKind.Relative));
                return;
            }
        }

        /// <summary>
        /// Reinicia los filtros de la lista
        /// </summary>
        public void Reiniciar()
        {
            // Only resets the window to the first page; nothing is fetched until ObtenerDatos or a
            // button runs.
            Inicio = 0;
            Limite = NumeroRegistrosPorPagina;
        }
    }
}
