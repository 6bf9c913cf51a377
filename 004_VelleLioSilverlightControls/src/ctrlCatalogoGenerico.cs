/*
 * A popup catalogue editor that loads entities of TipoEntidad from the server into an editable
 * grid, lets the user add, delete, edit and search rows, and saves the whole list back in one
 * request. When the popup loads, CargasEntidades fills the grid and then attaches the cell and row
 * edit handlers, which check the "Clave" column before raising this control's own events. Guardar
 * is the shared save step in front of searching, printing and exiting; the _guardando flag blocks
 * a second save while one is running. With no callback, a finished save reloads the optional combo
 * passed to the constructor and then closes the popup. TipoEntidad, TipoEntidadLista and Columnas
 * must be set before the popup loads, because every request and the grid rely on them.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlCatalogoGenerico : Popup
    {
        #region Atributos
        /// <summary>
        /// Optional combo given to the constructor; after a save with no callback it is reloaded
        /// before the popup closes, and on close it gets focus after 500.
        /// </summary>
        private ComboText _comboRecargar;
        /// <summary>
        /// Sent as "dirSort" in both search requests; defaults to ascending.
        /// </summary>
        private String _direccionOrdenado = "ASC";
        private VelleLio.Silverlight.Controls.Core.ListaColumnaGrid _columnas;
        private Type _tipoEntidad;
        private Type _tipoEntidadLista;
        private String _textoAyuda;
        private String _campoOrdenar;
        /// <summary>
        /// Fixed filter sent as "filtro" with loads, searches and saves; the text typed in
        /// txtBusqueda goes separately as "query".
        /// </summary>
        private String _filtro = String.Empty;
        private String _tituloReporte = String.Empty;
        private String _etiquetaClave = String.Empty;
        private String _etiquetaTotales = String.Empty;
        private bool _ordenarPorClave = true;
        /// <summary>
        /// When true, each row that passes key validation is saved and the list reloaded 100 ms
        /// after the row edit ends.
        /// </summary>
        private bool _guardarAlCapturarRenglon;
        /// <summary>
        /// Set from Titulo on the first Loaded and written back to Titulo after every
        /// CargasEntidades response.
        /// </summary>
        private string _tituloInicial = String.Empty;
        /// <summary>
        /// Blocks a second Guardar while a save request is in flight; cleared only when the save
        /// completes.
        /// </summary>
        bool _guardando = false;
        /// <summary>
        /// A non-empty note makes bdrNota visible and fills txtNota when the popup loads.
        /// </summary>
        private String _nota = "";
        private String _nombreArchivoExportar = String.Empty;
        private bool _colocarOrdenadoNumerico = true;
        /// <summary>
        /// Copied to grid.TextoAyuda on load, and only when it is not empty.
        /// </summary>
        private string _ayudaGrid = String.Empty;
        /// <summary>
        /// Passed on to the print popup; none of the requests in this control use it.
        /// </summary>
        private String _select = String.Empty;
        private bool _mostrarFiltroDatos = true;
        private String _agruparPor = String.Empty;
        #endregion
        #region Propiedades
        public String Nota
        {
            get { return _nota; }
            set { _nota = value; }
        }

        public String NombreArchivoExportar
        {
            get { return _nombreArchivoExportar; }
            set { _nombreArchivoExportar = value; }
        }

        public bool ColocarOrdenadoNumerico
        {
            get { return _colocarOrdenadoNumerico; }
            set { _colocarOrdenadoNumerico = value; }
        }

        public string AyudaGrid
        {
            get { return _ayudaGrid; }
            set { _ayudaGrid = value; }
        }

        [Browsable(false)]
        [Category("Propiedades VELLELIO")]
        public String Select
        {
            get { return _select; }
            set { _select = value; }
        }

        public bool MostrarFiltroDatos
        {
            get { return _mostrarFiltroDatos; }
            set { _mostrarFiltroDatos = value; }
        }

        [Browsable(false)]
        public String AgruparPor
        {
            get { return _agruparPor; }
            set { _agruparPor = value; }
        }

        [Browsable(false)]
        public ctrlGrid GridCaptura
        {
            get { return grid; }
        }

        [Category("Propiedades VELLELIO")]
        public VelleLio.Silverlight.Controls.Core.ListaColumnaGrid Columnas 
        { 
            get {return _columnas;}
            // Clears the grid's list, or creates one if the grid has none, then adds each given
            // column with a centered header. The same column objects end up in both lists, so the
            // header alignment change also affects the caller's columns. The value must not be
            // null, because it is enumerated.
            set
            {
                _columnas = value;
                if (grid.Columnas != null)
                {
                    grid.Columnas.Clear();
                }
                else
                {
                    grid.Columnas = new VelleLio.Silverlight.Controls.Core.ListaColumnaGrid();
                }

                foreach (var item in this._columnas)
                {
                    item.AlineacionEncabezado = System.Windows.TextAlignment.Center;
                    grid.Columnas.Add(item);
                }
            }
        }

        [Category("Propiedades VELLELIO")]
        public Type TipoEntidad
        {
            get { return _tipoEntidad; }
            // The type's Name is sent as "entidad" in every request, so this must be set before
            // the popup loads.
            set 
            { 
                _tipoEntidad = value;
                grid.TipoEntidadCaptura = _tipoEntidad;
            }
        }

        [Category("Propiedades VELLELIO")]
        public Type TipoEntidadLista
        {
            get { return _tipoEntidadLista; }
            // Target type for deserializing the server's JSON list; the result is cast to IList,
            // so it must be a list type.
            set 
            { 
                _tipoEntidadLista = value;
                grid.TipoEntidadCapturaLista = _tipoEntidadLista;
            }
        }

        [Category("Propiedades VELLELIO")]
        public String TextoAyuda
        {
            get { return _textoAyuda; }
            set { _textoAyuda = value; }
        }

        [Category("Propiedades VELLELIO")]
        public String CampoOrdenar
        {
            get { return _campoOrdenar; }
            set { _campoOrdenar = value; }
        }

        [Category("Propiedades VELLELIO")]
        public String DireccionOrdenado
        {
            get { return _direccionOrdenado; }
            set { _direccionOrdenado = value; }
        }

        [Category("Propiedades VELLELIO")]
        public String Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }
        
        [Category("Propiedades VELLELIO")]
        public String TituloReporte
        {
            get { return _tituloReporte; }
            set { _tituloReporte = value; }
        }

        [Category("Propiedades VELLELIO")]
        public String EtiquetaClave
        {
            get { return _etiquetaClave; }
            set { _etiquetaClave = value; }
        }

        [Category("Propiedades VELLELIO")]
        public String EtiquetaTotales
        {
            get { return _etiquetaTotales; }
            set { _etiquetaTotales = value; }
        }

        [Category("Propiedades VELLELIO")]
        public bool OrdenarPorClave
        {
            get { return _ordenarPorClave; }
            set { _ordenarPorClave = value; }
        }

        [Category("Propiedades VELLELIO")]
        public bool GuardarAlCapturarRenglon
        {
            get { return _guardarAlCapturarRenglon; }
            set { _guardarAlCapturarRenglon = value; }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Sets size, wires the search box, grid and toolbar events, and chooses which toolbar
        /// buttons show; data loading waits for Loaded.
        /// </summary>
        public ctrlCatalogoGenerico(ComboText comboRecargar = null)
        {
            InitializeComponent();
            _comboRecargar = comboRecargar;
            Height = 330;
            Width = 580;
            grid.ControlAnterior = txtBusqueda;
            _guardarAlCapturarRenglon = false;

            this.Loaded += new RoutedEventHandler(ctrlCatalogoGenerico_Loaded);
            this.Closed += new EventHandler(ctrlCatalogoGenerico_Closed);

            txtBusqueda.OnControlAtras += new EventHandler(txtBusqueda_OnControlAtras);

            grid.AntesEliminarRegistro += new EventHandler(grid_EliminarRegistro);
            txtBusqueda.GotFocus += new RoutedEventHandler(txtBusqueda_GotFocus);
            barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
            barra.btnSalir_onClick += new EventHandler(barra_btnSalir_onClick);
            barra.btnNuevo_onClickNormal += new EventHandler(barra_btnNuevo_onClick);
            barra.btnImprimir_onClick += new EventHandler(barra_btnImprimir_onClick);
            // Button visibility: delete, exit and both new-row buttons show; print stays hidden,
            // so barra_btnImprimir_onClick runs only if the button is shown elsewhere.
            barra.MostrarBoton(enumTipoBoton.Ninguno,false);
            barra.MostrarBoton(enumTipoBoton.Eliminar, true);
            barra.MostrarBoton(enumTipoBoton.Imprimir, false);
            barra.MostrarBoton(enumTipoBoton.Salir, true);
            barra.MostrarBoton(enumTipoBoton.NuevoSinDatos, true);
            barra.MostrarBoton(enumTipoBoton.NuevoConDatos, true);
            barra.btnSalir.Tooltip = "Salir y Grabar";
            barra.btnNuevoSinDatos.Tooltip = "Nuevo registro";
        }
        #endregion
        #region Eventos
        /// <summary>
        /// Raised after the grid's data source has been replaced, not before, and only by
        /// CargasEntidades, not by BuscarFiltros.
        /// </summary>
        public event EventHandler AntesCargarEntidades;
        public event EventHandler TerminoEdicionCelda;
        public event EventHandler TerminoEdicionRenglon;
        /// <summary>
        /// Raised with the grid as sender before the inserted row is removed and before the save
        /// request is built.
        /// </summary>
        public event EventHandler AntesGrabarRegistros;
        
        /// <summary>
        /// Going back from the search box while barra.EsGuardar is set asks whether to save. Si
        /// runs Guardar, which closes the popup through RecargarCombo; No closes without saving;
        /// Cancelar returns focus to the search box.
        /// </summary>
        private void txtBusqueda_OnControlAtras(object sender, EventArgs e)
        {
            if (barra.EsGuardar)
            {
                CajaAlerta.Mostrar("¿Desea guardar el registro(s)?", enumTipoAlerta.confirmation, enumTipoSecuenciaBotones.Personalizada, (ss, aa) =>
                {
                    switch ((enumTipoBotonAlerta)ss)
                    {
                        case enumTipoBotonAlerta.Si:
                            Guardar();
                            break;
                        case enumTipoBotonAlerta.No:
                            this.Close();
                            break;
                        case enumTipoBotonAlerta.Cancelar:
                            txtBusqueda.Foco(0);
                            break;
                    }
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Moving focus to the search box ends any grid edit in progress, passing false.
        /// </summary>
        private void txtBusqueda_GotFocus(object sender, RoutedEventArgs e)
        {
            if (grid.EsEdicion)
            {
                grid.TerminarEdicion(false);
            }
        }
        
        /// <summary>
        /// Loads the data before the cell and row edit handlers are attached, so the first fill of
        /// the grid cannot raise them.
        /// </summary>
        private void ctrlCatalogoGenerico_Loaded(object sender, RoutedEventArgs e)
        {

            if (string.IsNullOrEmpty(_tituloInicial))
            {
                _tituloInicial = this.Titulo;
            }

            if (!string.IsNullOrEmpty(this.AyudaGrid))
            {
                grid.TextoAyuda = AyudaGrid;
            }

            if (!string.IsNullOrEmpty(this.Nota))
            {
                bdrNota.Visibility = System.Windows.Visibility.Visible;
                txtNota.Text = Nota;
            }

            CargasEntidades();

            btnExportar.Click += (s, a) =>
                {
                    grid.Exportar(NombreArchivoExportar);
                };

            grid.FinEdicionCelda += new EventHandler(grid_FinEdicionCelda);
            grid.FinEdicionRenglon += grid_FinEdicionRenglon; 
        }

        /// <summary>
        /// CancelarEdicion is set to true first and cleared only when the key passes. The Clave
        /// column is found by an exact, case-sensitive match; with columns [Codigo, Clave] it gives
        /// index 1. With no such column, columnaClave stays null and validation passes.
        /// </summary>
        private void grid_FinEdicionRenglon(object sender, EventArgs e)
        {
            grid.CancelarEdicion = true;
            bool lanzarEvento = true;
            ColumnaGrid columnaClave = null;
            int numeroColumna = 0;
            foreach (ColumnaGrid col in grid.Columnas)
            {
                if (col.PropiedadMapeo.Equals("Clave"))
                {
                    columnaClave = col;
                    break;
                }
                numeroColumna++;
            }

            lanzarEvento = ValidarColumnaClave(lanzarEvento, numeroColumna, columnaClave);
            if (lanzarEvento)
            {
                grid.CancelarEdicion = false;
                if (TerminoEdicionRenglon != null)
                {
                    TerminoEdicionRenglon(sender, e);
                }

                // The timer defers the save by 100 ms. Because Guardar gets a callback, it reloads
                // the list instead of calling RecargarCombo, so the popup stays open. The busy
                // indicator stays on until the reload answers.
                if (GuardarAlCapturarRenglon)
                {
                    var milisecs = 100;
                    Tools.TimerUnaSolaVez(milisecs, new EventHandler((s, a) =>
                    {
                        this.busyIndicator.IsBusy = true;
                        Guardar(new EventHandler((ss, aa) =>
                        {
                            CargasEntidades(new EventHandler((sss, aaa) =>
                            {
                                this.busyIndicator.IsBusy = false;
                            }));
                            
                        }));
                    }));
                }
            }

        }

        /// <summary>
        /// The sender is an object array whose element 1 holds the edited column index; that
        /// column's key is validated before TerminoEdicionCelda is raised.
        /// </summary>
        private void grid_FinEdicionCelda(object sender, EventArgs e)
        {
            bool lanzarEvento = true;
            int numeroColumna = int.Parse(((object[])sender)[1].ToString());
            var col = grid.Columnas[numeroColumna];
            lanzarEvento = ValidarColumnaClave(lanzarEvento, numeroColumna, col);

            if (lanzarEvento)
            {
                if (TerminoEdicionCelda != null)
                {
                    TerminoEdicionCelda(sender, e);
                }
            }
        }

        /// <summary>
        /// Enter searches using the sender's ToString() as text, while the search button uses
        /// txtBusqueda.Text. Down selects row 1 only when the grid has rows.
        /// </summary>
        private void txtBusqueda_CajaTexto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Enter))
            {
                FiltarDatos(sender.ToString());
            }
            else if (e.Key.Equals(Key.Down))
            {
                if (grid.ObtenerTotalRegistros() > 0)
                {
                    grid.SeleccionarRenglon(1);
                }
            }
        }

        private void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            FiltarDatos(txtBusqueda.Text);
        }

        /// <summary>
        /// Removing the row in the grid raises AntesEliminarRegistro, which is where the
        /// server-side delete happens.
        /// </summary>
        void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            if (grid.IndiceSeleccionado >= 0)
            {
                grid.EliminarRenglon(grid.IndiceSeleccionado);
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar un registro.", enumTipoAlerta.info, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
        }

        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            Guardar();
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Reads the selected item's "Id" by reflection, so the entity type must have that
        /// property. An Id of "0" marks a row not yet stored and skips the server call; otherwise
        /// the entity is deleted by type name and id, and the list is reloaded.
        /// </summary>
        private void grid_EliminarRegistro(object sender, EventArgs e)
        {
            if (grid.ItemSeleccionado != null)
            {
                object idEntidad = grid.ItemSeleccionado.GetType().GetProperty("Id").GetValue(grid.ItemSeleccionado, null);
                if (idEntidad.ToString() != "0")
                {
                    new AjaxRequest() { Uri = "Control/EliminarEntidad",
                    Params = new Dictionary<string, object>()
                    {
                        {"entidad",TipoEntidad.Name},
                        {"id",idEntidad.ToString()}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        CargasEntidades();
                    }}.Request(busyIndicator);
                }
            }
        }

        /// <summary>
        /// The sender is a bool. In both branches a selected index above 0 inserts at index - 1,
        /// and an index of 0 or none starts editing a new row after the last one.
        /// </summary>
        private void barra_btnNuevo_onClick(object sender, EventArgs e)
        {
            if ((bool)sender)
            {
                if (grid.IndiceSeleccionado > 0)
                {
                    grid.InsertarRegistro(grid.IndiceSeleccionado - 1);
                }
                else
                {
                    grid.IniciarEdicion(grid.ObtenerTotalRegistros());
                }
                
                // Fills the key editor with the current maximum Clave plus one. For keys 3, 7 and
                // 5 the maximum is 7 and the text becomes "8". If Max throws, for example on an
                // empty list, the text is "1". A maximum that is not an int leaves the text
                // unchanged. The column match here ignores case, unlike ValidarColumnaClave, and
                // any other error is swallowed.
                try
                {
                    int columna = 0;
                    foreach (ColumnaGrid col in grid.Columnas)
                    {
                        if (!string.IsNullOrEmpty(col.PropiedadMapeo))
                        {
                            if (col.PropiedadMapeo.ToLower() == "clave")
                            {
                                object editor = grid.ObtenerControlColumna(columna);
                                if (editor.GetType() == typeof(CajaTexto))
                                {
                                    object maximo = null;
                                    try
                                    {
                                        maximo = ((IList)grid.ObtenerListaDatos()).Cast<dynamic>().ToList().Max(P => P.Clave);
                                    }
                                    catch
                                    {
                                        ((CajaTexto)editor).Text = "1";
                                        return;
                                    }

                                    if (maximo != null)
                                    {
                                        int valor = 1;
                                        if (int.TryParse(maximo.ToString(), out valor))
                                        {
                                            ((CajaTexto)editor).Text = (valor + 1).ToString();
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        columna++;
                    }
                }
                catch
                {
                }
            }
            else
            {
                // This branch passes true to InsertarRegistro and does not pre-fill the key.
                if (grid.IndiceSeleccionado > 0)
                {
                    grid.InsertarRegistro(grid.IndiceSeleccionado - 1, true);
                }
                else
                {
                    grid.IniciarEdicion(grid.ObtenerTotalRegistros());
                }
            }
        }

        /// <summary>
        /// Saves first; once the save finishes, it opens the print popup with this control's title,
        /// filter, sort and grouping settings.
        /// </summary>
        private void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            Guardar((s, a) =>
            {
                new ctrlImpresionCatalogoGenerico(TituloReporte,TituloReporte,txtBusqueda)
                {
                    EtiquetaClave = this.EtiquetaClave,
                    EtiquetaTotales = this.EtiquetaTotales,
                    ColocarOrdenadoNumerico = this.ColocarOrdenadoNumerico,
                    AgruparPor = this.AgruparPor,
                    MostrarFiltroDatos = this.MostrarFiltroDatos,
                    Select = this.Select,
                    Filtro = this.Filtro,
                    OrdenarPorClave = this.OrdenarPorClave,
                    TipoEntidad = this.TipoEntidad
                    
                }.Show();
            });
            
        }

        /// <summary>
        /// Returns focus to the combo that opened this popup, after 500.
        /// </summary>
        private void ctrlCatalogoGenerico_Closed(object sender, EventArgs e)
        {
            if(_comboRecargar != null)
                _comboRecargar.Foco(500);
        }

        /// <summary>
        /// If a save is already running, the call is ignored and its callback never runs. Otherwise
        /// AntesGrabarRegistros is raised, grid.EliminarRenglonInsertado runs, and the rows are
        /// counted. With no rows, completion happens right away without a request.
        /// </summary>
        private void Guardar(EventHandler callback = null)
        {
            if (!_guardando)
            {
                _guardando = true;
                if (AntesGrabarRegistros != null)
                {
                    AntesGrabarRegistros(grid, new EventArgs());
                }

                grid.EliminarRenglonInsertado();

                // The complete list from ObtenerListaDatos is serialized to JSON and sent with the
                // list type, entity type and fixed filter, not only the changed rows.
                if (grid.FuenteDatos.Cast<dynamic>().ToList().Count > 0)
                {
                    new AjaxRequest()
                        {
                            Uri = "Control/GuardarActualizarCatalogoSL",
                            Params = new Dictionary<string, object>()
                            {
                                {"entidadLista", TipoEntidadLista.Name},
                                {"entidad", TipoEntidad.Name},
                                {"filtro", Filtro},
                                {"jsonEntidades", JsonManager.ConvertObjectToJSON(typeof(JsonManager),grid.ObtenerListaDatos())},
                            },
                            AjaxResponse = (s, a) =>
                            {
                                // Clears the flag before the callback runs, so the callback may
                                // call Guardar again. With no callback, RecargarCombo closes the
                                // popup.
                                _guardando = false;
                                if (callback != null)
                                {
                                    callback(this, new EventArgs());
                                }
                                else
                                {
                                    RecargarCombo();
                                }
                            }
                        }.Request(busyIndicator);
                }
                else
                {
                    _guardando = false;
                    if (callback != null)
                    {
                        callback(this, new EventArgs());
                    }
                    else
                    {
                        RecargarCombo();
                    }
                }
            }
        }

        /// <summary>
        /// Returns lanzarEvento unchanged unless col maps exactly to "Clave". An empty editor gives
        /// false and a warning. For numeric keys, dots are removed before int.Parse, so "1.000"
        /// becomes 1000 and passes, while "0" or "0.0" fail. The editor is cast to CajaTexto, and
        /// non-numeric text makes int.Parse throw.
        /// </summary>
        private bool ValidarColumnaClave(bool lanzarEvento, int numeroColumna, ColumnaGrid col)
        {
            if (col != null)
            {
                if (col.PropiedadMapeo.Equals("Clave"))
                {
                    CajaTexto caja = (CajaTexto)grid.ObtenerControlColumna(numeroColumna);
                    if (string.IsNullOrEmpty(caja.Text))
                    {
                        lanzarEvento = false;
                        EnviarMensajeClaveInvalida(caja);
                    }
                    else
                    {
                        if (col.TipoDato.Equals(enumTipoDato.Numerico))
                        {
                            if (int.Parse(caja.Text.Replace(".", "")).Equals(0))
                            {
                                lanzarEvento = false;
                                EnviarMensajeClaveInvalida(caja);
                            }
                        }
                    }
                }
            }
            return lanzarEvento;
        }

        /// <summary>
        /// Shows a warning and puts focus back in the key editor once it is accepted.
        /// </summary>
        private void EnviarMensajeClaveInvalida(CajaTexto ctrl)
        {
            CajaAlerta.Mostrar("Debe de indicar una clave valida", enumTipoAlerta.warning, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
            {
                ctrl.Foco(0);
            }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
        }

        /// <summary>
        /// Reloads the combo with its own FiltroHQL and PropiedadesExtras and closes the popup in
        /// the reload callback; with no combo, it closes right away.
        /// </summary>
        private void RecargarCombo()
        {
            if (_comboRecargar != null)
            {
                _comboRecargar.Recargar(_comboRecargar.FiltroHQL, (ss, aa) =>
                {
                    this.Close();
                }, null, _comboRecargar.PropiedadesExtras);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Requests up to 1000 records with no query text or field list, sorted by CampoOrdenar and
        /// DireccionOrdenado. The callback gets the deserialized list as its sender.
        /// </summary>
        public void CargasEntidades(EventHandler callback=null)
        {
            new AjaxRequest()
            {
                Uri = "Control/BusquedaGenericaSL",
                Params = new Dictionary<string, object>()
                {
                    {"empresa",0},
                    {"sucursal",0},
                    {"start",0},
                    {"limit",1000},
                    {"fields",""},
                    {"entidad", TipoEntidad.Name},
                    {"orden",CampoOrdenar},
                    {"dirSort",DireccionOrdenado},
                    {"filtro",Filtro}
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // Backslashes are doubled first, then "/Date" and ")/" are escaped, so
                    // "/Date(5)/" becomes "\/Date(5)\/", the JSON date form the deserializer
                    // reads.
                    var datos = (IList)JsonManager.ConvertJsonToObject(TipoEntidadLista,result.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                    // The count label is updated before the grid gets the new list, and the event,
                    // title reset and focus come after it.
                    ActualizarNumeroRegistros(datos.Count);
                    grid.FuenteDatos = datos;
                    if (AntesCargarEntidades != null)
                    {
                        AntesCargarEntidades(this, new EventArgs());
                    }
                    Titulo = _tituloInicial;

                    txtBusqueda.Foco(500);
                    if (callback != null)
                    {
                        callback(datos, new EventArgs());
                    }
                    
                }

            }.Request(busyIndicator);
        }

        /// <summary>
        /// Shows the count as "Registros: " followed by the number, for example "Registros: 12".
        /// </summary>
        private void ActualizarNumeroRegistros(int total)
        {
            lblTotalRegistros.Text = "Registros: " + total;
        }

        /// <summary>
        /// Saves before searching, because the search replaces the grid's data source and unsaved
        /// edits would be lost. If a save is already running, the search does not happen.
        /// </summary>
        private void FiltarDatos(String filtro="")
        {
            Guardar((ss, aa) =>
            {
                BuscarFiltros(filtro);
            });
        }

        /// <summary>
        /// Unlike CargasEntidades, this sends the typed text as "query" with the field list and a
        /// limit of 10000, and it does not raise AntesCargarEntidades or reset the title.
        /// </summary>
        private void BuscarFiltros(String filtro)
        {
            new AjaxRequest()
            {
                Uri = "Control/BusquedaGenericaSL",
                Params = new Dictionary<string, object>()
                {
                    {"empresa",0},
                    {"sucursal",0},
                    {"query",filtro},
                    {"start",0},
                    {"limit",10000},
                    {"fields",Tools.ConvertirArregloAString(ObtenerCamposPropiedades())},
                    {"entidad", TipoEntidad.Name},
                    {"orden",CampoOrdenar},
                    {"dirSort",DireccionOrdenado},
                    {"filtro",Filtro}
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    var datos = (IList)JsonManager.ConvertJsonToObject(TipoEntidadLista, result.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                    ActualizarNumeroRegistros(datos.Count);
                    grid.FuenteDatos = datos;
                    txtBusqueda.Foco(500);
                }

            }.Request(busyIndicator);

        }

        /// <summary>
        /// Builds one "property,type," entry per column with a PropiedadMapeo. Numerico maps to
        /// "int" and Fecha to "date", and anything else stays "string", so a numeric Clave column
        /// gives "Clave,int,". The array length comes from ObtenerTotalColumnasParaFiltro.
        /// </summary>
        private String[] ObtenerCamposPropiedades()
        {
            String[] Campos = new String[ObtenerTotalColumnasParaFiltro()];
            int cont = 0;
            foreach (VelleLio.Silverlight.Controls.Core.ColumnaGrid col in this.Columnas)
            {
                if (!String.IsNullOrEmpty(col.PropiedadMapeo))
                {
                    String tipoDato = "string";
                    switch (col.TipoDato)
                    {
                        case enumTipoDato.Numerico:
                            tipoDato = "int";
                            break;
                        case enumTipoDato.Fecha:
                            tipoDato = "date";
                            break;
                    }

                    Campos.SetValue(String.Format("{0},{1},{2}", col.PropiedadMapeo, tipoDato,""), cont);
                    cont++;
                }
            }
            return Campos;
        }

        /// <summary>
        /// Counts the columns marked Buscar; for example, three columns with two marked give 2.
        /// </summary>
        private int ObtenerTotalColumnasParaFiltro()
        {
            int total = 0;
            foreach (ColumnaGrid col in this.Columnas)
            {
                if (col.Buscar)
                {
                    total++;
                }
            }
            return total;
        }

        #endregion
    }

}
