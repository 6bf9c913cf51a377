/*
 * Shows, for one article, the supplier entries that still have stock, as rows in an editable grid,
 * and reports the chosen rows to the owner through CerroVentana when the popup closes. The Loaded
 * handler sends an AjaxRequest with the company, branch, inventory account and article ids, and
 * fills the grid from the JSON reply. Edits to the quantity column are checked against each row's
 * Existencia in TerminaEdicionCelda. Accept, a click on column 2 or the window cross all end in
 * Close. The Closed handler then uses _esSoloConsulta, _fueAceptar and _cerrandoConlaCruz to
 * decide whether the owner gets a list or null.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System.Windows.Messaging;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupSeelccionarEntradaparaSalidaporProveedor : Popup
    {
        //Indice de la Columna Cantidad
        const int _gridColumnaCantidad = 5;

        /// <summary>
        /// Raised only from the Closed handler. The sender is either a ListaKardexProveedor with
        /// the returned rows or null, and the EventArgs carries no data.
        /// </summary>
        public event EventHandler CerroVentana;
        
        /// <summary>
        /// Starts empty and is read only to build the fieldset labels in Loaded.
        /// </summary>
        string ClaveArticulo = string.Empty;
        int IdEmpresa;
        int IdSucursal;
        int IdCuentaInventario;

        /// <summary>
        /// While true, the Closed handler takes the consultation branch, which returns at most the
        /// single selected row instead of the edited list.
        /// </summary>
        bool _esSoloConsulta = true;
        /// <summary>
        /// Set by the Accept button and read only in the Closed handler's non-consultation branch,
        /// where false means the owner receives null.
        /// </summary>
        bool _fueAceptar = false;
        /// <summary>
        /// While true, Accept closes only after comparing _cantidadACapturar with the lot total.
        /// When false, Accept closes at once.
        /// </summary>
        bool _validarCantidad = true;

        decimal _cantidadACapturar;
        
        string _otrosArticulos=string.Empty;
        long _idArticulo;
        /// <summary>
        /// Starts true, so any close that does not pass through Accept or a column 2 row click
        /// counts as a close with the cross. Those paths set it false before Close so that the
        /// Closed handler returns the selected row.
        /// </summary>
        bool _cerrandoConlaCruz = true;

        /// <summary>
        /// The ids are only stored here. They become the request parameters in Loaded, so no data
        /// is fetched until the popup is shown.
        /// </summary>
        public PopupSeelccionarEntradaparaSalidaporProveedor(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            InitializeComponent();
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            IdCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;


            this.Loaded += new RoutedEventHandler(PopupSeelccionarEntradaparaSalidaporProveedor_Loaded);
            btnExportarXls.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnExportarXls_MouseLeftButtonDown);

            gridEntradasPorProvedoorDisponibles.RenglonClic += new EventHandler(gridEntradasPorProvedoorDisponibles_RenglonClic);
            // Accept closes directly when the grid list is null or empty, or when quantity
            // validation is off. With validation on, it closes only when _cantidadACapturar equals
            // _total and shows a warning otherwise.
            btnAceptar.Boton_Click += (s, a) =>
            {
                // Set before any check, so the flag stays true even when the warning keeps the
                // popup open.
                _fueAceptar = true;

                var _listaDE = (ListaKardexProveedor)gridEntradasPorProvedoorDisponibles.ObtenerListaDatos();


                if (_listaDE != null)
                {
                    if (_listaDE.Count > 0)
                    {
                        decimal _total = decimal.Zero;
                        if (_validarCantidad)
                        {
                            if (_cantidadACapturar == _total)
                            {
                                // Clearing the flag before Close tells the Closed handler this was
                                // not a close with the cross.
                                _cerrandoConlaCruz = false;
                                Close();

                            }
                            else
                            {
                                string text = "La cantidad capturada en los lotes no es igual a la cantidad a capturar, Verificar captura en los lotes";
                                enumTipoAlerta tipoAlerta = enumTipoAlerta.warning;
                                enumTipoSecuenciaBotones secuenca = enumTipoSecuenciaBotones.ninguno;
                                // Runs when the alert is dismissed: it focuses the grid with the
                                // 150 argument and calls IniciarEdicion(1) so the user can fix the
                                // lot quantities.
                                EventHandler ValidaTxt = (_s, _a) => { gridEntradasPorProvedoorDisponibles.Foco(150); gridEntradasPorProvedoorDisponibles.IniciarEdicion(1); };
                                CajaAlerta.Mostrar(text, tipoAlerta, secuenca, ValidaTxt, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                            }
                        }
                        else
                        {
                            _cerrandoConlaCruz = false;
                            Close();
                        }
                    }
                    else
                    {
                        _cerrandoConlaCruz = false;
                        Close();
                    }
                }
                else
                {
                    _cerrandoConlaCruz = false;
                    Close();
                }

            };
            // The Closing handler below is empty, so all result handling happens in Closed, after
            // the window has gone.
            this.Closed += new EventHandler(PopupSeelccionarEntradaparaSalidaporProveedor_Closed);
            this.Closing += new EventHandler<System.ComponentModel.CancelEventArgs>(PopupSeelccionarEntradaparaSalidaporProveedor_Closing);
            gridEntradasPorProvedoorDisponibles.FinEdicionCelda += new EventHandler(gridEntradasPorProvedoorDisponibles_FinEdicionCelda);
            gridEntradasPorProvedoorDisponibles.InicioEdicion += new EventHandler(gridEntradasPorProvedoorDisponibles_InicioEdicion);

            gridEntradasPorProvedoorDisponibles.FinEdicionRenglon += new EventHandler(gridEntradasPorProvedoorDisponibles_FinEdicionRenglon);

            gridEntradasPorProvedoorDisponibles.EditorKeyDown += new System.Windows.Input.KeyEventHandler(gridEntradasPorProvedoorDisponibles_EditorKeyDown);
        }



        void PopupSeelccionarEntradaparaSalidaporProveedor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }



        /// <summary>
        /// Exports only when the grid's data source has rows; otherwise it warns and returns focus
        /// to the export button. The name joins the date as ddMMyyyy and the time as hhmmss.
        /// Because "hh" is a 12-hour clock, 2:05:09 in the morning and in the afternoon both give
        /// "020509".
        /// </summary>
        void btnExportarXls_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (((ListaKardexProveedor)gridEntradasPorProvedoorDisponibles.FuenteDatos).Count > 0)
            {
                string VarArticuloMovimineto = " Lista de Entradas por Proveedor disponibles al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridEntradasPorProvedoorDisponibles.Exportar(VarArticuloMovimineto);
            }
            else
            {
                string text = "No hay Lotes que exportar";
                enumTipoAlerta tipoAlerta = enumTipoAlerta.warning;
                enumTipoSecuenciaBotones secuenca = enumTipoSecuenciaBotones.ninguno;
                EventHandler _button1Click = (se, ar) => { this.btnExportarXls.Foco(); };

                CajaAlerta.Mostrar(text, tipoAlerta, secuenca, _button1Click, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                return;
            }


        }


        /// <summary>
        /// The grid passes the index of the last edited column as a boxed int in sender. A click on
        /// column 2 with a row selected closes the popup as a selection.
        /// </summary>
        void gridEntradasPorProvedoorDisponibles_RenglonClic(object sender, EventArgs e)
        {
            int indiceUltimaColumnaEditada = (int)sender;
            if (indiceUltimaColumnaEditada == 2)
            {
                int indice = gridEntradasPorProvedoorDisponibles.IndiceSeleccionado;
                // A selected index below zero means no row is selected, so the popup stays open.
                if (indice >= 0)
                {
                    _cerrandoConlaCruz = false;
                    Close();
                }
            }
        }

        /// <summary>
        /// Recalculates totals each time a whole row finishes editing.
        /// </summary>
        void gridEntradasPorProvedoorDisponibles_FinEdicionRenglon(object sender, EventArgs e)
        {

            CalcularTotales();
        }

        void gridEntradasPorProvedoorDisponibles_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            int indiceUltimaColumnaEditada = (int)sender;
            
        }


        /// <summary>
        /// Sends focus to the editor of column 5, the quantity column, as soon as a row enters edit
        /// mode.
        /// </summary>
        void gridEntradasPorProvedoorDisponibles_InicioEdicion(object sender, EventArgs e)
        {
            //Colocamos el foco en la cajatexto de la cantidad
            CajaTexto cajaTexto = (CajaTexto)gridEntradasPorProvedoorDisponibles.ObtenerControlColumna(_gridColumnaCantidad);
            cajaTexto.Foco();

            this.CalcularTotales();
        }




        void gridEntradasPorProvedoorDisponibles_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// Nothing is sent when the owner has no subscribers. In edit mode, an accepted close
        /// returns the rows that still have stock, and any other close returns null. In
        /// consultation mode, the selected row is returned unless the popup was closed with the
        /// cross or nothing is selected.
        /// </summary>
        void PopupSeelccionarEntradaparaSalidaporProveedor_Closed(object sender, EventArgs e)
        {
            ListaKardexProveedor _listaDE = new ListaKardexProveedor();
            ListaKardexProveedor _listaArmarCantidades = new ListaKardexProveedor();

            if (CerroVentana != null)
            {
                if (!_esSoloConsulta)
                {
                    if (_fueAceptar)
                    {
                        _listaDE = gridEntradasPorProvedoorDisponibles.ObtenerListaDatos();

                        // The filter uses Existencia, not CantidadEntrada. For rows with
                        // Existencia 10, 0 and 3, the owner receives the first and third rows.
                        foreach (var item in _listaDE)
                        {
                            if (item.Existencia > 0)
                            {
                                _listaArmarCantidades.Add(item);
                            }
                        }

                        CerroVentana(_listaArmarCantidades, new EventArgs());
                    }
                    else
                    {
                        CerroVentana(null, new EventArgs());
                    }

                }
                else
                {
                    if (!_cerrandoConlaCruz)
                    {
                        KardexProveedor _kardexProveedor2 = ObtenerItemSeleccionado();

                        if (_kardexProveedor2 != null)
                        {
                            _listaArmarCantidades.Add(_kardexProveedor2);
                            CerroVentana(_listaArmarCantidades, new EventArgs());
                        }
                        else
                        {
                            CerroVentana(null, new EventArgs());
                        }
                    }
                    else
                    {
                        CerroVentana(null, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// The label shows ClaveArticulo while the request is pending. The reply replaces it with
        /// the article's key and name, or with a "no entries" caption.
        /// </summary>
        void PopupSeelccionarEntradaparaSalidaporProveedor_Loaded(object sender, RoutedEventArgs e)
        {
            this.FieldSetArticulo.Etiqueta = "Cargando Lotes del Articulo [ " + ClaveArticulo + " ] ";

            //Cuando se esta editando y se abre este popup, todas las celdas se habilitan para editar, lo 
            //que generaba que al finalizar de escribir codigo de barras la ultima columna se volviera editar
            gridEntradasPorProvedoorDisponibles.EsEditor = false;

            // The title changes only for a non-zero account id; comparing the text with "0" gives
            // the same result as comparing the number with 0.
            if (IdCuentaInventario.ToString() != "0") { Titulo = "Entradas en la Cuenta de inventarios [" + IdCuentaInventario.ToString() + "]"; }

            // Asks the server for the supplier kardex entries with remaining balance for this
            // company, branch, account and article. The grid is filled only in the asynchronous
            // callback.
            var _request = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerListadeKardexEspecialporProveedorEntradasConSaldo",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",IdEmpresa},
                    {"idSucursal",IdSucursal},
                    {"idCuentaInventario",IdCuentaInventario},
                    {"idArticulo", _idArticulo}
                },
                AjaxResponse = (s, a) =>
                {
                    // The entity types are set on every reply, before any data, so the grid knows
                    // which row and list types it edits even when the reply is empty.
                    gridEntradasPorProvedoorDisponibles.TipoEntidadCaptura = typeof(KardexProveedor);
                    gridEntradasPorProvedoorDisponibles.TipoEntidadCapturaLista = typeof(ListaKardexProveedor);

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ListaKardexProveedor _listaKardex = new ListaKardexProveedor();

                        // The parsed list replaces the empty list created on the line above.
                        _listaKardex = (ListaKardexProveedor)JsonManager.ConvertJsonToObject(typeof(ListaKardexProveedor), a.Result);

                        if (_listaKardex.Count > 0)
                        {
                            // The label comes from the first row's article, because every row
                            // answers the single idArticulo sent in the request.
                            this.FieldSetArticulo.Etiqueta = _listaKardex[0].ArticuloServicio.Clave + " " + _listaKardex[0].ArticuloServicio.Nombre;

                            string _clave = _listaKardex[0].ArticuloServicio.Clave;

                            gridEntradasPorProvedoorDisponibles.FuenteDatos = _listaKardex;
                            decimal _totalcantidaditemsencontrados = _listaKardex.Sum(p => p.Existencia);
                            // Starts editing right after binding so the user can type quantities
                            // at once.
                            gridEntradasPorProvedoorDisponibles.IniciarEdicion(1);
                        }
                        else
                        {
                            // An empty list and an empty reply are handled the same way: both
                            // legend labels are shown and focus moves to Accept, so the user can
                            // close straight away.
                            this.FieldSetArticulo.Etiqueta = "Entradas disponibles del Articulo [ " + ClaveArticulo + " ] ";
                            lblLeyenda.Visibility = Visibility.Visible;
                            lblLeyendados.Visibility = Visibility.Visible;
                            
                            btnAceptar.Foco();
                        }
                    }
                    else
                    {
                        this.FieldSetArticulo.Etiqueta = "Entradas disponibles del Articulo [ " + ClaveArticulo + " ] ";
                        lblLeyenda.Visibility = Visibility.Visible;
                        lblLeyendados.Visibility = Visibility.Visible;
                       
                        btnAceptar.Foco();
                    }
                }
            };
            _request.Request();

        }

        //Termina Edicion Celda
        void TerminaEdicionCelda(object sender)
        {
            //Cajatexto
            if (((object[])sender)[1].ToString() == _gridColumnaCantidad.ToString())
            {

                // sender is an object array holding the editor control at index 0 and the column
                // index at index 1. Only column 5 is handled, and only when its editor is a
                // CajaTexto.
                UIElement uIElement = (UIElement)((object[])sender)[0];
                if (uIElement.GetType().Equals(typeof(CajaTexto)))
                {

                    CajaTexto txt = (CajaTexto)uIElement;

                    // An empty box is set to "0" so the parse below never sees empty text.
                    if(string.IsNullOrEmpty(txt.Text)){ txt.Text = "0";}

                    // The amount is read again from the grid's column 5 control. decimal.Parse
                    // uses the current culture and throws FormatException on non-numeric text.
                    decimal cantidad = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridEntradasPorProvedoorDisponibles.ObtenerControlColumna(_gridColumnaCantidad)).Text) ? "0" : ((CajaTexto)gridEntradasPorProvedoorDisponibles.ObtenerControlColumna(_gridColumnaCantidad)).Text);

                    // Example: with Existencia 8 and 12 typed, 8 < 12, so edit cancellation is
                    // switched on and the alert is shown. Its callback focuses the box with the
                    // 100 argument, writes "8" back into it and switches cancellation off again.
                    if (ObtenerItemSeleccionado().Existencia < cantidad)
                    {
                        gridEntradasPorProvedoorDisponibles.CancelarEdicion = true;
                        string text = "La Cantidad indicada es mayor que la existencia disponible";
                        enumTipoAlerta tipoAlerta = enumTipoAlerta.warning;
                        enumTipoSecuenciaBotones secuenca = enumTipoSecuenciaBotones.ninguno;
                        EventHandler ValidaTxt = (Ass, see) => { ((CajaTexto)gridEntradasPorProvedoorDisponibles.ObtenerControlColumna(_gridColumnaCantidad)).Foco(100); txt.Text = ObtenerItemSeleccionado().Existencia.ToString(); gridEntradasPorProvedoorDisponibles.CancelarEdicion = false; };
                        CajaAlerta.Mostrar(text, tipoAlerta, secuenca, ValidaTxt, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                    }

                    ObtenerItemSeleccionado().CantidadEntrada = cantidad;

                    CalcularTotales();

                    // Focus moves to Accept once the selected index reaches the record count
                    // reported by ObtenerTotalRegistros.
                    int totalRegistros = gridEntradasPorProvedoorDisponibles.ObtenerTotalRegistros();

                    int indice = gridEntradasPorProvedoorDisponibles.IndiceSeleccionado;

                    if (indice >= totalRegistros)
                    {
                        btnAceptar.Foco();
                    }

                }
            }
        }

        void CalcularTotales()
        {
            if (gridEntradasPorProvedoorDisponibles.FuenteDatos != null)
            {
                var _lista = (ListaKardexProveedor)gridEntradasPorProvedoorDisponibles.ObtenerListaDatos();
                int _cantidad = _lista.Count;
            }
        }

        /// <summary>
        /// Explicit cast of the grid's selected item, so it returns null when no row is selected.
        /// Both TerminaEdicionCelda and the Closed handler use it.
        /// </summary>
        KardexProveedor ObtenerItemSeleccionado()
        {
            return (KardexProveedor)gridEntradasPorProvedoorDisponibles.ItemSeleccionado;
        }

        void txtTotalCantidadUltimoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {

        }



    }
}
