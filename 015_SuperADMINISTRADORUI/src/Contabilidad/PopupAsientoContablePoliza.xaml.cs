/*
 * Manages the accounting-entry rows of one poliza, identified by the id passed to the constructor,
 * in an editable grid inside a popup. The constructor sets up the grid's entity types and event
 * handlers. For a cheque poliza it also swaps in a reduced column set, and it sizes the window to
 * fit the host. On Loaded, the toolbar and the export and import buttons are wired, the rows are
 * requested from the server and the branch combo is filled. Grid events keep per-row rules in
 * step: a "Comentario" movement type clears the row and merges its cells, and ending a row edit
 * copies the combo selections into the row's nested objects. Saving sends every row at once and
 * closes the popup, while importing uploads a CSV, asks the server to import it and then reloads
 * the rows.
 */
using System.Windows.Controls;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using SuperADMINISTRADOR.UI.Utilerias;
using System.Windows;
using System.Windows.Media;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupAsientoContablePoliza : Popup
    {
        /// <summary>
        /// Poliza id sent with every server request made here: export, import, load, row delete and
        /// save.
        /// </summary>
        private int _idPoliza = 0;
        /// <summary>
        /// Chooses the reduced column layout, which columns are copied back at the end of a row
        /// edit, and whether the checkbox in column 16 stays enabled.
        /// </summary>
        private bool _polizaCheque = false;
        /// <summary>
        /// Built in the branch callback of the Loaded handler and used as the items of the combo in
        /// column 3.
        /// </summary>
        private ListaConsultaGenerica _listaSucursales;

        /// <summary>
        /// Casts the grid's selected item, so it is null when nothing is selected.
        /// gridDetalle_FinEdicionRenglon and RecargarCuentasBancarias dereference it without a null
        /// check.
        /// </summary>
        public AsientoContablePoliza AsientoActual
        {
            get
            {
                return (AsientoContablePoliza)this.gridDetalle.ItemSeleccionado;
            }
        }

        /// <summary>
        /// Only layout and grid wiring happen here; toolbar setup and server calls wait for the
        /// Loaded event.
        /// </summary>
        public PopupAsientoContablePoliza(int idPoliza, string nombrePoliza, bool esPolizaCheque = false)
        {
            InitializeComponent();
            this.Loaded += PopupAsientoContablePoliza_Loaded;
            _polizaCheque = esPolizaCheque;
            _idPoliza = idPoliza;
            // Preferred size before clamping: 2145 wide for the full column set, reduced to 1055
            // below for a cheque poliza.
            double anchoMinimo = 2145;
            double altoMinimo = 500;

            gridDetalle.TipoEntidadCaptura = typeof(AsientoContablePoliza);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaAsientoContablePoliza);
            gridDetalle.FinEdicionRenglon += gridDetalle_FinEdicionRenglon;
            gridDetalle.AntesDibujarCelda += gridDetalle_AntesDibujarCelda;
            gridDetalle.AntesEliminarRegistro += gridDetalle_AntesEliminarRegistro;
            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
            gridDetalle.OnControlAtras += gridDetalle_OnControlAtras;
            gridDetalle.ElementoSeleccionadoCombo += gridDetalle_ElementoSeleccionadoCombo;
            barra.btnEliminar_onClick += barra_btnEliminar_onClick;

            // Positions in the full column set that a cheque poliza keeps, in this order. After
            // the swap the grid renumbers them, so position 4 is original column 7 and position 5
            // is original column 8.
            List<int> indexQuitarColumnas = new List<int>() { 0, 1, 2, 3, 7, 8, 9, 16, 17, 22, 23, 24, 28 };

            if (esPolizaCheque)
            {
                // The filter is set before the swap; column 2 is in the kept list and stays at
                // position 2.
                gridDetalle.Columnas[2].Filtro = "entidad.Clave in (15,45,49,55,60,70,75,80,84,86,87,121,122,126,127,128,129,150,151)";

                // The new list holds the same column objects taken from the full set, so settings
                // made on them before the swap carry over.
                ListaColumnaGrid nuevasColumns = new ListaColumnaGrid();
                foreach (var index in indexQuitarColumnas)
                {
                    nuevasColumns.Add(gridDetalle.Columnas[index]);
                }
                gridDetalle.Columnas = nuevasColumns;
                anchoMinimo = 1055;
            }
            else
            {
                // Column 16 stays in the full layout but gets zero width; its checkbox is also
                // disabled in gridDetalle_InicioEdicion.
                gridDetalle.Columnas[16].Width = 0;
            }

            // Keeps a 30-unit margin inside the host. For example, a host 1600 wide with the full
            // layout gives 2145 + 30 > 1600, so the width becomes 1570.
            double anchoDiponible = Application.Current.Host.Content.ActualWidth;
            if ((anchoMinimo + 30) > anchoDiponible)
            {
                anchoMinimo = anchoDiponible - 30;
            }
            this.Width = anchoMinimo;

            // Same clamp for height: a host 480 high gives 500 + 30 > 480, so the height becomes
            // 450.
            double altoDiponible = Application.Current.Host.Content.ActualHeight;
            if ((altoMinimo + 30) > altoDiponible)
            {
                altoMinimo = altoDiponible - 30;
            }
            this.Height = altoMinimo;

            // Marks the press as handled so it does not bubble to parent elements; the action runs
            // on release.
            btnAyudaAsignacion.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnAyudaAsignacion.MouseLeftButtonUp += (s, a) =>
            {
                // Opens the help PDF in a new browser window sized to the screen's available area,
                // read through JavaScript. decimal.Parse throws if that value is not numeric.
                string enlaceDocumento = Tools.ServerUri() + "Documentos/AsientosContables.pdf";
                decimal anchoEquipo = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                decimal altoEquipo = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + enlaceDocumento + "\",\"Ayuda SuperADMINISTRADOR\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + altoEquipo + ",width=" + anchoEquipo + ",toolbar=0,status=no,fullscreen=0,location=0\")");

            };
        }

        /// <summary>
        /// Runs once the popup is in the visual tree; it configures the toolbar, wires export and
        /// import, and starts the two server loads.
        /// </summary>
        void PopupAsientoContablePoliza_Loaded(object sender, RoutedEventArgs e)
        {
            // The Nuevo button is hidden, but its normal click handler is still attached below.
            barra.MostrarBoton(enumTipoBoton.Nuevo, false);
            barra.MostrarBoton(enumTipoBoton.Guardar, true);
            barra.MostrarBoton(enumTipoBoton.Buscar, true);
            barra.MostrarBoton(enumTipoBoton.BuscarReemplazar, true);
            barra.MostrarBoton(enumTipoBoton.Salir, true);

            barra.btnSalir_onClick += new System.EventHandler(barra_btnSalir_onClick);
            barra.btnNuevo_onClickNormal += new System.EventHandler(barra_btnNuevo_onClick);

            // Salir runs Guardar, which saves and then closes, hence this tooltip.
            barra.ObtenerBotonBarraBotones(enumTipoBoton.Salir).Tooltip = "Salir y Grabar";


            btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Export asks the server for a file built from catalog 16 for this poliza. On success
            // it opens the returned path, relative to the server URI, in a new browser window.
            btnExportar.MouseLeftButtonUp += (ss, aa) =>
            {
                //descargar csv con configuración de importación y asientos para poliza en uso
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Utilerias/ObtenerArchivoTabla";
                ajax.Params = new Dictionary<string, object>();
                ajax.Params.Add("nombreTabla", _idPoliza.ToString());
                ajax.Params.Add("esCatalogo", "True");
                ajax.Params.Add("catalogo", "16"); //Catálogo de Polizas
                ajax.AjaxResponse += (s, a) =>
                {
                    // Clears the busy indicator whatever the outcome; when a.Error is set, no
                    // message is shown.
                    busy_popup_asientos_contables.IsBusy = false;
                    if (a.Error == null)
                    {
                        ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (res.success)
                        {
                            HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + res.fileToDownload + "');");
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se ha podido descargar el archivo requerido, intentarlo mas tarde.", enumTipoAlerta.Error);
                        }
                    }
                };

                ajax.Request(null, null);
            };

            btnImportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Import has three stages: pick one CSV file, upload its bytes, then call
            // ProcesoImportar, which asks the server to import and reloads the rows.
            btnImportar.MouseLeftButtonUp += (ss, aa) =>
            {
                //abrir popup para selección de archivo csv a cargar
                //importar con configuración de importación y asientos para poliza en uso
                //una vez importados mostrar los asientos para la poliza
                var opf = new OpenFileDialog
                {
                    Multiselect = false,
                    Filter = "Archivo plano separado por comas CSV(*.csv)|*.csv",
                };

                // ShowDialog returns a nullable bool, and .Value reads it; nothing happens when
                // the user cancels.
                bool result = opf.ShowDialog().Value;
                if (result)
                {
                    // OpenWriteAsync opens an upload stream to the server. The completed handler
                    // copies the file into it and closes it, and only then starts the import
                    // request, without waiting for a separate upload reply.
                    WebClient webClient = new WebClient();
                    webClient.OpenWriteCompleted += (s, a) =>
                    {
                        PushData(opf.File.OpenRead(), a.Result);
                        a.Result.Close();
                        ProcesoImportar();
                    };

                    UriBuilder _uri = new UriBuilder(Tools.ServerUri() + "Config/FileUploadMethod");
                    string filename = opf.File.Name;
                    // The session id is the literal "file" and the file name is passed unchanged,
                    // so the server sees the user's original file name.
                    _uri.Query = (string.Format("sessionId={0}&Filename={1}", "file", filename));
                    webClient.OpenWriteAsync(_uri.Uri);
                }

            };

            // Loads the rows; the result replaces the grid's data source.
            ObtenerAsientosContablesPorPoliza();

            // cargar listado de sucursales
            ServiciosSucursal.ObtenerSucursales(0, (_, __) =>
            {
                // Clears the busy flag set at the end of this handler. The row loader does not
                // clear it, so this callback ends the busy state.
                this.busy_popup_asientos_contables.IsBusy = false;
                var listaSucursal = (ListaSucursal)_;
                // Each branch becomes a generic combo entry whose Clave is the branch id as text.
                // A branch with Clave "S01", Nombre "Centro" and company "Norte" shows as "S01
                // Centro (Norte)", with Nombre "Centro (Norte)".
                this._listaSucursales = new ListaConsultaGenerica();
                foreach (var suc in listaSucursal)
                {
                    this._listaSucursales.Add(new ConsultaGenerica()
                    {
                        Id = suc.Id,
                        Clave = suc.Id.ToString(),
                        ClaveNombre = string.Format("{0} {1} ({2})", suc.Clave, suc.Nombre, suc.Empresa.Nombre),
                        Nombre = string.Format("{0} ({1})", suc.Nombre, suc.Empresa.Nombre),
                    });
                }
                ((ComboText)this.gridDetalle.ObtenerControlColumna(3)).ItemsSource = this._listaSucursales;
            });

            // The grid row takes the popup height minus 100; a 500-high popup gives a 400-high
            // grid.
            rowGrid.Height = new GridLength(this.Height - 100);
            // Set after both requests are issued; the branch callback above turns it off.
            this.busy_popup_asientos_contables.IsBusy = true;
        }

        /// <summary>
        /// The grid passes an object array as sender: [0] the 1-based row number, [1] the column
        /// number, [2] the cell value, [3] the TextBlock to style. For row number 3 the data index
        /// is 2.
        /// </summary>
        void gridDetalle_AntesDibujarCelda(object sender, System.EventArgs e)
        {
            //Colores de fondo y fuente a las celdas
            int idEvento = ((int)((object[])sender)[0]) - 1;
            var numColumna = ((object[])sender)[1];
            var valorCelda = ((object[])sender)[2];
            var valorCeldaTexto = valorCelda == null ? "" : valorCelda.ToString();

            TextBlock control = (TextBlock)((object[])sender)[3];

            // The merge flags and font weight are shared grid state, so they are reset for every
            // cell; otherwise one comment row's settings would carry into the next cell.
            gridDetalle.CumpleCondicionCombinarCelda = false;
            gridDetalle.NumeroColumnasCombinar = 0;
            control.FontWeight = System.Windows.FontWeights.Normal;
            // Only column 1 of a row whose movement type is named "Comentario" is merged across 6
            // columns and shown bold and green.
            if (numColumna.ToString() == "1")
            {
                if (gridDetalle.ObtenerListaDatos().Count != 0)
                {
                    if (((AsientoContablePoliza)gridDetalle.ObtenerListaDatos()[idEvento]).TipoMovimiento != null)
                    {
                        if (((AsientoContablePoliza)gridDetalle.ObtenerListaDatos()[idEvento]).TipoMovimiento.Nombre == "Comentario")
                        {
                            gridDetalle.CumpleCondicionCombinarCelda = true;
                            gridDetalle.NumeroColumnasCombinar = 6;
                            control.FontWeight = System.Windows.FontWeights.Bold;
                            control.Foreground = new SolidColorBrush(Colors.Green);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user navigates back out of the grid. If the toolbar reports pending
        /// changes, the user chooses to save (Guardar then closes), close without saving, or
        /// cancel, which reselects row 1.
        /// </summary>
        void gridDetalle_OnControlAtras(object sender, System.EventArgs e)
        {
            //verificar si el formato contable requiere ser guardado
            if (barra.EsGuardar)
            {
                string _mensaje = "¿Desea guardar el registro(s)?";
                enumTipoAlerta _alerta = enumTipoAlerta.Peligro;
                enumTipoSecuenciaBotones _tipo = enumTipoSecuenciaBotones.Una;

                CajaAlerta.Mostrar(_mensaje, _alerta, _tipo, (s, a) =>
                {
                    switch ((enumTipoBotonAlerta)s)
                    {
                        case enumTipoBotonAlerta.BtnUno:
                            Guardar();
                            break;
                        case enumTipoBotonAlerta.BtnDos:
                            this.Close();
                            break;
                        case enumTipoBotonAlerta.BtnTres:
                            //no hacer nada
                            gridDetalle.SeleccionarRenglon(1);
                            break;
                        default:
                            break;
                    }
                },
                _btntres: "_Cancelar"
                );
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Each row edit disables the column 16 checkbox outside cheque mode and subscribes the
        /// forward-navigation handlers on columns 0 and 1. gridDetalle_FinEdicionRenglon
        /// unsubscribes them, so repeated edits do not stack handlers.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, System.EventArgs e)
        {
            if (!_polizaCheque)
            {
                (gridDetalle.ObtenerControlColumna(16) as CajaCheck).IsEnabled = false;
            }

            //Agregar eventos a los controles de la columna de valores
            (gridDetalle.ObtenerControlColumna(1) as CajaTexto).OnControlAdelante += PopupAsientoContablePoliza_OnControlAdelante_ComboText;
            (gridDetalle.ObtenerControlColumna(0) as ComboText).OnControlAdelante += PopupAsientoContablePoliza_OnControlAdelante;
        }

        /// <summary>
        /// Runs on leaving column 0 and sets column 1's help text: free comment text for a comment
        /// row, otherwise the account-code format.
        /// </summary>
        void PopupAsientoContablePoliza_OnControlAdelante(object sender, System.EventArgs e)
        {
            if (EsComentario((gridDetalle.ObtenerControlColumna(0) as ComboText)))
            {

                (gridDetalle.ObtenerControlColumna(1) as CajaTexto).TextoAyuda = "Texto del comentario.";
            }
            else
            {

                (gridDetalle.ObtenerControlColumna(1) as CajaTexto).TextoAyuda = "Código Contable con el número de dígitos exactos de cada nivel contable y un espacio de separación entre niveles (100 caracteres). Ejemplos:  1120 0001, 2140 0001 0001.";
            }
        }

        /// <summary>
        /// Runs on leaving column 1. On a comment row it clears the other value columns and ends
        /// the row edit, because a comment row uses only its text.
        /// </summary>
        void PopupAsientoContablePoliza_OnControlAdelante_ComboText(object sender, System.EventArgs e)
        {
            if (EsComentario((gridDetalle.ObtenerControlColumna(0) as ComboText)))
            {
                LimpiarRenglon();
                gridDetalle.FinalizarEdicionRenglon(true);
            }
        }

        /// <summary>
        /// Index 0 is a valid selection; only a negative index means nothing is selected.
        /// </summary>
        private void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            if (this.gridDetalle.IndiceSeleccionado >= 0)
            {
                this.gridDetalle.EliminarRenglon(this.gridDetalle.IndiceSeleccionado);
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar un registro.");
            }

        }

        /// <summary>
        /// Runs before the grid removes a row. The Id is read through reflection; a row whose Id is
        /// 0 is only local and no request is sent. For a saved row the server is asked to delete
        /// it, and the rows are then reloaded from the server, replacing the grid's data.
        /// </summary>
        void gridDetalle_AntesEliminarRegistro(object sender, System.EventArgs e)
        {
            if (gridDetalle.ItemSeleccionado != null)
            {
                var Id = gridDetalle.ItemSeleccionado.GetType().GetProperty("Id").GetValue(gridDetalle.ItemSeleccionado, null);

                if (!(Id.ToString() == "0"))
                {
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Control/EliminarEntidad";
                    ajax.Params = new Dictionary<string, object>()
                {
                    { "entidad", "AsientoContablePoliza" }, 
                    { "id", Id.ToString() }
                };
                    ajax.AjaxResponse = (s, a) =>
                    {
                        ObtenerAsientosContablesPorPoliza();
                    };
                    ajax.Request(null, null);
                }
            }
        }

        /// <summary>
        /// Detaches the handlers added in gridDetalle_InicioEdicion, then copies each combo with a
        /// selection into the matching nested object of the current row, creating the object when
        /// it is null. A SelectedId of 0 means no choice and leaves the row's object as it was.
        /// </summary>
        void gridDetalle_FinEdicionRenglon(object sender, System.EventArgs e)
        {
            (gridDetalle.ObtenerControlColumna(1) as CajaTexto).OnControlAdelante -= PopupAsientoContablePoliza_OnControlAdelante_ComboText;
            (gridDetalle.ObtenerControlColumna(0) as ComboText).OnControlAdelante -= PopupAsientoContablePoliza_OnControlAdelante;

            // The movement type takes the combo's Text, while the other combos take the selected
            // entry's Nombre or Clave.
            if ((gridDetalle.ObtenerControlColumna(0) as ComboText).SelectedId > 0)
            {
                //verificar que el objeto a insertar como columna tenga valor
                if (AsientoActual.TipoMovimiento == null)
                {
                    //crear objeto
                    AsientoActual.TipoMovimiento = new AsientoContableTipoMovimiento();
                }
                AsientoActual.TipoMovimiento.Nombre = (gridDetalle.ObtenerControlColumna(0) as ComboText).Text;
            }

            if ((gridDetalle.ObtenerControlColumna(2) as ComboText).SelectedId > 0)
            {
                //verificar que el objeto a insertar como columna tenga valor
                if (AsientoActual.TipoImporte == null)
                {
                    //crear objeto
                    AsientoActual.TipoImporte = new TipoImporte();
                }
                AsientoActual.TipoImporte.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(2) as ComboText).SelectedItem).Nombre;
            }

            // Column positions here refer to the full layout; the cheque layout is renumbered, so
            // it takes the other branch.
            if (!_polizaCheque)
            {
                if ((gridDetalle.ObtenerControlColumna(3) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.Sucursal == null)
                    {
                        //crear objeto
                        AsientoActual.Sucursal = new SucursalDTO();
                    }
                    AsientoActual.Sucursal.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(3) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(4) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.CuentaVenta == null)
                    {
                        //crear objeto
                        AsientoActual.CuentaVenta = new CuentaVenta();
                    }
                    // Account combos store the entry's Clave as an int; int.Parse throws
                    // FormatException if that Clave is not numeric.
                    AsientoActual.CuentaVenta.Clave = int.Parse(((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(4) as ComboText).SelectedItem).Clave);
                }

                if ((gridDetalle.ObtenerControlColumna(5) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.CuentaCompra == null)
                    {
                        //crear objeto
                        AsientoActual.CuentaCompra = new CuentaCompra();
                    }
                    AsientoActual.CuentaCompra.Clave = int.Parse(((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(5) as ComboText).SelectedItem).Clave);
                }

                if ((gridDetalle.ObtenerControlColumna(6) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.TipoPago == null)
                    {
                        //crear objeto
                        AsientoActual.TipoPago = new AsientoContableTipoPago();
                    }
                    AsientoActual.TipoPago.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(6) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(8) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.DetalleConcepto == null)
                    {
                        //crear objeto
                        AsientoActual.DetalleConcepto = new PolizaConceptoEspecial();
                    }
                    AsientoActual.DetalleConcepto.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(8) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(11) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.PolizaTomarCuentaDe == null)
                    {
                        //crear objeto
                        AsientoActual.PolizaTomarCuentaDe = new PolizaTomarCuentaDe();
                    }
                    AsientoActual.PolizaTomarCuentaDe.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(11) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(12) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.Categoria == null)
                    {
                        //crear objeto
                        AsientoActual.Categoria = new CategoriaArticulo();
                    }
                    AsientoActual.Categoria.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(12) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(13) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.Banco == null)
                    {
                        //crear objeto
                        AsientoActual.Banco = new Banco();
                    }
                    AsientoActual.Banco.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(13) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(14) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.CuentaBancaria == null)
                    {
                        //crear objeto
                        AsientoActual.CuentaBancaria = new CuentaBancaria();
                    }
                    AsientoActual.CuentaBancaria.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(14) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(15) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.ClaseArticulo == null)
                    {
                        //crear objeto
                        AsientoActual.ClaseArticulo = new ClaseArticulo();
                    }
                    AsientoActual.ClaseArticulo.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(15) as ComboText).SelectedItem).Nombre;
                }

                if ((gridDetalle.ObtenerControlColumna(25) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.TipoNotaCredito == null)
                    {
                        //crear objeto
                        AsientoActual.TipoNotaCredito = new TipoNotaCredito();
                    }
                    AsientoActual.TipoNotaCredito.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(25) as ComboText).SelectedItem).Nombre;
                }
            }
            else
            {
                //[01/06/2018] Crear asientos contables de poliza cheque de un formato distinto
                int i = 5;

                if ((gridDetalle.ObtenerControlColumna(i) as ComboText).SelectedId > 0)
                {
                    //verificar que el objeto a insertar como columna tenga valor
                    if (AsientoActual.DetalleConcepto == null)
                    {
                        //crear objeto
                        AsientoActual.DetalleConcepto = new PolizaConceptoEspecial();
                    }
                    AsientoActual.DetalleConcepto.Nombre = ((ConsultaGenerica)(gridDetalle.ObtenerControlColumna(i) as ComboText).SelectedItem).Nombre;
                }

            }
        }

        /// <summary>
        /// The sender is the combo that changed. Choosing "Comentario" clears the row, and choosing
        /// a bank reloads the bank-account combo for that bank.
        /// </summary>
        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            //eliminar columnas o igualar a 0 los datos de las columnas
            ComboText control = (ComboText)sender;

            if (EsComentario(control))
            {
                LimpiarRenglon();
            }
            else
            {
                if (control.NombreEntidad == "Banco")
                {
                    RecargarCuentasBancarias(control.SelectedId);
                }

            }
        }

        /// <summary>
        /// The sender carries a bool. When it is true, the row is inserted without proposing the
        /// last row, and the setting is restored to true afterwards; otherwise it is inserted with
        /// proposing on. With a selected index of 3, the insert goes to 2; with no selection or
        /// index 0, editing starts at the position equal to the record count.
        /// </summary>
        void barra_btnNuevo_onClick(object sender, System.EventArgs e)
        {
            if (((bool)sender))
            {
                //insertar y no modificar al ultimo renglon
                gridDetalle.ProponerUltimoRenglon = false;
                if (gridDetalle.IndiceSeleccionado > 0)
                {
                    gridDetalle.InsertarRegistro(gridDetalle.IndiceSeleccionado - 1, false);
                }
                else
                {
                    gridDetalle.IniciarEdicion(gridDetalle.ObtenerTotalRegistros());
                }
                gridDetalle.ProponerUltimoRenglon = true;
            }
            else
            {
                //siempre insertar en el penultimo renlon
                gridDetalle.ProponerUltimoRenglon = true;
                if (gridDetalle.IndiceSeleccionado > 0)
                {
                    gridDetalle.InsertarRegistro(gridDetalle.IndiceSeleccionado - 1, true);
                }
                else
                {
                    gridDetalle.IniciarEdicion(gridDetalle.ObtenerTotalRegistros());
                }
            }
        }

        /// <summary>
        /// Leaving always saves; Guardar closes the popup after the server replies.
        /// </summary>
        void barra_btnSalir_onClick(object sender, System.EventArgs e)
        {
            Guardar();
        }

        /// <summary>
        /// Asks the server to import catalog 16 for this poliza from the uploaded file, updating
        /// existing records. The request object is sent as JSON encoded in Base64.
        /// </summary>
        private void ProcesoImportar()
        {
            busy_popup_asientos_contables.IsBusy = true;

            ImportarCatalogoUI archivoSeleccionado = new ImportarCatalogoUI()
            {
                IdAccion = 0,
                NombreTabla = _idPoliza.ToString(),
                ImportarTabla = false,
                ImportarCatalogo = true,
                TipoCatalogo = 16,
                FileString = "",
                FechaAplicacion = DateTime.Now,
                NoEliminarRegistros = false,
                SoloEliminarRegistros = false,
                ActualizarRegistroExistente = true,
            };

            string jsonEntity = Security.Base64Encode(JsonManager.ConvertObjectToJSON(archivoSeleccionado));

            AjaxRequest ajax = new AjaxRequest()
            {
                Uri = "Utilerias/ImportDataFromFile",
                Params = new Dictionary<string, object>() { { "strEntity", jsonEntity } }
            };
            ajax.AjaxResponse += (s, a) =>
            {
                // When a.Error is set, nothing below runs and the busy indicator stays on.
                if (a.Error == null)
                {
                    ServerResult res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (res.success)
                    {
                        busy_popup_asientos_contables.IsBusy = false;
                        CajaAlerta.Mostrar("El proceso se ha completado satisfactoriamente.");
                        // errorLog has the form "path|encoded text": the path is appended to the
                        // server URI, and the second part is Base64-decoded and shown in a result
                        // popup.
                        if (!string.IsNullOrEmpty(res.errorLog))
                        {
                            var urlHostError = Tools.ServerUri() + res.errorLog.Split('|')[0];
                            PopupResultadoImportarExportar popError = new PopupResultadoImportarExportar(Security.Base64Decode(res.errorLog.Split('|')[1]), urlHostError, "Resultado de Importación");
                            popError.Show();
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar(res.message);
                    }
                    // Reloads the rows after both success and a server-reported failure, so the
                    // grid shows what the server now holds.
                    ObtenerAsientosContablesPorPoliza();
                    busy_popup_asientos_contables.IsBusy = false;
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0. Neither stream is closed here; the
        /// caller closes the output, which ends the upload.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// True only when the combo is bound to the movement-type entity and its text is exactly
        /// "Comentario", compared case-sensitively.
        /// </summary>
        private bool EsComentario(ComboText cbo)
        {
            if (cbo.NombreEntidad == "AsientoContableTipoMovimiento" && cbo.Text == "Comentario")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Resets columns 2 to 12 of the full layout: combos to id 0, checkboxes to unchecked, and
        /// the text box to empty. Columns 0 and 1 and those after 12 are left alone.
        /// </summary>
        private void LimpiarRenglon()
        {
            (gridDetalle.ObtenerControlColumna(2) as ComboText).SelectedId = 0;
            (gridDetalle.ObtenerControlColumna(3) as ComboText).SelectedId = 0;
            (gridDetalle.ObtenerControlColumna(4) as ComboText).SelectedId = 0;
            (gridDetalle.ObtenerControlColumna(5) as ComboText).SelectedId = 0;
            (gridDetalle.ObtenerControlColumna(6) as ComboText).SelectedId = 0;
            (gridDetalle.ObtenerControlColumna(7) as CajaCheck).IsChecked = false;
            (gridDetalle.ObtenerControlColumna(8) as ComboText).SelectedId = 0;
            (gridDetalle.ObtenerControlColumna(9) as CajaCheck).IsChecked = false;
            (gridDetalle.ObtenerControlColumna(10) as CajaTexto).Text = "";
            (gridDetalle.ObtenerControlColumna(11) as ComboText).SelectedId = 0;
            (gridDetalle.ObtenerControlColumna(12) as ComboText).SelectedId = 0;
        }

        /// <summary>
        /// With rows, the grid binds them and selects row 1. With none, it shows the "ALTA" banner
        /// and starts editing row 1 on an empty list, so the user can begin entering rows.
        /// </summary>
        private void ObtenerAsientosContablesPorPoliza()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Contabilidad/ObtenerAsientosContablesPorPoliza";
            ajax.Params = new Dictionary<string, object>() { { "idPoliza", _idPoliza } };
            ajax.AjaxResponse += (s, a) =>
            {
                var listasAsientos = (ListaAsientoContablePoliza)JsonManager.ConvertJsonToObject(typeof(ListaAsientoContablePoliza), a.Result);
                if (listasAsientos.Count > 0)
                {
                    gridDetalle.FuenteDatos = listasAsientos;
                    gridDetalle.SeleccionarRenglon(1);
                }
                else //Agregamos por defecto renglon de entrada
                {
                    AdminP.MensajeNuevo = ctrlMensajeFoco.Mostrar(string.Concat("ALTA: Registro NUEVO."), LayoutRoot_Fuente, new Thickness(250, 0, 0, 0), enumColorMensajeFoco.Nuevo);
                    AdminP.MensajeNuevo.Visibility = Visibility.Visible;

                    gridDetalle.FuenteDatos = new ListaAsientoContablePoliza();
                    gridDetalle.IniciarEdicion(1);
                }
            };
            ajax.Request();
        }

        /// <summary>
        /// Every row is sent with Id 0 and linked to this poliza, so the whole grid goes to the
        /// server as one list. The popup closes on any reply, whether or not it reports an error.
        /// </summary>
        private void Guardar()
        {
            busy_popup_asientos_contables.IsBusy = true;
            ListaAsientoContablePoliza lista = gridDetalle.ObtenerListaDatos();
            foreach (var item in lista)
            {
                item.Id = 0;
                item.PolizaGenerar = new PolizaGenerarDTO() { Id = _idPoliza };
            }
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/GuardarActualizarPolizas";
            ajax.Params = new Dictionary<string, object>() { 
                { "entidadLista", "ListaAsientoContablePoliza" }, 
                { "entidad", "AsientoContablePoliza" }, 
                { "idPoliza", _idPoliza }, 
                { "jsonEntidades", JsonManager.ConvertObjectToJSON(lista) } 
            };
            ajax.AjaxResponse += (s, a) =>
            {
                busy_popup_asientos_contables.IsBusy = false;
                this.Close();
            };
            ajax.Request();
        }

        /// <summary>
        /// Only a positive bank id triggers the reload. The column 14 combo is refiltered to that
        /// bank's accounts, and the row's current account, if any, is reselected once the reload
        /// finishes.
        /// </summary>
        private void RecargarCuentasBancarias(int idBanco)
        {
            if (idBanco > 0)
            {
                ComboText cboCuentasBancarias = (ComboText)(gridDetalle.ObtenerControlColumna(14));
                cboCuentasBancarias.Recargar("entidad.Banco.Id=" + idBanco, (s, a) =>
                {
                    if (AsientoActual.CuentaBancaria != null)
                    {
                        cboCuentasBancarias.SelectedId = AsientoActual.CuentaBancaria.Id;
                    }
                },
                null, "0");
            }
        }
    }
}
