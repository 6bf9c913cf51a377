/*
 * Loads an article's available inventory lots from the server into a grid, lets the user pick or
 * capture quantities per lot, and hands the result to the caller through the CerrarListaLotes
 * event when the popup closes. In capture mode the user types a quantity per lot in the quantity
 * column. Each cell edit is checked against that lot's Saldo, the totals are recomputed, and
 * Aceptar compares the sum of CantidadMovimientoActual with the expected quantity. In consult-only
 * mode the grid is read-only and a double click returns the clicked row. The flags _fueAceptar and
 * _cerrandoConlaCruz are set before Close() and decide whether the Closed handler delivers lots or
 * null.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupCapturaSalidaLotes : Popup
    {
        /// <summary>
        /// Grid index of the quantity column; the literal 9 used in the F9 handler and in
        /// TerminaEdicionCelda refers to this same column.
        /// </summary>
        private const int _gridColumnaCantidad = 9;
        private string ClaveArticulo = string.Empty;
        /// <summary>
        /// Only TipoSaldo has an initializer (1); all four fields are overwritten by the
        /// constructor anyway.
        /// </summary>
        private int IdEmpresa, IdSucursal, ClaveCuentaInventario, TipoSaldo = 1;
        /// <summary>
        /// True means a read-only lookup: the grid is not editable, the quantity totals are hidden,
        /// and a double click on a row returns that single lot.
        /// </summary>
        private bool _esSoloConsulta = true;
        /// <summary>
        /// Set only by the Aceptar button; in capture mode the Closed handler returns null unless
        /// this is true.
        /// </summary>
        private bool _fueAceptar = false;
        private bool _validarCantidad = true;
        private decimal _cantidadACapturar = 0;
        private string _otrosArticulos = string.Empty;
        private string _rfcEmpresa = "";
        private string _claveArticulo = string.Empty;
        /// <summary>
        /// Lots from an earlier capture; their CantidadUltimoMovimiento values are copied onto
        /// freshly loaded lots with the same Id, so reopening the popup shows the quantities
        /// captured before.
        /// </summary>
        ListaLotesdeInventario _listaLotes;
        /// <summary>
        /// Makes the load and the server request run at most once, even if Loaded fires again.
        /// </summary>
        private bool _cargandoForma = false;
        /// <summary>
        /// Starts true, so any close that does not clear it first (the window's close box, or the
        /// alert for a missing article) is treated as a cancel and yields null.
        /// </summary>
        private bool _cerrandoConlaCruz = true;

        /// <summary>
        /// Defaults give a consult-only popup with no expected quantity; pass esSoloConsulta false
        /// and cantidadACapturar to capture quantities, and pListaLotes to pre-fill them.
        /// </summary>
        public PopupCapturaSalidaLotes(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo,
                               enumTipoSaldo tipoSaldo, bool esSoloConsulta = true, decimal cantidadACapturar = 0, bool validarCantidad = true, string otrosArticulos = "", string rfcEmpresa = "", ListaLotesdeInventario pListaLotes = null)
        {
            InitializeComponent();
            IdEmpresa = (int)idEmpresa;
            IdSucursal = (int)idSucursal;
            ClaveCuentaInventario = (int)claveCuentaInventario;
            ClaveArticulo = claveArticulo;
            TipoSaldo = (int)tipoSaldo;
            _esSoloConsulta = esSoloConsulta;
            _cantidadACapturar = cantidadACapturar;
            _validarCantidad = validarCantidad;
            _otrosArticulos = otrosArticulos;
            _rfcEmpresa = rfcEmpresa;
            _listaLotes = pListaLotes;

            Loaded += new RoutedEventHandler(PopupCapturaSalidaLotes_Loaded);
            btnExportarXls.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnExportarXls_MouseLeftButtonDown);
            this.gridLotesInventario.RenglonClic += new EventHandler(gridLotesInventario_RenglonClic);

            // Aceptar closes only when the captured total matches; e.g. with _cantidadACapturar
            // 10, lots holding 6 and 4 sum to 10 and the popup closes, while 6 and 3 sum to 9 and
            // an alert keeps it open.
            this.btnAceptar.Boton_Click += (s, a) =>
            {
                // Set before validation, so it stays true even when the alert keeps the popup
                // open; it only takes effect once a later Close happens.
                _fueAceptar = true;
                ListaLotesdeInventario lt = new ListaLotesdeInventario();
                // lt ends up null when the grid has no data source, which sends control to the
                // plain close branch below.
                lt = this.gridLotesInventario.FuenteDatos != null ? this.gridLotesInventario.ObtenerListaDatos() : null;
                if (lt != null && lt.Count > 0)
                {
                    decimal _totalcantidadlote = lt.Sum(p => p.CantidadMovimientoActual);
                    if (_validarCantidad)
                    {
                        if (_cantidadACapturar == _totalcantidadlote)
                        {
                            _cerrandoConlaCruz = false;
                            this.Close();
                        }
                        else
                        {
                            // For one fixed value of _rfcEmpresa a mismatched total is accepted
                            // and the popup closes anyway.
                            if (_rfcEmpresa == "EJE010101AB1")
                            {
                                _cerrandoConlaCruz = false;
                                this.Close();
                            }
                            else
                            {
                                string Mensaje = "La cantidad capturada en los lotes no es igual a la cantidad a capturar, Verificar captura en los lotes.";
                                enumTipoAlerta tpAlerta = enumTipoAlerta.Aviso;
                                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.AceptarSiNoCancelar;
                                EventHandler eHandlerAlerta = (_s, _a) =>
                                {
                                    // After the alert is dismissed, focus and editing go back into
                                    // the grid so the user can correct the quantities.
                                    gridLotesInventario.Foco(1);
                                    gridLotesInventario.IniciarEdicion(1);
                                };
                                CajaAlerta.Mostrar(Mensaje, tpAlerta, secuencia, eHandlerAlerta, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                            }
                        }
                    }
                    else
                    {
                        // With _validarCantidad false any total, including zero, is accepted.
                        _cerrandoConlaCruz = false;
                        this.Close();
                    }
                }
                else
                {
                    // No lots are loaded, so the popup closes without validation; in capture mode
                    // the Closed handler then passes an empty list, not null.
                    _cerrandoConlaCruz = false;
                    this.Close();
                }
            };
            // Closed is where the result is built and the event raised; the Closing handler does
            // nothing.
            Closed += new EventHandler(PopupCapturaSalidaLotes_Closed);
            Closing += new EventHandler<System.ComponentModel.CancelEventArgs>(PopupCapturaSalidaLotes_Closing);

            this.gridLotesInventario.FinEdicionCelda += new EventHandler(gridLotesInventario_FinEdicionCelda);
            this.gridLotesInventario.InicioEdicion += new EventHandler(gridLotesInventario_InicioEdicion);
            this.gridLotesInventario.FinEdicionRenglon += new EventHandler(gridLotesInventario_FinEdicionRenglon);
            this.gridLotesInventario.EditorKeyDown += new System.Windows.Input.KeyEventHandler(gridLotesInventario_EditorKeyDown);
        }

        void PopupCapturaSalidaLotes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
         
        }

        /// <summary>
        /// Exports only when the grid has rows. The file title uses _claveArticulo, taken from the
        /// first loaded lot's article, followed by the date as ddMMyyyy and the time as hhmmss; hh
        /// is the 12-hour clock, so morning and afternoon times can produce the same name.
        /// </summary>
        private void btnExportarXls_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.gridLotesInventario.FuenteDatos != null && ((ListaLotesdeInventario)this.gridLotesInventario.FuenteDatos).Count > 0)
            {
                string tituloArchivo;
                tituloArchivo = "Lotes de Inventario del Producto" + " [ " + _claveArticulo + " ] Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridLotesInventario.Exportar(tituloArchivo);
            }
            else
            {
                string Mensaje = "No hay Lotes que exportar";
                enumTipoAlerta tpAlerta = enumTipoAlerta.Aviso;
                enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.AceptarSiNoCancelar;
                EventHandler eHandlerAlerta = (se, ar) => { this.btnExportarXls.Foco(1); };
                CajaAlerta.Mostrar(Mensaje, tpAlerta, secuencia, eHandlerAlerta, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        private void gridLotesInventario_RenglonClic(object sender, EventArgs e)
        {
            // The grid passes the click type as the sender, boxed as an int.
            int _tipoClic = (int)sender;

            if (_tipoClic == (int)enumTipoClicGrid.DobleClic)
            {
                int _indiceSeleccionado = gridLotesInventario.IndiceSeleccionado;

                // A double click on a row counts as a selection close: in consult mode it returns
                // that row, while in capture mode it returns null unless Aceptar already set
                // _fueAceptar.
                if (_indiceSeleccionado >= 0)
                {
                    _cerrandoConlaCruz = false;
                    this.Close();
                }
            }
        }

        void gridLotesInventario_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Refreshes the totals after each committed row.
            CalcularTotales();
        }
        void gridLotesInventario_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The grid passes the current column number as the sender.
            int _numeroColumna = (int)sender;
            // F9 in the quantity column fills it with the selected lot's whole Saldo (e.g. Saldo
            // 12.5 gives "12.5"), then commits the row and refreshes the totals. In any other
            // column the handler returns without doing anything.
            if (e.Key.Equals(System.Windows.Input.Key.F9))
            {
                switch (_numeroColumna)
                {
                    case 9:
                        ((CajaTexto)gridLotesInventario.ObtenerControlColumna(9)).Text = ObtenerItemSeleccionado().Saldo.ToString();
                        break;
                    default:
                        return;
                }
                int _totalRegistros = gridLotesInventario.ObtenerTotalRegistros();
                int _indiceSeleccionado = gridLotesInventario.IndiceSeleccionado;
                // When the selected index reaches the record count, focus moves on to Aceptar.
                if (_indiceSeleccionado >= _totalRegistros)
                {
                    btnAceptar.Foco(1);
                }
                gridLotesInventario.FinalizarEdicionRenglon(true);
                CalcularTotales();
            }
        }
        /// <summary>
        /// Whenever row editing starts, focus jumps straight to the quantity cell and the totals
        /// are refreshed.
        /// </summary>
        private void gridLotesInventario_InicioEdicion(object sender, EventArgs e)
        {
            ((CajaTexto)gridLotesInventario.ObtenerControlColumna(_gridColumnaCantidad)).Foco(1);
            CalcularTotales();
        }
        /// <summary>
        /// Raised once from the Closed handler, with the sender being a ListaLotesdeInventario of
        /// results or null, and empty EventArgs.
        /// </summary>
        public event EventHandler CerrarListaLotes;

        /// <summary>
        /// The sender is an object array holding the editor control and the column number.
        /// </summary>
        void gridLotesInventario_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// Capture mode delivers the lots with a positive CantidadMovimientoActual, and only after
        /// Aceptar. For lots holding 5, 0 and 3 it returns the two lots with 5 and 3. Every other
        /// capture-mode close yields null, and consult mode yields the selected row or null.
        /// </summary>
        void PopupCapturaSalidaLotes_Closed(object sender, EventArgs e)
        {
            // Without a subscriber nothing is built or returned.
            if (CerrarListaLotes != null)
            {
                ListaLotesdeInventario _lotes = new ListaLotesdeInventario();
                ListaLotesdeInventario _lotesFinal = new ListaLotesdeInventario();

                if (!_esSoloConsulta)
                {
                    if (_fueAceptar)  
                    {
                        if (!_cerrandoConlaCruz)
                        {
                            if (this.gridLotesInventario.FuenteDatos != null)
                            {
                                _lotes = this.gridLotesInventario.ObtenerListaDatos();
                            }
                            foreach (LotesdeInventario lote in _lotes)
                            {
                                if (lote.CantidadMovimientoActual > 0)
                                {
                                    // Copying the quantity into CantidadUltimoMovimiento lets the
                                    // caller pass this list back as pListaLotes, and the load step
                                    // then restores it into CantidadMovimientoActual.
                                    lote.CantidadUltimoMovimiento = lote.CantidadMovimientoActual;                                
                                    _lotesFinal.Add(lote);
                                }
                            }
                            CerrarListaLotes(_lotesFinal, new EventArgs());  
                        }
                        else
                        {
                            CerrarListaLotes(null, new EventArgs());    
                        }
                    }
                    else
                    {
                        CerrarListaLotes(null, new EventArgs());  
                    } 
                }
                else
                {
                    // Consult mode: a selection close returns the highlighted lot, and a close-box
                    // close returns null.
                    if (!_cerrandoConlaCruz)
                    {
                        LotesdeInventario loteActual = ObtenerItemSeleccionado();
                        if (loteActual != null)
                        {
                            _lotesFinal.Add(loteActual);
                            CerrarListaLotes(_lotesFinal, new EventArgs());
                        }
                        else
                        {
                            CerrarListaLotes(null, new EventArgs());
                        }
                    }
                    else
                    {
                        CerrarListaLotes(null, new EventArgs());  
                    }   
                }
            }
        }

        /// <summary>
        /// Without an article key it shows an alert and closes, yielding null because
        /// _cerrandoConlaCruz is still true. Otherwise it prepares the grid for the mode and
        /// requests the lots.
        /// </summary>
        void PopupCapturaSalidaLotes_Loaded(object sender, RoutedEventArgs e)
        {

            if (!_cargandoForma)
            {
                _cargandoForma = true;
                if (string.IsNullOrEmpty(ClaveArticulo))
                {
                    string Mensaje = "No se indico código de artículo favor de verificar e intentar de nuevo";
                    enumTipoAlerta tpAlerta = enumTipoAlerta.Aviso;
                    enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.AceptarSiNoCancelar;
                    EventHandler eHandlerAlerta = (se, ar) => { this.Close(); };
                    CajaAlerta.Mostrar(Mensaje, tpAlerta, secuencia, eHandlerAlerta, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                }
                else
                {
                    FieldSetArticulo.Etiqueta = "Cargando Lotes del Articulo [ " + ClaveArticulo + " ] ";
                    if (_esSoloConsulta)
                    {
                        // Hides the column at index 8 by giving it zero width before the grid is
                        // initialised, and turns editing off.
                        this.gridLotesInventario.Columnas[8].Width = 0;
                        this.gridLotesInventario.IniciarGrid();
                        this.gridLotesInventario.EsEditor = false;
                        this.txtTotalCantidad.Visibility = Visibility.Collapsed;
                        this.txtCantidadaCapturar.Visibility = Visibility.Collapsed;
                        // The title changes only when an inventory account key other than 0 was
                        // given.
                        if (ClaveCuentaInventario.ToString() != "0")
                        {
                            Titulo = "Lotes en la Cuenta de inventarios [" + ClaveCuentaInventario.ToString() + "]";                     
                        }
                    }

                    // The expected quantity is sent as cantidadAsignar together with the filters;
                    // the JSON reply is deserialized into ListaLotesdeInventario.
                    AjaxRequest req = new AjaxRequest();
                    req.Uri = "Inventarios/ObtenerLotesDisponibles";
                    req.Params = new Dictionary<string, object>()
                    {
                        {"idEmpresa",IdEmpresa}
                        ,{"idSucursal",IdSucursal}
                        ,{"claveCuentaInventario",ClaveCuentaInventario}
                        ,{"claveArticulo",ClaveArticulo}
                        ,{"tipoSaldo",TipoSaldo}
                         ,{"cantidadAsignar",this._cantidadACapturar}

                    };
                    req.AjaxResponse = (s, a) =>
                    {
                        decimal existenciaTotal = 0;
                        // The grid's entity types are set on every response, before any data
                        // source is assigned.
                        this.gridLotesInventario.TipoEntidadCaptura = typeof(LotesdeInventario);
                        this.gridLotesInventario.TipoEntidadCapturaLista = typeof(ListaLotesdeInventario);
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            ListaLotesdeInventario _lotes = new ListaLotesdeInventario();
                            _lotes = (ListaLotesdeInventario)JsonManager.ConvertJsonToObject(typeof(ListaLotesdeInventario), a.Result);
                            if (_lotes.Count > 0)
                            {
                                FieldSetArticulo.Etiqueta = _lotes[0].Articulo.Clave + " " + _lotes[0].Articulo.Nombre;
                                _claveArticulo = _lotes[0].Articulo.Clave;
                                // Matches previous and new lots by Id with a nested loop; new lots
                                // without a match keep their server values.
                                if (_listaLotes != null)
                                {
                                    foreach (LotesdeInventario loteNuevo in _lotes)
                                    {
                                        foreach (LotesdeInventario loteAnterior in _listaLotes)
                                        {
                                            if (loteAnterior.Id == loteNuevo.Id)
                                            {
                                                loteNuevo.CantidadMovimientoActual = loteAnterior.CantidadUltimoMovimiento; 
                                            }
                                        }
                                    }
                                }
                                gridLotesInventario.FuenteDatos = _lotes;
                                // The format shows at least two and up to six decimals with
                                // thousands separators, e.g. 1234.5 shows as "1,234.50".
                                existenciaTotal = _lotes.Sum(p => p.Saldo);
                                txtExistenciaTotal.Text = existenciaTotal.ToString("#,##0.00####");
                                txtCantidadaCapturar.Text = _cantidadACapturar.ToString("##,###,##0.00####");
                           
                                // Editing starts right away so the user can type quantities
                                // without clicking.
                                gridLotesInventario.IniciarEdicion(1);
                            }
                            else
                            {
                                // An empty list, like an empty reply below, shows the legend
                                // labels and focuses Aceptar, which then closes with no lots.
                                FieldSetArticulo.Etiqueta = "Lotes del Articulo [ " + ClaveArticulo + " ] ";
                                lblLeyenda.Visibility = Visibility.Visible;
                                lblLeyendados.Visibility = Visibility.Visible;
                                btnAceptar.Foco(1);
                            }
                        }
                        else
                        {
                            FieldSetArticulo.Etiqueta = "Lotes del Articulo [ " + ClaveArticulo + " ] ";
                            lblLeyenda.Visibility = Visibility.Visible;
                            lblLeyendados.Visibility = Visibility.Visible;
                            btnAceptar.Foco(1);
                        }
                    };
                    req.Request(null);
                }
            }
        }
        /// <summary>
        /// Acts only on the quantity column: element 1 of the sender array is the column number,
        /// compared as text with "9", and element 0 is the editor control.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            if (((object[])sender)[1].ToString() == 9.ToString())
            {
               System.Windows.UIElement uie = (UIElement)((object[])sender)[0];
               if (uie.GetType().Equals(typeof(CajaTexto)))
               {
                   EventHandler eHandlerAlerta = null;
                   CajaTexto txt = (CajaTexto)uie;
                    // An empty cell is turned into "0", so the parse below always has a number to
                    // read.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                    }
                    // The value is read back from the grid's column-9 control and parsed with the
                    // current culture.
                    decimal _cantidaldevuelta = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridLotesInventario.ObtenerControlColumna(9)).Text) ? "0" : ((CajaTexto)gridLotesInventario.ObtenerControlColumna(9)).Text);
                    //tratando de ver la cantidad maxima
                    if (ObtenerItemSeleccionado().Saldo < _cantidaldevuelta)
                    {
                        // A quantity above the lot's Saldo flags the edit as cancelled and shows
                        // an alert. When the alert closes, the text is reset to the Saldo and the
                        // flag is cleared; e.g. Saldo 8 with 10 typed ends with "8" in the cell.
                        gridLotesInventario.CancelarEdicion = true; 

                        string Mensaje = "La Cantidad indicada es mayor que la existencia disponible";
                        enumTipoAlerta tpAlerta = enumTipoAlerta.Aviso;
                        enumTipoSecuenciaBotones secuencia = enumTipoSecuenciaBotones.AceptarSiNoCancelar;
                        eHandlerAlerta = (Ass, see) => 
                        {
                            ((CajaTexto)gridLotesInventario.ObtenerControlColumna(_gridColumnaCantidad)).Foco(1);
                            txt.Text = ObtenerItemSeleccionado().Saldo.ToString();
                            gridLotesInventario.CancelarEdicion = false;
                        };
                        CajaAlerta.Mostrar(Mensaje, tpAlerta, secuencia, eHandlerAlerta, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }

                    ObtenerItemSeleccionado().CantidadUltimoMovimiento = _cantidaldevuelta;       // Aqui se hace la diferencia al no devolver el Saldo del lote, sino la Cantidad Capturada!!!!
               
                    // The totals are refreshed even when the alert above was raised.
                    CalcularTotales();
                    int _totalRegistros = gridLotesInventario.ObtenerTotalRegistros();
                    int _indiceSeleccionado = gridLotesInventario.IndiceSeleccionado;
                    if (_indiceSeleccionado >= _totalRegistros)
                    {
                        btnAceptar.Foco(1);
                    }
                }
            }
        }

        /// <summary>
        /// Sums the grid's current rows into the shown existence total and captured total; leaves
        /// both texts unchanged when there is no data source or no rows.
        /// </summary>
        private void CalcularTotales()
        {
            if (this.gridLotesInventario.FuenteDatos != null)
            {
                ListaLotesdeInventario _lotes = this.gridLotesInventario.ObtenerListaDatos();
                if (_lotes.Count > 0)
                {
                    decimal _totalcantidadlote = _lotes.Sum(p => p.CantidadMovimientoActual);
                    decimal existenciaTotal = 0;
                    existenciaTotal = _lotes.Sum(p => p.Saldo);
                    txtExistenciaTotal.Text = existenciaTotal.ToString("#,##0.00####");
                    txtTotalCantidad.Text = _totalcantidadlote.ToString("#,##0.00####");
                }
            }
        }

        /// <summary>
        /// Returns the grid's selected item cast to a lot, which can be null when nothing is
        /// selected; the consult branch of the Closed handler checks for that.
        /// </summary>
        private LotesdeInventario ObtenerItemSeleccionado()
        {
            return ((LotesdeInventario)this.gridLotesInventario.ItemSeleccionado);
        }
        private void txtTotalCantidadUltimoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {
        }        
    }
}
