/*
 * Provides a paging bar for a ctrlGrid: four image buttons (first, previous, next, last) move a
 * window of records bounded by Inicio and Limite, and ObtenerDatos requests that window from Ap,
 * or raises BusquedaClic when no Ap is set. Results come back through Ap's
 * ResultadoBusquedaGenerica event, which is subscribed on Loaded only if Ap is already assigned by
 * then. AsignarRegistros then fills the grid, derives the page count and current page, updates
 * both labels and enables or disables the buttons. The filter, fields and busy indicator of the
 * last ObtenerDatos call are kept in fields so every later page move repeats the same search with
 * a shifted window. Button images are swapped by cambiarFondo to follow focus and enabled state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGridPaginador : UserControl
    {
        #region Event
        /// <summary>
        /// Last search criteria, stored by ObtenerDatos and replayed unchanged by the four
        /// page-move methods.
        /// </summary>
        string _filtro="";
        string _filtroTipo="";
        string[] _fields=null;

        /// <summary>
        /// Sort order sent with page moves; it is set only through Orden, because ObtenerDatos' own
        /// orden parameter shadows this field and is never stored.
        /// </summary>
        private string[] orden;
        public string[] Orden
        {
            get { return orden; }
            set { orden = value; }
        }


        /// <summary>
        /// When non-null, ObtenerDatos calls its ObtenerDatosBusqueda and its
        /// ResultadoBusquedaGenerica event delivers the page.
        /// </summary>
        AdministradorPersistencia _ap = null;
        public AdministradorPersistencia Ap
        {
            get { return _ap; }
            set { _ap = value; }
        }
        /// <summary>
        /// Text box that receives focus, through Foco(300), after each result is shown.
        /// </summary>
        private CajaTexto controlFoco;

        public CajaTexto ControlFoco
        {
            get { return controlFoco; }
            set { controlFoco = value; }
        }
        /// <summary>
        /// Zero-based offset of the first record of the current page, sent to ObtenerDatosBusqueda.
        /// </summary>
        int _inicio = 0;
        public int Inicio
        {
            get { return _inicio; }
            set { _inicio = value; }
        }


        /// <summary>
        /// Offset just past the current page, normally Inicio plus the page size; AsignarRegistros
        /// derives the page number from it, e.g. Limite 150 with page size 50 gives page 3.
        /// </summary>
        int _limite = 0;
        public int Limite
        {
            get { return _limite; }
            set { _limite = value; }
        }

        /// <summary>
        /// Page size; AsignarRegistros divides by it, so it must not be zero.
        /// </summary>
        int _numeroRegistrosPorPagina = 50;


        /// <summary>
        /// Whole number after Math.Ceiling in AsignarRegistros, stored as double.
        /// </summary>
        double _totalPaginas = 0;
        public double TotalPaginas
        {
            get { return _totalPaginas; }
            set { _totalPaginas = value; }
        }

        int _paginaActual = 0;
        public int PaginaActual
        {
            get { return _paginaActual; }
            set { _paginaActual = value; }
        }

        int _totalRegistros = 0;
        public int TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        /// <summary>
        /// Busy indicator from the last ObtenerDatos call; switched on when a request starts and
        /// off in AsignarRegistros.
        /// </summary>
        private BusyIndicator _busy;






        /// <summary>
        /// Número de registros por página
        /// </summary>
        [Category("Propiedades VELLELIO")]
        public int NumeroRegistrosPorPagina
        {
            get { return _numeroRegistrosPorPagina; }
            set { _numeroRegistrosPorPagina = value; }
        }

        ctrlGrid _gridDatos;
        /// <summary>
        /// El GRID en donde se mostrarán los registros
        /// </summary>
        public ctrlGrid GridDatos
        {
            get { return _gridDatos; }
            set { _gridDatos = value; }
        }

        string _toolTipPrimero = "Ir a primera página";
        [Category("Propiedades VELLELIO")]
        public string ToolTipPrimero
        {
            get { return _toolTipPrimero; }
            set { _toolTipPrimero = value; }
        }

        string _toolTipAnterior = "Ir a página anterior";
        [Category("Propiedades VELLELIO")]
        public string ToolTipAnterior
        {
            get { return _toolTipAnterior; }
            set { _toolTipAnterior = value; }
        }

        string _toolTipSiguiente = "Ir a siguiente página";
        [Category("Propiedades VELLELIO")]
        public string ToolTipSiguiente
        {
            get { return _toolTipSiguiente; }
            set { _toolTipSiguiente = value; }
        }

        string _toolTipUltimo = "Ir a última página";
        [Category("Propiedades VELLELIO")]
        public string ToolTipUltimo
        {
            get { return _toolTipUltimo; }
            set { _toolTipUltimo = value; }
        }

        /// <summary>
        /// Each button gets the same wiring: pressing an enabled one focuses it, releasing it
        /// pages, focus changes swap its image, and Enter pages from the keyboard.
        /// </summary>
        public ctrlGridPaginador()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ctrlGridPaginador_Loaded);
            btnSiguiente.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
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
            btnSiguiente.KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (a.Key == Key.Enter)
                {
                    // Enter restores the normal image, then pages; SiguientePagina itself refuses
                    // to go past TotalPaginas.
                    cambiarFondo((Boton)s, 2);
                    SiguientePagina();
                }
            };

            btnAnterior.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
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
            btnAnterior.KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    AnteriorPagina();
                }
            };

            btnPrimero.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
            {
                if (btnPrimero.IsEnabled)
                {
                    a.Handled = true;
                    btnPrimero.Focus();
                }
            };
            btnPrimero.MouseLeftButtonUp += new MouseButtonEventHandler(btnPrimero_MouseLeftButtonUp);
            btnPrimero.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnPrimero.LostFocus += new RoutedEventHandler(btn_LostFocus);
            btnPrimero.KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    PrimerPagina();
                }
            };


            btnUltimo.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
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
            btnUltimo.KeyDown += delegate(object s, KeyEventArgs a)
            {
                if (a.Key == Key.Enter)
                {
                    cambiarFondo((Boton)s, 2);
                    UltimaPagina();
                }
            };

        }

        /// <summary>
        /// Mouse-up handlers reset the image first and only page when the button is enabled.
        /// </summary>
        private void btnPrimero_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnPrimero, 2);
            if (btnPrimero.IsEnabled)
            {
                PrimerPagina();
            }
        }

        private void btnAnterior_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnAnterior, 2);
            if (btnAnterior.IsEnabled)
            {
                AnteriorPagina();
            }
        }

        private void btnSiguiente_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnSiguiente, 2);
            if (btnSiguiente.IsEnabled)
            {
                SiguientePagina();
            }
        }

        private void btnUltimo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cambiarFondo(btnUltimo, 2);
            if (btnUltimo.IsEnabled)
            {
                UltimaPagina();
            }
        }


        /// <summary>
        /// Results arrive packed in sender as an object array: the record list at index 0 and the
        /// total record count, an int, at index 1.
        /// </summary>
        private void Ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {
            IList fuenteDatos = (IList)((object[])sender)[0];
            int totalRegistros = (int)((object[])sender)[1];
            AsignarRegistros(fuenteDatos, totalRegistros);
        }

        /// <summary>
        /// Buttons stay disabled until the first result arrives and sets them from the real page
        /// count.
        /// </summary>
        private void ctrlGridPaginador_Loaded(object sender, RoutedEventArgs e)
        {
            if (Ap != null)
            {
                Ap.ResultadoBusquedaGenerica += new EventHandler(Ap_ResultadoBusquedaGenerica);
            }
            
            DeshabilitarBotones();
            Limite = NumeroRegistrosPorPagina;
            AsignarToolTips();
        }

        private void _ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {
            GridDatos.FuenteDatos = (IList)((object[])sender)[0];
            TotalRegistros = (int)((object[])sender)[1];
        }

        private void PrimerPagina()
        {
            // Resets the window to the first page and reruns the stored search without resetting
            // button state.
            Inicio = 0;
            Limite = NumeroRegistrosPorPagina;
            ObtenerDatos(_filtro, _fields, _busy, false,orden,_filtroTipo);
        }

        /// <summary>
        /// Moves both bounds back by one page, e.g. 100..150 becomes 50..100, so the result reports
        /// page 2.
        /// </summary>
        private void AnteriorPagina()
        {
            if (PaginaActual > 1)
            {
                Inicio -= NumeroRegistrosPorPagina;
                Limite -= NumeroRegistrosPorPagina;
                ObtenerDatos(_filtro, _fields, _busy, false, orden, _filtroTipo);
            }
        }


        /// <summary>
        /// Guarded by the page count from the last result, so it cannot request past the last page.
        /// </summary>
        private void SiguientePagina()
        {
            if (PaginaActual < TotalPaginas)
            {
                Inicio += NumeroRegistrosPorPagina;
                Limite += NumeroRegistrosPorPagina;
                ObtenerDatos(_filtro, _fields, _busy, false, orden, _filtroTipo);
            }
        }

        private void UltimaPagina()
        {
            // With page size 50 and TotalPaginas 3 (e.g. 120 records) this gives Inicio 100 and
            // Limite 150; the label later clamps the shown end to 120.
            Inicio = (int)((NumeroRegistrosPorPagina * TotalPaginas) - NumeroRegistrosPorPagina);
            Limite = (int)(NumeroRegistrosPorPagina * TotalPaginas);
            ObtenerDatos(_filtro, _fields, _busy, false,orden,_filtroTipo);
        }

        /// <summary>
        /// Este método asigna los registros al grid, número total de registros y página actual
        /// </summary>
        public void AsignarRegistros(IList registros, int numeroRegistros)
        {
            GridDatos.FuenteDatos = registros;
            TotalRegistros = numeroRegistros;
            // Decimal division keeps the fraction, e.g. 120 / 50 = 2.4, which Ceiling turns into 3
            // pages; zero records give 0 pages.
            double totalPaginas = double.Parse((decimal.Parse(TotalRegistros.ToString()) / NumeroRegistrosPorPagina).ToString());
            TotalPaginas = Math.Ceiling(totalPaginas);
            // Integer division, so Limite must stay a multiple of the page size for the page
            // number to be exact.
            int paginaActual = Limite / NumeroRegistrosPorPagina;
            PaginaActual = paginaActual;
            // The page number shows 0 when there are no records.
            lblPaginas.Text = string.Format("Página {0} de {1}", TotalRegistros.Equals(0) ? 0 : paginaActual, TotalPaginas);
            if (TotalRegistros > 0)
            {
                int limite = 0;
                // The last page may be partly filled: with 120 records and Limite 150 the label
                // reads "Mostrando 101 - 120 de 120".
                if (Limite > TotalRegistros)
                {
                    limite = TotalRegistros;
                }
                else
                {
                    limite = Limite;
                }
                // The "#,##" format adds group separators to the total.
                lblTotalRegistros.Text = string.Format("Mostrando {0} - {1} de {2}", Inicio + 1, limite, TotalRegistros.ToString("#,##"));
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

        /// <summary>
        /// Este método deshabilita todos los botones de navegación del paginador
        /// </summary>
        private void DeshabilitarBotones()
        {
            HabilitarDeshabilitarBoton(btnPrimero, false);
            HabilitarDeshabilitarBoton(btnAnterior, false);
            HabilitarDeshabilitarBoton(btnSiguiente, false);
            HabilitarDeshabilitarBoton(btnUltimo, false);
        }

        /// <summary>
        /// Enables all four, then disables the ends; with a single page, PaginaActual equals both 1
        /// and TotalPaginas, so all four end disabled.
        /// </summary>
        private void VerificarPrimerUltimaPagina()
        {
            bool deshabilitarPrimerAtras = false;
            bool deshabilitarUltimoAdelante = false;
            HabilitarDeshabilitarBoton(btnPrimero, true);
            HabilitarDeshabilitarBoton(btnAnterior, true);
            HabilitarDeshabilitarBoton(btnSiguiente, true);
            HabilitarDeshabilitarBoton(btnUltimo, true);
            if (PaginaActual == 1)
            {
                deshabilitarPrimerAtras = true;
            }
            // Compares an int with the double page count, which is whole after Ceiling, so
            // equality holds on the last page.
            if (PaginaActual == TotalPaginas)
            {
                deshabilitarUltimoAdelante = true;
            }
            if (deshabilitarPrimerAtras)
            {
                HabilitarDeshabilitarBoton(btnPrimero, false);
                HabilitarDeshabilitarBoton(btnAnterior, false);
            }
            if (deshabilitarUltimoAdelante)
            {
                HabilitarDeshabilitarBoton(btnSiguiente, false);
                HabilitarDeshabilitarBoton(btnUltimo, false);
            }
        }

        /// <summary>
        /// Enabled buttons get the hand cursor and the normal image, disabled ones the arrow cursor
        /// and the greyed image.
        /// </summary>
        private void HabilitarDeshabilitarBoton(Boton btn, bool Habilitar)
        {
            btn.IsEnabled = Habilitar;
            btn.Cursor = Habilitar ? Cursors.Hand : Cursors.Arrow;
            cambiarFondo(btn, Habilitar?2:3);
        }

        /// <summary>
        /// Assigned only on Loaded, so tooltip properties changed afterwards do not reach the
        /// buttons.
        /// </summary>
        private void AsignarToolTips()
        {
            ToolTipService.SetToolTip(btnPrimero, ToolTipPrimero);
            ToolTipService.SetToolTip(btnAnterior, _toolTipAnterior);
            ToolTipService.SetToolTip(btnSiguiente, ToolTipSiguiente);
            ToolTipService.SetToolTip(btnUltimo, ToolTipUltimo);
        }

        /// <summary>
        /// Raised by ObtenerDatos when Ap is null, so the host can run the query itself and pass
        /// the result to AsignarRegistros.
        /// </summary>
        public event EventHandler BusquedaClic;

        /// <summary>
        /// Este método obtiene los datos desde el evento de busqueda
        /// </summary>
        /// <param name="filtro">El filtro en formato XML</param>
        /// <param name="fields">Campos de la tabla en donde se buscará</param>
        /// <param name="busy">Busy indicator</param>
        /// <param name="reiniciar">Indica si el contador de registros se reiniciará a cero</param>
        public void ObtenerDatos(string filtro = "", string[] fields = null, BusyIndicator busy = null ,bool reiniciar=true,string[] orden=null,string filtroTipo="", int idEmpresa = 0, int idSucursal = 0 )
        {
            _busy = busy;
            
            // Skipped in the designer, where no data source can be queried.
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                _filtroTipo = filtroTipo;
                if (_busy != null)
                {
                    _busy.IsBusy = true;
                }
                // A fresh search restarts at the first page; IsEnabled is set directly here,
                // without changing cursors or images.
                if (reiniciar)
                {
                    btnPrimero.IsEnabled = false;
                    btnAnterior.IsEnabled = false;
                    btnSiguiente.IsEnabled = true;
                    btnUltimo.IsEnabled = true;
                    Inicio = 0;
                    Limite = NumeroRegistrosPorPagina;
                }
                _filtro = filtro;
                _fields = fields;
                if (Ap != null)
                {
                    // Inicio and Limite bound the requested window; the answer comes back
                    // asynchronously through ResultadoBusquedaGenerica.
                    Ap.ObtenerDatosBusqueda(filtro, fields, null, Inicio, Limite, orden, filtroTipo, idEmpresa, idSucursal);
                }
                else
                {
                    if (BusquedaClic != null)
                    {
                        BusquedaClic(this, new EventArgs());
                    }
                }
            }
        }

        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, 2);
        }

        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, 1);
        }


        /// <summary>
        /// Expects the button Content to be a StackPanel whose first child is an Image; its Name
        /// selects the resource, with 1 for the highlighted, 2 for the normal and 3 for the
        /// disabled picture, while other values leave the image unchanged.
        /// </summary>
        private void cambiarFondo(Boton btn, int seleccionado)
        {

            StackPanel sp = (StackPanel)btn.Content;
            Image img = (Image)sp.Children[0];
            if (seleccionado == 1)
            {
                img.Source = new BitmapImage(new Uri(string.Concat("/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/", img.Name, "_Over.png"), UriKind.Relative));
            }
            else if (seleccionado == 2)
            {
                img.Source = new BitmapImage(new Uri(string.Concat("/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/", img.Name, ".png"), UriKind.Relative));
            }
            else if (seleccionado == 3)
            {
                img.Source = new BitmapImage(new Uri(string.Concat("/VelleLio.Silverlight.Controls;component/Content/Imagenes/Paginador/", img.Name, "_Deshabilitado.png"), UriKind.Relative));
            }
        }
        #endregion

        /// <summary>
        /// Resets the window to the first page without requesting data; the next ObtenerDatos with
        /// reiniciar false will fetch page one.
        /// </summary>
        public void Reiniciar()
        {
            Inicio = 0;
            Limite = NumeroRegistrosPorPagina;
        }
       
    }
}
