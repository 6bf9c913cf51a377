/*
 * Shows a popup that searches one entity type through a server-side generic SQL search, lists the
 * results in a paged grid and hands the chosen row back. Once loaded, it asks a configuration
 * service for the entity's columns, stores them in Columnas and calls Iniciar. Iniciar rebuilds
 * the grid, restores the page size saved for the entity and can run a first search. ObtenerDatos
 * sends the field list, row limit and where filter to "Control/BusquedaGenericaSQL" and passes the
 * JSON rows to the paginator. Choosing a row sends its id to the AdministradorPersistencia and
 * closes the popup. For the "CFD" entity, date, emitted and multi-select controls appear, and
 * FinSeleccion returns the checked rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;

namespace SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica
{
    public partial class BusquedaGenericaBase : Popup
    {
        /// <summary>
        /// Persistence manager for the searched entity. Its TipoEntidad name keys the column setup,
        /// the storage file and the request, and BuscarEntidadPorId receives the chosen id.
        /// </summary>
        private AdministradorPersistencia _ap;
        /// <summary>
        /// Set to 25 in the constructor. It is the starting page size and the step added each time
        /// the "Mostrar Mas..." row is picked.
        /// </summary>
        private int _limitDefault;
        /// <summary>
        /// Set to 400 in the constructor. Columns built from Campos are capped at this width, and
        /// it is also used when a spec gives width 0 or none.
        /// </summary>
        private int _maxWidthColumn;
        /// <summary>
        /// Blocks a second F8 image request while one is in flight. It is cleared when the response
        /// arrives.
        /// </summary>
        private bool _imagenAbierta;
        /// <summary>
        /// Text of the most recent search. Paging through paginadorGrid resends it, not whatever is
        /// in the search box now.
        /// </summary>
        private string _ultimaBusqueda;
        /// <summary>
        /// Searched automatically at the end of Iniciar when not empty. RecargarColumnas replaces
        /// it with the current box text when columns are reloaded, so the search is repeated
        /// against the new columns.
        /// </summary>
        private string _busquedaInicial;
        /// <summary>
        /// When true, ArticuloServicio requests send manejaExistencia and stock ids, and
        /// RecargarColumnas appends extra numeric columns.
        /// </summary>
        private bool _manejaExistencia;
        private bool _manejaPrecioLista = false;
        /// <summary>
        /// Isolated-storage file that holds the last page size. The constructor replaces this
        /// default with "BGSQL_&lt;entity&gt;.txt", so each entity remembers its own limit.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "busquedaGenericaSQL.txt";
        /// <summary>
        /// Optional column specs written as comma-separated
        /// "property,render,alignment,header[,width[,type]]". When any are set they take precedence
        /// over Columnas in GenerarColumnas and ObtenerCamposyOrden.
        /// </summary>
        private string[] _campos;
        /// <summary>
        /// File name passed to the grid's xls export. It is empty unless a caller sets it.
        /// </summary>
        private string _nombreArchivoExcel;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCuentaInv;
        /// <summary>
        /// Column list produced by the configuration service. It is used whenever Campos is empty,
        /// and the first entry's Render key is read as the id of a selected row.
        /// </summary>
        private ListaColumnaBusqueda _columnas;
        private string _nombreEntidad;
        private string _filtroTipo = string.Empty;
        /// <summary>
        /// Raw where fragment sent Base64-encoded to the server. For CFD, extra " and ..."
        /// conditions are concatenated onto it in ObtenerDatos.
        /// </summary>
        private string _FiltroWhere;
        private bool _mostrarBotonSeleccionar;

        public string FiltroTipo
        {
            get { return _filtroTipo; }
            set { _filtroTipo = value; }
        }

        [System.ComponentModel.Category("Propiedades NOVARIS")]
        public string[] Campos
        {
            // Returns an empty array instead of null, so callers can test Campos.Length directly.
            // A length of 0 means the columns come from Columnas.
            get
            {
                if (_campos == null)
                    return new string[] { };

                return _campos;
            }
            set { _campos = value; }
        }
        public string NombreArchivoExcel
        {
            get { return _nombreArchivoExcel; }
            set { _nombreArchivoExcel = value; }
        }
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        public int IdCuentaInv
        {
            get { return _idCuentaInv; }
            set { _idCuentaInv = value; }
        }
        public ListaColumnaBusqueda Columnas
        {
            get { return _columnas; }
            set { _columnas = value; }
        }
        public string NombreEntidad
        {
            get { return _nombreEntidad; }
            set { _nombreEntidad = value; }
        }
        public string FiltroWhere
        {
            get { return _FiltroWhere; }
            set { _FiltroWhere = value; }
        }
        public bool MostrarBotonSeleccionar
        {
            get { return _mostrarBotonSeleccionar; }
            set { _mostrarBotonSeleccionar = value; }
        }

        /// <summary>
        /// Optional start and end of the CFD date range. When null, Iniciar falls back to the first
        /// and last day of the current month.
        /// </summary>
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }


        #region =========================  EVENTOS
        /// <summary>
        /// Raised by btnSeleccionar with a List&lt;object&gt; of the rows whose SeleccionadoGrid is
        /// true passed as sender.
        /// </summary>
        public event EventHandler FinSeleccion;
        #endregion

        /// <summary>
        /// Only wires controls and defaults here; nothing is fetched until Loaded fires. An empty
        /// busquedaInicial means no automatic search runs after the columns load.
        /// </summary>
        public BusquedaGenericaBase(AdministradorPersistencia ap, string busquedaInicial = "", bool manejaExistencia = false, bool manejaPrecioLista = false)
        {
            InitializeComponent();
            // ap must be non-null. Its entity type name is read here and again by every later
            // request.
            _nombreEntidad = ap.TipoEntidad.Name;

            _nombreArchivoUltimosTecleados = "BGSQL_" + _nombreEntidad + ".txt";

            _ultimaBusqueda = "";
            _manejaExistencia = manejaExistencia;
            _manejaPrecioLista = manejaPrecioLista;
            _ap = ap;
            // Lets the paginator send keyboard focus back to the search box after paging.
            paginadorGrid.ControlFoco = cajaTexto1;
            _limitDefault = 25;
            // Rows per page start at 25 until CargarUltimosTecleados restores a saved value during
            // Iniciar.
            paginadorGrid.NumeroRegistrosPorPagina = _limitDefault;
            _maxWidthColumn = 400;
            _nombreArchivoExcel = "";
            paginadorGrid.GridDatos = gridBusqueda;
            // A paging click reruns the stored last search text through
            // paginadorGrid_BusquedaClic.
            paginadorGrid.BusquedaClic += paginadorGrid_BusquedaClic;
            _FiltroWhere = "";
            _mostrarBotonSeleccionar = false;
            _busquedaInicial = busquedaInicial;
            // Columns come from an asynchronous service, so loading waits until the control is in
            // the visual tree.
            Loaded += BusquedaGenerica_Loaded;


            gridBusqueda.RenglonClic += gridBusqueda_RenglonClic;
            gridBusqueda.RenglonDobleClic += gridBusqueda_RenglonDobleClic;
            btnExcel.Click += btnExcel_Click;
            gridBusqueda.GridKeydown += gridBusqueda_GridKeydown;

            gridBusqueda.AntesDibujarCelda += gridBusqueda_AntesDibujarCelda;

            txtTotalRegistros.ControlAnterior = cajaTexto1;
            txtTotalRegistros.ControlSiguiente = cajaTexto1;
            // 500 ms after the page-size box loses focus, refills it with the current page size if
            // the user left it blank.
            txtTotalRegistros.LostFocus += (s, a) =>
            {
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (ss, aa) =>
                {
                    if (txtTotalRegistros.Text.Trim() == "")
                    {
                        txtTotalRegistros.Text = paginadorGrid.NumeroRegistrosPorPagina.ToString();
                    }
                });
            };
            // On a forward-navigation key, tries to parse the sender's string form as the new page
            // size. Text that does not parse puts the current page size back in the box.
            txtTotalRegistros.CajaTexto_KeyDown += (s, a) =>
            {
                if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(a))
                {
                    int valorint = paginadorGrid.NumeroRegistrosPorPagina;
                    if (int.TryParse(s.ToString(), out valorint))
                    {
                        paginadorGrid.NumeroRegistrosPorPagina = valorint;
                    }
                    else
                    {
                        txtTotalRegistros.Text = paginadorGrid.NumeroRegistrosPorPagina.ToString();
                    }
                }
            };

            // Marking the press handled stops it from bubbling to parent elements, so only the
            // button-up handler acts.
            btnOtrasOpciones.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };

            // Opens the options popup for this entity. When the user picks columns,
            // RecargarColumnas reloads the configuration and rebuilds the grid.
            btnOtrasOpciones.MouseLeftButtonUp += (s, a) =>
            {
                PopupBGOtrasOpciones ventana = new PopupBGOtrasOpciones(_ap.TipoEntidad.Name);
                ventana.SeleccionoColumnas += (ss, aa) =>
                {
                    RecargarColumnas();
                };
                ventana.Show();
            };

            // Hidden by default; Iniciar shows it only for the CFD entity.
            btnSeleccionar.Visibility = System.Windows.Visibility.Collapsed;
            // Reads each row as a string-keyed dictionary and keeps those whose SeleccionadoGrid
            // flag is true. The popup closes whether or not there were rows or a FinSeleccion
            // handler.
            btnSeleccionar.Boton_Click += (s, a) =>
            {
                if (gridBusqueda.FuenteDatos != null)
                {

                    dynamic item = gridBusqueda.FuenteDatos.Cast<object>().ToList();
                    if (item.Count > 0)
                    {
                        List<object> seleccionados = new List<object>();
                        foreach (dynamic t in item)
                            if ((bool)((IDictionary<string, object>)t)["SeleccionadoGrid"]) seleccionados.Add(t);

                        if (FinSeleccion != null)
                        {
                            FinSeleccion(seleccionados, new EventArgs());
                        }
                    }
                }
                this.Close();
            };

            // The emitted checkbox and the checkbox row start hidden at zero height. Iniciar opens
            // them to 28 pixels for CFD.
            chkBuscarEmitidos.Visibility= System.Windows.Visibility.Collapsed;
            rowChecks.Height = new GridLength(0, GridUnitType.Pixel);            
            chkTodos.Click += (s, x) => { MetodoCheck(true); };
            chkNinguno.Click += (s, x) => { MetodoCheck(false); };

            VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(busy_busqueda_generica, null);
            // Moving forward out of the end date runs the search with the current box text. Focus
            // then returns to the search box.
            txtFechaFin.OnControlAdelante += (s, a) =>
            { ObtenerDatos(cajaTexto1.Text); };
            txtFechaFin.ControlSiguiente = cajaTexto1;


        }

        /// <summary>
        /// Passes true so the busquedaInicial given to the constructor is kept rather than
        /// overwritten by the empty search box.
        /// </summary>
        private void BusquedaGenerica_Loaded(object sender, RoutedEventArgs e)
        {
            RecargarColumnas(true);
        }
        /// <summary>
        /// Must run after Columnas is assigned; it is called from the RecargarColumnas callback.
        /// </summary>
        private void Iniciar()
        {
            CargarUltimosTecleados();

            //Quitamos las columnas del grid y datos
            gridBusqueda.Columnas = null;
            // Setting the grid's columns to null is what allows the next call to rebuild them,
            // since GenerarColumnas returns early when the grid already has columns.
            gridBusqueda.FuenteDatos = null;

            //Configura las columnas del grid
            GenerarColumnas();
            gridBusqueda.IniciarGrid();

            //Obtiene las columnas predeterminadas en caso de que no se especificaron para el grid
            string[] campo = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
            string[] orden = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
            ObtenerCamposyOrden(campo, orden);
            // Only Campos entries with six or more parts fill orden; every other slot is null.
            paginadorGrid.Orden = orden;

            txtTotalRegistros.Text = paginadorGrid.NumeroRegistrosPorPagina.ToString();
            txtTotalRegistrosResultado.Text = "0";


            // CFD is the only entity that gets multi-select, the emitted filter and a date range.
            if (_ap.TipoEntidad.Name == "CFD")
            {
                btnSeleccionar.Visibility = System.Windows.Visibility.Visible;
                chkBuscarEmitidos.Visibility = System.Windows.Visibility.Visible;
                rowChecks.Height = new GridLength(28, GridUnitType.Pixel);

                //----------- Fechas -------------------
                DateTime mHoy=DateTime.Now;                
                DateTime mInicio = new DateTime(mHoy.Year, mHoy.Month, 1);
                // DaysInMonth gives the last day of the month, covering 28 to 31 days and leap
                // years.
                DateTime mFin = new DateTime(mHoy.Year, mHoy.Month,DateTime.DaysInMonth(mHoy.Year, mHoy.Month));
                if (FechaInicio != null) { mInicio = (DateTime)FechaInicio; }
                if (FechaFin != null) { mFin = (DateTime)FechaFin; }
                txtFechaInicio.Fecha= mInicio;
                txtFechaFin.Fecha= mFin;
            }

            // With no initial text the grid stays empty until the user searches.
            if (!string.IsNullOrEmpty(_busquedaInicial))
                ObtenerDatos(_busquedaInicial);

            cajaTexto1.Foco();
        }

        private void gridBusqueda_GridKeydown(object sender, EventArgs e)
        {
            // sender carries the Key that was pressed. Enter repeats the logic of
            // SeleccionarElementoGrid.
            if (((Key)sender).Equals(Key.Enter))
            {
                if (gridBusqueda.ItemSeleccionado != null && _ap != null)
                {
                    dynamic item = ((IDictionary<string, object>)gridBusqueda.ItemSeleccionado)[Columnas[0].Render];
                    // For ArticuloServicio, an id of 0 marks the synthetic "Mostrar Mas..." row.
                    // Instead of selecting it, the limit grows by _limitDefault (25 to 50) and the
                    // search reruns without saving the new limit.
                    if (item == 0 && _nombreEntidad == "ArticuloServicio")
                    {
                        int limite = Convert.ToInt32(txtTotalRegistros.Text);
                        txtTotalRegistros.Text = (limite + _limitDefault).ToString();
                        ObtenerDatos(cajaTexto1.Text, false);
                    }
                    else
                    {
                        _ap.BuscarEntidadPorId(item);
                        Close();
                    }
                }
            }
            //Tecla F8 (mostrar imagen)
            if (((Key)sender).Equals(Key.F8))
            {

                if (gridBusqueda.ItemSeleccionado != null && _ap != null)
                {
                    if (_nombreEntidad == "ArticuloServicio")
                    {
                        #region Mostrar Imagen
                        // Reads tblAclave, tblARutaImagen1 and tblAId by name, so those fields
                        // must be in the fetched row or the dynamic access throws.
                        dynamic articulo = (ExpandoObject)gridBusqueda.ItemSeleccionado;

                        string nombreImagen = string.Empty;

                        string claveArticulo = articulo.tblAclave;

                        if (articulo.tblARutaImagen1 != null)
                            nombreImagen = articulo.tblARutaImagen1;

                        if (!string.IsNullOrEmpty(nombreImagen))
                        {
                            long idArticulo = articulo.tblAId;
                            // Only one image request is allowed at a time; further F8 presses are
                            // ignored until the response resets the flag.
                            if (!_imagenAbierta)
                            {
                                _imagenAbierta = true;
                                if (!string.IsNullOrEmpty(nombreImagen))
                                {
                                    VelleLio.Silverlight.Base.AjaxRequest ajaxRequest = new VelleLio.Silverlight.Base.AjaxRequest();
                                    ajaxRequest.Uri = "Inventarios/MostrarImagenArticulosSL";
                                    ajaxRequest.Params = new Dictionary<string, object>();
                                    ajaxRequest.Params.Add("nombre", nombreImagen);
                                    ajaxRequest.Params.Add("idEmpresa", _idEmpresa);
                                    ajaxRequest.Params.Add("idSucursal", _idSucursal);
                                    ajaxRequest.Params.Add("idArticulo", idArticulo);
                                    ajaxRequest.Params.Add("numero", 1);
                                    ajaxRequest.AjaxResponse += (s, x) =>
                                    {
                                        if (x.Error == null && x.Result != "")
                                        {
                                            BitmapImage image = new BitmapImage();
                                            // The server returns the image path using '|' as
                                            // separator. It is turned into '/' and appended to the
                                            // server root URI.
                                            string dir = x.Result.Replace('|', '/');
                                            try
                                            {
                                                image = new BitmapImage(new Uri(VelleLio.Silverlight.Base.Tools.ServerUri() + dir, UriKind.RelativeOrAbsolute));

                                                if (image != null)
                                                {
                                                    //Mostrar Imagen
                                                    Inventario.PopupImagenAsignadoMaximizar popBusque = new Inventario.PopupImagenAsignadoMaximizar(image, "Seleccionado : " + claveArticulo);
                                                    popBusque.Show();
                                                }
                                            }
                                            catch
                                            {
                                                // If building the image throws, a popup with an
                                                // empty bitmap is shown instead.
                                                Inventario.PopupImagenAsignadoMaximizar popBusque = new Inventario.PopupImagenAsignadoMaximizar(new BitmapImage(), "Articulo seleccionado");
                                                popBusque.Show();
                                            }
                                        }
                                        // Reset even on an error or empty result, so F8 can be
                                        // pressed again.
                                        _imagenAbierta = false;
                                    };
                                    ajaxRequest.Request(null);
                                }
                            }
                        }
                        #endregion
                    }
                }
            }


        }
        private void gridBusqueda_RenglonClic(object sender, EventArgs e)
        {
            // Selects only when the event's integer argument equals 2 and the multi-select button
            // is hidden, that is, outside CFD mode.
            if (((int)sender).Equals(2))
                if (btnSeleccionar.Visibility == System.Windows.Visibility.Collapsed)
                {
                    SeleccionarElementoGrid();
                }
        }
        private void gridBusqueda_RenglonDobleClic(object sender, EventArgs e)
        {
            // The row number is 1-based: row i in the list matches when i + 1 equals it.
            int _numRen = Convert.ToInt32(sender);
            string filtroEspecial = "SeleccionadoGrid";

            dynamic item = gridBusqueda.FuenteDatos.Cast<object>().ToList();

            //Invierte la seleccion del renglon indicado
            if (item.Count > 0)
            {
                // Toggling applies only when rows carry a SeleccionadoGrid key, checked on the
                // first row.
                if (((IDictionary<string, object>)item[0]).Keys.Contains(filtroEspecial))
                {
                    for (int i = 0; i < item.Count; i++)
                        if (i + 1 == _numRen)
                            ((IDictionary<string, object>)item[i])[filtroEspecial] = !Convert.ToBoolean(((IDictionary<string, object>)item[i])[filtroEspecial]);
                    // Reassigning the data source redraws the grid. The 50-unit one-shot timer
                    // then reselects the toggled row after the rebind has taken place.
                    gridBusqueda.FuenteDatos = item;

                    int microsegundos = 50;
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(microsegundos, (s, a) =>
                    {
                        gridBusqueda.SeleccionarRenglon(_numRen, false, false, false, false, true, false);
                    });
                }
            }
        }
        private void gridBusqueda_AntesDibujarCelda(object sender, EventArgs e)
        {
            // For CFD, the sender array holds the cell element at index 3 and the row data at
            // index 4. Rows whose cfdestatus is "Cancelado" are drawn red and bold; all other rows
            // get black and normal weight.
            if (_ap.TipoEntidad.Name == "CFD")
            {
                if (((object[])sender)[3].GetType() == typeof(TextBlock))
                {

                    //Colocar en negritas si es cancelado
                    var objetito = ((object[])sender)[4];
                    TextBlock textBlock = (TextBlock)((object[])sender)[3];
                    string valor = ((IDictionary<string, object>)objetito)["cfdestatus"].ToString();
                    textBlock.Foreground = new SolidColorBrush(valor == "Cancelado" ? Colors.Red : Colors.Black);
                    textBlock.SetValue(TextBlock.FontWeightProperty, valor == "Cancelado" ? FontWeights.Bold : FontWeights.Normal);
                }
            }
        }
        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            // Exports the grid contents as xls under NombreArchivoExcel.
            gridBusqueda.Exportar(NombreArchivoExcel, null, "xls");
        }
        private void gridBusqueda_CajaGrid_KeyDown(object sender, EventArgs e)
        {
            // Enter in the grid's edit box selects the current row through
            // SeleccionarElementoGrid.
            if (((Key)sender).Equals(Key.Enter))
            {
                SeleccionarElementoGrid();
            };
        }
        private void _ap_ResultadoBusquedaGenerica(object sender, EventArgs e)
        {
            // Dispatcher.BeginInvoke moves the work onto the UI thread before the grid, busy
            // indicator and focus are touched.
            this.Dispatcher.BeginInvoke(() =>
            {
                gridBusqueda.FuenteDatos = (IList)sender;
                busy_busqueda_generica.IsBusy = false;
                cajaTexto1.Foco();
            });
        }
        private void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            // Resets the paginator before a new search so results start from a fresh state.
            paginadorGrid.Reiniciar();
            ObtenerDatos(cajaTexto1.Text);
        }


        #region =========================  METODOS

        void CargarUltimosTecleados()
        {
            // Reads the page size saved for this entity. A missing or non-numeric value leaves the
            // current size unchanged.
            string leido = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            int limiteCargado = paginadorGrid.NumeroRegistrosPorPagina;

            if (int.TryParse(leido, out limiteCargado))
            {
                paginadorGrid.NumeroRegistrosPorPagina = limiteCargado;
            }
        }
        private void paginadorGrid_BusquedaClic(object sender, EventArgs e)
        {
            // Uses _ultimaBusqueda so paging keeps the query that produced the current results.
            ObtenerDatos(_ultimaBusqueda);
        }
        /// <summary>
        /// grabarLimite is false when the limit grows through "Mostrar Mas...", so the enlarged
        /// limit is not saved as the entity's page size.
        /// </summary>
        private void ObtenerDatos(string textoBuscar, bool grabarLimite = true)
        {

            // Strips apostrophes and percent signs from the search box text.
            cajaTexto1.Text = cajaTexto1.Text.Replace("'", "").Replace("%", "");
            if (txtTotalRegistros.Text.Trim() == "")
            {
                txtTotalRegistros.Text = paginadorGrid.NumeroRegistrosPorPagina.ToString();
            }
            // A non-numeric page-size box makes Convert.ToInt32 throw here.
            paginadorGrid.NumeroRegistrosPorPagina = Convert.ToInt32(txtTotalRegistros.Text);

            string[] campo = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
            string[] orden = new string[Campos.Length > 0 ? Campos.Length : Columnas.Count];
            ObtenerCamposyOrden(campo, orden);

            // Does nothing when the grid already has columns; it only builds them after Iniciar
            // cleared them.
            GenerarColumnas();

            int _limite = Convert.ToInt32(txtTotalRegistros.Text);


            string filtroBusqueda = this.FiltroWhere;

            if (_ap.TipoEntidad.Name == "CFD")
            {
                // For CFD, the checkbox turns into cfdEnviado = 1 or 0. SQL Server Convert style
                // 112 renders dates as yyyymmdd, so comparing them as strings against yyyyMMdd
                // bounds follows date order.
                filtroBusqueda += " and cfd.cfdEnviado = " + (this.chkBuscarEmitidos.IsChecked == true ? "1 " : "0 ");
                if (txtFechaInicio.Fecha != null || txtFechaFin.Fecha != null)
                {
                    filtroBusqueda += " and Convert(varchar,cfd.fecha,112) between '" + txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") + "' and '" + txtFechaFin.Fecha.Value.ToString("yyyyMMdd") + "'  ";
                }

            }


            VelleLio.Silverlight.Base.AjaxRequest ajaxRequest = new VelleLio.Silverlight.Base.AjaxRequest();
            ajaxRequest.Uri = "Control/BusquedaGenericaSQL";
            ajaxRequest.Params = new Dictionary<string, object>();
            ajaxRequest.Params.Add("nombreEntidad", _nombreEntidad);
            // The search text, the '|'-joined field specs and the where clause are Base64-encoded;
            // the limit is sent as a plain number.
            ajaxRequest.Params.Add("textoBusqueda", VelleLio.Silverlight.Base.Security.Base64Encode(textoBuscar));
            ajaxRequest.Params.Add("campos", VelleLio.Silverlight.Base.Security.Base64Encode(String.Join("|", campo)));
            ajaxRequest.Params.Add("limite", _limite);
            ajaxRequest.Params.Add("where", VelleLio.Silverlight.Base.Security.Base64Encode(filtroBusqueda));
            // Only ArticuloServicio sends the stock flag and the company, branch and
            // inventory-account ids.
            if (_nombreEntidad == "ArticuloServicio")
            {
                ajaxRequest.Params.Add("manejaExistencia", _manejaExistencia);
                ajaxRequest.Params.Add("idEmpresa", IdEmpresa);
                ajaxRequest.Params.Add("idSucursal", IdSucursal);
                ajaxRequest.Params.Add("idCuentaInv", IdCuentaInv);
            }
            ajaxRequest.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    busy_busqueda_generica.IsBusy = false;
                    StringBuilder stringCampos = new StringBuilder();
                    foreach (var _campo in campo)
                    {
                        // Each field name becomes the first comma part of its spec with dots
                        // removed; for example "cfd.folio,string," becomes "cfdfolio". These names
                        // are the keys of the dynamic rows.
                        stringCampos.Append(_campo.ToString().Split(',')[0].ToString().Replace(".", "") + "|");
                    }
                    // Drops the trailing '|' left by the loop.
                    stringCampos.Remove(stringCampos.Length - 1, 1);


                    object[] jsonArray = (object[])VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(object), a.Result);
                    // Builds one dynamic row per JSON element, keyed by the field names in spec
                    // order.
                    dynamic jsonConvertido = VelleLio.Silverlight.Base.Tools.GetDynamicObjects(stringCampos.ToString().Split('|'), jsonArray);

                    // A result count equal to the limit may mean more rows exist. A synthetic row
                    // with tblAId 0 and name "Mostrar Mas..." is appended; for example 25 rows at
                    // limit 25 show as 26.
                    if (_nombreEntidad == "ArticuloServicio" &&
                        _limite == jsonArray.Length) //Igual al limite: se agrega el renglon para mostrar mas
                    {
                        dynamic nuevoRegistro = new ExpandoObject();
                        foreach (string campoa in stringCampos.ToString().Split('|'))
                        {
                            dynamic valorDefault = null;
                            switch (campoa)
                            {
                                case "tblAId": valorDefault = 0; break;
                                case "tblAnombre": valorDefault = "Mostrar Mas..."; break;
                                default: valorDefault = ""; break;
                            }
                            ((IDictionary<string, object>)nuevoRegistro).Add(campoa, valorDefault);
                        }
                        jsonConvertido.Add(nuevoRegistro);
                    }

                    // The paginator receives the rows together with the real server count, which
                    // excludes the synthetic row.
                    paginadorGrid.AsignarRegistros(jsonConvertido, jsonArray.Length);
                    txtTotalRegistrosResultado.Text = jsonArray.Length.ToString();
                    if (grabarLimite)
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(txtTotalRegistros.Text, _nombreArchivoUltimosTecleados);
                    cajaTexto1.Foco();
                }
            };
            ajaxRequest.Request(null);
            // The busy indicator is cleared again in the response handler; _ultimaBusqueda records
            // the text for later paging.
            busy_busqueda_generica.IsBusy = true;
            _ultimaBusqueda = textoBuscar;
        }
        /// <summary>
        /// Builds columns only when the grid has none. A Campos spec needs at least four parts:
        /// "tblAclave,,3,Clave,120" gives a right-aligned "Clave" column 120 wide with no render.
        /// Alignment 1, 2 or 3 maps to left, center or right, and any other value stays left.
        /// </summary>
        private void GenerarColumnas()
        {
            var campo = Campos;

            if (gridBusqueda.Columnas == null)
            {
                gridBusqueda.Columnas = new ListaColumnaGrid();
                if (campo.Length > 0)
                {

                    for (int i = 0; i < campo.Length; i++)
                    {
                        TextAlignment align = TextAlignment.Left;
                        string[] items = campo.GetValue(i).ToString().Split(',');

                        string propiedad = items[0];
                        string render = items[1];
                        string aliniacion = items[2];
                        string nombre = items[3];

                        int ancho = 0;
                        if (!string.IsNullOrEmpty(aliniacion))
                        {
                            switch (int.Parse(aliniacion))
                            {
                                case 1: align = TextAlignment.Left; break;
                                case 2: align = TextAlignment.Center; break;
                                case 3: align = TextAlignment.Right; break;
                            }
                        }
                        if (items.Length >= 5)
                        {
                            ancho = int.Parse(items[4]);
                        }
                        // Widths over 400 are capped, and a width of 0 or no width becomes 400.
                        if (ancho > _maxWidthColumn)
                            ancho = _maxWidthColumn;

                        if (ancho.Equals(0))
                            ancho = _maxWidthColumn;

                        // The "Id" property never gets a visible column.
                        if (propiedad.Equals("Id"))
                        { }
                        else
                        {
                            ColumnaGrid columnaGrid = new ColumnaGrid();
                            columnaGrid.Encabezado = nombre;
                            columnaGrid.ColocarToolTipAutomatico = true;
                            columnaGrid.Alineacion = align;

                            columnaGrid.PropiedadMapeo = propiedad.Replace(".", "");
                            if (!string.IsNullOrEmpty(render))
                            {
                                columnaGrid.Render = render;
                            }

                            columnaGrid.Width = ancho;
                            gridBusqueda.Columnas.Add(columnaGrid);
                        }


                    }
                }
                else
                {

                    foreach (var item in Columnas)
                    {


                        if (item.PropiedadMapeo.Equals("Id"))
                            continue;

                        ColumnaGrid columnaGrid = new ColumnaGrid();
                        columnaGrid.Encabezado = item.Encabezado;
                        columnaGrid.ColocarToolTipAutomatico = true;
                        columnaGrid.Alineacion = item.Alineacion;

                        // Check-type columns are shown with the grid's Combo column type.
                        if (item.TipoDato == enumTipoDatoColumna.Check)
                        {
                            columnaGrid.TipoColumna = enumTipoColumna.Combo;
                        }

                        columnaGrid.PropiedadMapeo = item.PropiedadMapeo.Replace(".", "");
                        // The render key and the mapping use the same dotless name, which is also
                        // how ObtenerDatos names row fields.
                        columnaGrid.Render = item.PropiedadMapeo.Replace(".", "");
                        if (!string.IsNullOrEmpty(item.Formato))
                        {
                            columnaGrid.Formato = item.Formato;
                        }

                        columnaGrid.Width = item.Ancho;
                        gridBusqueda.Columnas.Add(columnaGrid);

                    }

                }
            }
        }
        /// <summary>
        /// Builds a DataTemplate by parsing XAML text with XamlReader. It holds one TextBlock bound
        /// to the given path with a 7-pixel left margin.
        /// </summary>
        private DataTemplate CrearRender(string render)
        {
            StringBuilder xaml = new StringBuilder();
            xaml.Append("<DataTemplate ");
            xaml.Append("   xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"");
            xaml.Append("   xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
            xaml.Append("   xmlns:data=\"clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data\">");
            xaml.Append("<TextBlock Margin = \"7 2 2 2\" Text=\"{Binding " + render + "}\"/>");
            xaml.Append("</DataTemplate>");
            return System.Windows.Markup.XamlReader.Load(xaml.ToString()) as DataTemplate;
        }
        private void cajaTexto1_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the grid, but only when it has data. Enter resets paging and
            // searches with the sender's string form.
            if (e.Key.Equals(Key.Down))
            {
                if (gridBusqueda.FuenteDatos != null)
                    gridBusqueda.Foco(150);
            }
            else if (e.Key.Equals(Key.Enter))
            {
                paginadorGrid.Reiniciar();
                ObtenerDatos(sender.ToString());
            }
        }
        private void SeleccionarElementoGrid()
        {
            if (gridBusqueda.ItemSeleccionado != null && _ap != null)
            {
                // Uses the row's value under the first column's Render key as the entity id passed
                // to BuscarEntidadPorId. A 0 for ArticuloServicio means "Mostrar Mas..." and
                // enlarges the limit instead.
                dynamic item = ((IDictionary<string, object>)gridBusqueda.ItemSeleccionado)[Columnas[0].Render];
                if (item == 0 && _nombreEntidad == "ArticuloServicio")
                {
                    int limite = Convert.ToInt32(txtTotalRegistros.Text);
                    txtTotalRegistros.Text = (limite + _limitDefault).ToString();
                    ObtenerDatos(cajaTexto1.Text, false);
                }
                else
                {
                    _ap.BuscarEntidadPorId(item);
                    Close();
                }
            }
        }
        private void MetodoCheck(bool todos)
        {
            // Keeps the two checkboxes opposite, then sets every row's SeleccionadoGrid to the
            // same value and rebinds so the grid redraws.
            this.chkTodos.IsChecked = todos;
            this.chkNinguno.IsChecked = !todos;
            if (this.gridBusqueda.FuenteDatos != null)
            {
                dynamic item = gridBusqueda.FuenteDatos.Cast<object>().ToList();
                if (item.Count > 0)
                {
                    foreach (var x in item)
                        ((IDictionary<string, object>)x)["SeleccionadoGrid"] = todos;

                    this.gridBusqueda.FuenteDatos = item;
                }
            }

        }
        /// <summary>
        /// Fills the caller's arrays in place. Each Campos spec becomes "property,type," with type
        /// "string" unless a sixth part gives one. For example, "folio,,3,Folio,90,int" gives campo
        /// "folio,int," and orden "folio".
        /// </summary>
        private void ObtenerCamposyOrden(string[] campo, string[] orden)
        {
            //Obtiene todos los campos para la busqueda
            if (Campos.Length > 0)
            {
                for (int i = 0; i < Campos.Length; i++)
                {
                    var variosItems = Campos.GetValue(i).ToString().Split(',');

                    string tipoCampo = "string";
                    if (variosItems.Length == 6)
                    {
                        tipoCampo = variosItems[5];
                    }
                    campo.SetValue(
                        String.Format("{0},{1},{2}", variosItems[0], tipoCampo, ""),
                        i);
                    if (variosItems.Length >= 6)
                    {
                        orden.SetValue(variosItems[0], i);
                    }
                }
            }
            else
            {
                int i = 0;
                foreach (var item in Columnas)
                {
                    // Mappings containing "render" in any case get no field, but i still advances,
                    // so each slot stays aligned with its Columnas position. The type is the
                    // lowercase enum name.
                    if (item.PropiedadMapeo.ToLower().IndexOf("render") == -1)
                    {
                        string tipoCampo = item.TipoDato.ToString().ToLower();
                        campo.SetValue(
                            String.Format("{0},{1},{2}", item.PropiedadMapeo, tipoCampo, ""),
                            i);

                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// Fetches the column setup asynchronously and does all the work in the callback. When
        /// called without loadInicio, the current box text becomes _busquedaInicial so Iniciar
        /// repeats that search with the new columns.
        /// </summary>
        private void RecargarColumnas(bool loadInicio=false)
        {
            ServiciosBusquedaGenericaSQL.ObtenerConfiguracionColumnas(_ap.TipoEntidad.Name, (sss, aaa) =>
            {


                #region Convirtiendo de dynamic a ColumnaBusqueda
                string campo = "";
                string order = "";
                var ordenParaMostrar = (SuperADMINISTRADOR.UI.Core.BusquedaGenericaColumnas)sss;
                ListaColumnaBusqueda columnas = new ListaColumnaBusqueda();
                if(loadInicio==false){
                   _busquedaInicial = cajaTexto1.Text;
                }
                // Converts the service result into a ListaColumnaBusqueda using the display order
                // it returned.
                ServiciosBusquedaGenericaSQL.ObtenerColumnasTipoLista(_ap.TipoEntidad.Name, out columnas, out campo, out order, "", ordenParaMostrar);

                //Columnas añadidas por codigo, no manejadas en SQL
                if (_manejaExistencia)
                {
                    // Appends a right-aligned Existencia column, 70 wide, after the configured
                    // columns.
                    columnas.Add(new ColumnaBusqueda {
                        PropiedadMapeo = "Existencia",
                        Render ="Existencia",
                        Encabezado = "Existencia",
                        Ancho = 70,
                        Alineacion = TextAlignment.Right
                    });

                }
                if (_manejaExistencia)
                {
                    // Appends a right-aligned PrecioLista column, 100 wide.
                    columnas.Add(new ColumnaBusqueda
                    {
                        PropiedadMapeo = "PrecioLista",
                        Render = "PrecioLista",
                        Encabezado = "PrecioLista",
                        Ancho = 100,
                        Alineacion = TextAlignment.Right
                    });
                }
                #endregion

                //Asigna los valores de las columnas y reinicia el grid
                Columnas = columnas;
                // Columnas must be replaced before Iniciar, because GenerarColumnas and
                // ObtenerCamposyOrden read it.
                Iniciar();
            });
        }
        #endregion
    }
}
