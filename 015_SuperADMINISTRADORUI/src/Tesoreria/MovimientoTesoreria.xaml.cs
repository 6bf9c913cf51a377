/*
 * Code-behind for a Silverlight page that captures treasury movements: a header (company, branch,
 * policy type, date, number) plus an editable grid of detail lines. On first load it waits for the
 * request manager, fetches policy types and calls Inicializa, which sets up the header, loads the
 * latest movement and offers to restore a local draft. Leaving the number or date field looks up
 * the movement by its header, while policy-type changes and New ask the server for the next
 * number. Grid cell events fill the selected row and refresh totals, and ctrlAP's before-save
 * event writes a draft, posts the movement and deletes the draft.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ExcelLibrary.SpreadSheet;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using VelleLio.Silverlight.Controls.CFDi;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;


namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class MovimientoTesoreria : PaginaBase
    {

        #region "Propiedades"
        /// <summary>
        /// Isolated-storage file that holds the draft movement. GrabarMovimientoTemporal writes it
        /// before each save, GuardarMov deletes it when the server answers, and
        /// LeerMovimientoTemporal offers to restore it at the end of Inicializa.
        /// </summary>
        const string NOMBRE_ARCHIVO = "CapturaMovimientoTesoreria_Temporal.txt";

        /// <summary>
        /// Read and reset to false only inside buscarNumero's response handler.
        /// </summary>
        private bool _clave;
        /// <summary>
        /// Together with _pidSucursal, _pidTipoPoliza, _pfechas and _pNumero, a snapshot of the
        /// header that buscarNumero takes before its request. The response copies these values into
        /// the new movement, restores the combos from them when the server returns Id 0, and then
        /// resets them to 0, DateTime.Now and an empty string.
        /// </summary>
        private int _pidEmpresa;
        private int _pidSucursal;
        private int _pidTipoPoliza;
        /// <summary>
        /// Guards against a second save while one is running. ctrlAP_AntesGrabarEntidad sets it.
        /// GuardarMov's response clears it, and so does the refusal of a save that has no detail
        /// lines.
        /// </summary>
        private bool _estaGrabando = false;
        /// <summary>
        /// Taken only when dfFecha has a value. Otherwise whatever was left from an earlier call is
        /// used, which is DateTime.Now after a previous response.
        /// </summary>
        private DateTime _pfechas;
        /// <summary>
        /// Company and branch ids returned by VerificarComparteCatalogos for the selected branch.
        /// When both are 0, the F2 handler on grid column 8 uses the combo selections instead.
        /// </summary>
        private int _idEmpresaObtieneCatalogo;
        private int _idSucursalObtieneCatalogo;
        /// <summary>
        /// Where focus should move after txtNumero or dfFecha loses focus. GotFocus and the
        /// arrow-key handlers set it, and the callbacks passed to BuscarMovimientoPorNumero read
        /// it.
        /// </summary>
        private MovTesFoco _tipoFoco;
        /// <summary>
        /// Filled in the FormComplete handler just before Inicializa runs. Inicializa loops over
        /// it, so it must be loaded before Inicializa is called.
        /// </summary>
        private IList<TipoPoliza> _tiposPolizas;
        /// <summary>
        /// Set after the first Loaded event, so the button-bar and request-manager handlers are
        /// attached only once even if Loaded is raised again.
        /// </summary>
        private bool _load = false;

        /// <summary>
        /// Like PaginaPrincipal and Principal below, this resolves the ancestor of the requested
        /// type again on every access through AdministradorPersistencia.ObtenerPadre; nothing is
        /// cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        private BarraBotones Barra
        {
            get
            {
                // The bar is looked up from txtNumero's PaginaBase ancestor, not from this page
                // itself.
                var a = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtNumero);
                var b = a.ObtenerBarraBotones();
                return b;
            }
        }

        /// <summary>
        /// Copy of txtNumero.Text taken by buscarNumero and set back to an empty string in its
        /// response.
        /// </summary>
        private string _pNumero = "";
        /// <summary>
        /// BuscarMovimientoPorNumero does its work only while this is true, and its response
        /// handler sets it to true again.
        /// </summary>
        private bool _buscar = true;

        #endregion

        #region "Metodos de Eventos"

        public MovimientoTesoreria()
        {
            InitializeComponent();

            // Configures ctrlAP (entity types, key and focus controls, save hooks) before the
            // other control events are wired below.
            InicializarAP();
            this.Loaded += new RoutedEventHandler(MovimientoTesoreria_Loaded);
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
            cboTipoPoliza.ElementoSeleccionado += new EventHandler(cboTipoPoliza_ElementoSeleccionado);

            this.txtNumero.GotFocus += (s, a) =>
                {
                    _tipoFoco = MovTesFoco.Numero;
                };

            // Leaving the number field runs the lookup. Focus moves only after the server answers:
            // to the date when no direction is stored or Fecha is stored, and to the policy-type
            // combo when TipoPoliza is stored. Any other value leaves focus where it is.
            this.txtNumero.LostFocus += (s, a) =>
            {
                BuscarMovimientoPorNumero((ss, aa) =>
                {
                    if (_tipoFoco == MovTesFoco.Ninguno || _tipoFoco == MovTesFoco.Fecha)
                    {
                        this.dfFecha.Foco(100);
                    }
                    else if (_tipoFoco == MovTesFoco.TipoPoliza)
                    {
                        this.cboTipoPoliza.Foco(100);
                    }
                });
            };

            // Arrow navigation out of the number field. The handler cancels the control's own
            // navigation, stores the target in _tipoFoco and focuses the grid for a moment. That
            // makes txtNumero raise LostFocus, whose lookup callback then moves to the stored
            // target. Left goes to the policy type and right to the date.
            this.txtNumero.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, e) =>
                {
                    if (Tools.teclaNavegacionAnterior(e)) //Izquierda
                    {
                        this.txtNumero.CancelarNavegacion = true;
                        _tipoFoco = MovTesFoco.TipoPoliza;
                        this.gridDetalle.Foco(100);
                    }
                    else if (Tools.teclaNavegacionSiguiente(e)) //Derecha
                    {
                        this.txtNumero.CancelarNavegacion = true;
                        _tipoFoco = MovTesFoco.Fecha;
                        this.gridDetalle.Foco(100);
                    }
                });

            this.dfFecha.GotFocus += (s, a) =>
            {
                _tipoFoco = MovTesFoco.Fecha;
            };

            // Same pattern for the date field: left stores Numero and right stores Grid. The grid
            // focus then triggers dfFecha's LostFocus lookup.
            this.dfFecha.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>((s, e) =>
            {
                if (Tools.teclaNavegacionAnterior(e)) //Izquierda
                {
                    this.dfFecha.CancelarNavegacion = true;
                    _tipoFoco = MovTesFoco.Numero;
                    gridDetalle.Foco(100);
                }
                else if (Tools.teclaNavegacionSiguiente(e)) //Derecha
                {
                    this.dfFecha.CancelarNavegacion = true;
                    _tipoFoco = MovTesFoco.Grid;
                    gridDetalle.Foco(100);
                }
            });

            // After the date's lookup, focus goes to the grid for Ninguno or Grid and back to the
            // number for Numero. _tipoFoco is then reset to Ninguno, so a later plain focus change
            // starts with no stored direction.
            this.dfFecha.LostFocus += (s, a) =>
            {
                BuscarMovimientoPorNumero((ss, aa) =>
                {
                    if (_tipoFoco == MovTesFoco.Ninguno || _tipoFoco == MovTesFoco.Grid)
                    {
                        gridDetalle.Foco(100);
                    }
                    else if (_tipoFoco == MovTesFoco.Numero)
                    {
                        this.txtNumero.Foco(100);
                    }

                    _tipoFoco = MovTesFoco.Ninguno;

                });
            };

            // Grid hooks: key presses in editors, combo picks, cell and row commits, edit start
            // and row deletion. Each one works on gridDetalle.ItemSeleccionado or recalculates
            // totals.
            gridDetalle.EditorKeyDown += new KeyEventHandler(gridDetalle_EditorKeyDown);
            gridDetalle.ElementoSeleccionadoCombo += new EventHandler(gridDetalle_ElementoSeleccionadoCombo);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);

            this.lblEditar.Hipervinculo_onClick += new EventHandler(lblEditar_Hipervinculo_onClick);
            this.lblResumenConceptos.Hipervinculo_onClick += new EventHandler(lblResumenConceptos_Hipervinculo_onClick);
            this.lblResumenVenci.Hipervinculo_onClick += new EventHandler(lblResumenVenci_Hipervinculo_onClick);
        }

        private void MovimientoTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._load)
            {
                // Column 0's TipoControl is set to CuentaTesoreriaNivel. ReiniciarNivel and the
                // cell handlers later read column 0's control as a ctrlNivel.
                var _NivelUno = gridDetalle.Columnas[0];
                _NivelUno.TipoControl = typeof(CuentaTesoreriaNivel);

                if (this.PaginaBase != null)
                {
                    // The print button opens the movement verifier screen by its title instead of
                    // printing this page.
                    this.PaginaBase.btnImprimir_onClick += new EventHandler((s, a) =>
                        {
                            PaginaPrincipal.AbrirPantalla("Verificador de Movimientos de Tesorería");
                        });
                    this.PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(MovimientoTesoreria_btnEliminar_onClick);
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(MovimientoTesoreria_btnNuevo_onClickNormal);
                    this.PaginaBase.AyudaPagina = "Ayuda07-02Tesoreria-Captura-Movimientos-Tesoreria.htm";
                    // Hides New and GenerarPlantilla on the bar. New numbers come from
                    // buscarNumero, which the bar's btnNuevo_onClickNormal event also calls.
                    this.Barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                    this.Barra.MostrarBoton(enumTipoBoton.GenerarPlantilla, false);

                    // Start-up chain. When the request manager completes, busy is cleared and
                    // ctrlAP refreshes its record count. Policy types are then fetched, and only
                    // after they arrive does Inicializa run with the connection's company and
                    // branch and today's date.
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler((s, a) =>
                        {
                            this.busy_movimientoTesoreria.IsBusy = false;
                            ctrlAP.TotalRegistros();
                            int idEmpresa = Principal.DatosConexion.idEmpresa;
                            int idSucursal = Principal.DatosConexion.idSucursal;
                            DateTime dia = DateTime.Today;
                            ServiciosCuentaTesoreria.ObtenerTipoPoliza(
                                (ss, aa) =>
                                {
                                    _tiposPolizas = (IList<TipoPoliza>)ss;
                                    Inicializa(idEmpresa, idSucursal, dia);
                                });
                        });

                }

                this._load = true;
            }
        }

        /// <summary>
        /// New button: asks the server for the next number for the current header and then focuses
        /// txtNumero.
        /// </summary>
        void MovimientoTesoreria_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            this.buscarNumero("TipoPoliza");
        }

        void MovimientoTesoreria_btnEliminar_onClick(object sender, EventArgs e)
        {
            // Deletes the movement ctrlAP currently holds. An unsaved movement (Id 0) sends
            // nothing. After the server answers, Inicializa reloads from the current combos and
            // dfFecha, so dfFecha must have a value at that point.
            int id = ((Core.MovimientoTesoreria)this.ctrlAP.Entidad).Id;
            if (id != 0)
            {
                AjaxRequest _peticion = new AjaxRequest
                {
                    Uri = "Tesoreria/EliminarMovimientoTesoreria",
                    Params = new Dictionary<string, object>() { { "idMov", id } },

                    AjaxResponse = (s, a) =>
                    {
                        Inicializa(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.dfFecha.Fecha.Value);
                    },

                };
                _peticion.Request();
            }
        }

        private void etiqueta3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The account summary popup is built from the grid's current rows, so unsaved edits
            // are included.
            ListaMovimientoTesoreriaDetalle _MovTesDet = this.gridDetalle.ObtenerListaDatos();
            PopupResumenCuenta _PopupResumenCuenta = new PopupResumenCuenta(_MovTesDet);
            _PopupResumenCuenta.Show();
        }



        private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Concept summary popup over the grid's current rows, including unsaved edits.
            PopupResumenConcepto _PopupResumen = new PopupResumenConcepto(this.gridDetalle.ObtenerListaDatos());
            _PopupResumen.Show();
        }

        private void lblEditar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the header editor with the current values. txtNumero must hold an integer,
            // because Int32.Parse throws otherwise.
            PopupEditarEncabezadoMovimiento _PopupEditarEncabezadoMovimiento = new PopupEditarEncabezadoMovimiento(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPoliza.SelectedId, this.dfFecha.Fecha.Value, Int32.Parse(this.txtNumero.Text));

            _PopupEditarEncabezadoMovimiento.CerroVentana += new EventHandler((s, a) =>
            {
                // s is null when the popup returns nothing. Otherwise it is an object[] in the
                // order company id, branch id, policy type id, date, number.
                if (s != null)
                {
                    int _IdEmpresa = (int)((object[])s)[0];
                    int _IdSucursal = (int)((object[])s)[1];
                    int _IdTipoPoliza = (int)((object[])s)[2];
                    DateTime _FechaEncabezado = (DateTime)((object[])s)[3];
                    int _Numero = (int)((object[])s)[4];

                    // If any returned value differs from what is on screen, the bar is marked as
                    // modified so the change can be saved.
                    if (_IdEmpresa != cboEmpresa.SelectedId || _IdSucursal != cboSucursal.SelectedId || _IdTipoPoliza != cboTipoPoliza.SelectedId || this.dfFecha.Fecha.Value != _FechaEncabezado || this.txtNumero.Text != _Numero.ToString())
                    {
                        this.Barra.ModificarBarra(true);
                    }

                    // Ids of 0 or less and a number of 0 or less are not applied. The date is
                    // always applied. For example, a return of {0, 3, 0, date, 12} changes only
                    // the branch, the date and the number.
                    if (_IdEmpresa > 0) { cboEmpresa.SelectedId = _IdEmpresa; }
                    if (_IdSucursal > 0) { cboSucursal.SelectedId = _IdSucursal; }
                    if (_IdTipoPoliza > 0) { cboTipoPoliza.SelectedId = _IdTipoPoliza; }

                    this.dfFecha.Fecha = _FechaEncabezado;

                    if (_Numero > 0) { this.txtNumero.Text = _Numero.ToString(); }
                }
                // Row 1 is selected whether or not the popup returned data.
                this.gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
            });
            _PopupEditarEncabezadoMovimiento.Show();
        }


        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the company catalog screen by its title; the next handler does the same for
            // branches.
            Principal.AbrirPantalla("Empresas");
        }

        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Generic catalog set up for TipoPoliza records: a unique two-character Clave, a
            // Nombre, a required combo for when numbering restarts (Mes or Año), a required
            // ClasePoliza combo shown by name, and Observaciones.
            ctrlCatalogoGenerico _ctrlCatalogoGenerico = new ctrlCatalogoGenerico();
            _ctrlCatalogoGenerico.Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.Relative)) };
            _ctrlCatalogoGenerico.Titulo = "Tipo de Póliza (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            _ctrlCatalogoGenerico.CampoOrdenar = "Clave";
            _ctrlCatalogoGenerico.EtiquetaClave = "Tipo de Póliza";
            _ctrlCatalogoGenerico.EtiquetaTotales = "Tipos de Pólizas";
            _ctrlCatalogoGenerico.Width = 700;
            _ctrlCatalogoGenerico.TituloReporte = "Tipo de Póliza";
            _ctrlCatalogoGenerico.TipoEntidadLista = typeof(ListaTipoPoliza);
            _ctrlCatalogoGenerico.TipoEntidad = typeof(TipoPoliza);
            _ctrlCatalogoGenerico.Columnas = new ListaColumnaGrid()
            {
                new ColumnaGrid() { Unico = true, TipoEditor=enumTipoEditor.editor, Encabezado="Clave", EsObligatorio=false, Longitud=2, TipoDato=enumTipoDato.Alfanumerico, PropiedadMapeo="Clave" },
                new ColumnaGrid() { Encabezado="Nombre", TipoEditor=enumTipoEditor.editor, EsObligatorio=false, Longitud=20, TipoDato=enumTipoDato.Alfanumerico, Width=225, PropiedadMapeo="Nombre" }, 
                new ColumnaGrid() { Encabezado="Inicia Enumeración", TipoEditor=enumTipoEditor.combo, EsObligatorio=true, Longitud=1, ValoresCombo="Mes|Año", TipoDato=enumTipoDato.Alfanumerico, Width=100, PropiedadMapeo="IniciaNumeracion", Render="IniciaNumeracionCompleta"}, 
                new ColumnaGrid() { Encabezado="Clase", TipoEditor=enumTipoEditor.combo, EsObligatorio=true, Longitud=20, Entidad="ClasePoliza", TipoDato=enumTipoDato.Alfanumerico, Width=50, PropiedadMapeo="ClasePoliza.Id", Render="ClasePoliza.Nombre", TextoObligatorio="Debe de indicar la Clase de Póliza"}, 
                new ColumnaGrid() { Encabezado="Observaciones", TipoEditor=enumTipoEditor.editor, EsObligatorio=false, Longitud=20, TipoDato=enumTipoDato.Alfanumerico, Width=240, PropiedadMapeo="Observaciones"} 

            };
            _ctrlCatalogoGenerico.Show();
        }

        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Changing company clears the movement and reloads branches filtered by the new
            // company id. Catalog sharing is checked only after that reload finishes, so it sees
            // the branch selection that results.
            this.Limpiar();
            this.cboSucursal.Recargar("entidad.Empresa.Id=" + this.cboEmpresa.SelectedId, (s, a) =>
            {
                VerificarComparteCatalogos();
            });
        }

        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Changing branch clears the movement, points the column-0 level control at the new
            // company and branch, and checks catalog sharing for the branch.
            this.Limpiar();
            this.ReiniciarNivel(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId);
            VerificarComparteCatalogos();
        }

        void cboTipoPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Clears the movement and shows busy. buscarNumero clears busy either when the date is
            // invalid or when the server answers.
            this.Limpiar();
            this.busy_movimientoTesoreria.IsBusy = true;
            this.buscarNumero("TipoPoliza");
        }

        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            // Moving forward from the date requests the next number, the same as a policy-type
            // change.
            buscarNumero("TipoPoliza");
        }

        #endregion

        #region "Metodos para enlazar Informacion"

        private void InicializarAP()
        {
            // ctrlAP reports progress through the page's busy indicator, and its entity and list
            // types must match the casts to Core.MovimientoTesoreria used throughout this page.
            ctrlAP.Busy = this.busy_movimientoTesoreria;
            ctrlAP.TipoEntidad = typeof(Core.MovimientoTesoreria);
            ctrlAP.TipoEntidadLista = typeof(ListaMovimientoTesoreria);
            ctrlAP.ControlFoco = "txtNumero";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPoliza,false|Anio,false|Mes,false";
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
            };

            gridDetalle.TipoEntidadCaptura = typeof(MovimientoTesoreriaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaMovimientoTesoreriaDetalle);
            // Both ControlClave and ControlFoco name txtNumero, so the key field and the field
            // focused by ctrlAP are the same control.
            ctrlAP.ControlClave = "txtNumero";

            // Moving backwards out of the grid returns to the date field.
            gridDetalle.ControlAnterior = dfFecha;
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // A record found through ctrlAP first re-targets the level control at the record's own
            // company and branch, then binds the header, the grid and the time field.
            this.ReiniciarNivel(((Core.MovimientoTesoreria)ctrlAP.Entidad).Empresa.Id, ((Core.MovimientoTesoreria)ctrlAP.Entidad).Sucursal.Id);

            this.LayoutRoot_Fuente.DataContext = (Core.MovimientoTesoreria)ctrlAP.Entidad;
            this.gridDetalle.FuenteDatos = ((Core.MovimientoTesoreria)ctrlAP.Entidad).MovimientosTesoreriaDetalles;

            this.txtHora.Hora = ((Core.MovimientoTesoreria)ctrlAP.Entidad).Hora;
            if (((Core.MovimientoTesoreria)ctrlAP.Entidad).Id == 0)
            {
                // A record that is not yet saved gets policy type id 2 preselected.
                this.cboTipoPoliza.SelectedId = 2;
            }

            // Branches are reloaded for the bound company, and catalog sharing is checked after
            // that reload.
            this.cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, (s, a) => { VerificarComparteCatalogos(); });

            if (this.gridDetalle.FuenteDatos != null)
            {
                this.CalcularTotales();
            }

        }

        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {

        }

        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Only the exact text "0" is refused here. The alert returns focus to the number
            // field, and the save goes no further.
            if (this.txtNumero.Text == "0")
            {
                CajaAlerta.Mostrar("Numero Invalida.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (a, s) => { this.txtNumero.Foco(80); });
            }
            else
            {
                if (!_estaGrabando)
                {
                    _estaGrabando = true;
                    this.busy_movimientoTesoreria.IsBusy = true;
                    // The draft is written before anything is sent, so the movement stays in
                    // isolated storage until GuardarMov's response deletes it.
                    GrabarMovimientoTemporal();

                    ListaMovimientoTesoreriaDetalle movDetalle = new ListaMovimientoTesoreriaDetalle();
                    // The empty list built above is replaced by the grid's current rows, and only
                    // those rows are saved.
                    movDetalle = gridDetalle.ObtenerListaDatos();
                    if (movDetalle.Count != 0)
                    {
                        // A movement that already exists is first deleted on the server, and
                        // GuardarMov then posts it again with the current rows. A new movement
                        // goes straight to GuardarMov.
                        if (((Core.MovimientoTesoreria)ctrlAP.Entidad).Id != 0)
                        {
                            AjaxRequest _Peticion = new AjaxRequest
                            {
                                Uri = "Tesoreria/EliminarMovimientoTesoreria",
                                Params = new Dictionary<string, object>() { { "idMov", ((Core.MovimientoTesoreria)ctrlAP.Entidad).Id } },

                                AjaxResponse = (s, a) =>
                                {
                                    this.GuardarMov(movDetalle);
                                },

                            };
                            _Peticion.Request();
                        }
                        else
                        {
                            this.GuardarMov(movDetalle);
                        }

                    }
                    else
                    {
                        // With no detail lines, busy and the save guard are released at once and
                        // an alert is shown. Accepting the alert starts editing row 1.
                        this.busy_movimientoTesoreria.IsBusy = false;
                        _estaGrabando = false;
                        CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                        {
                            _estaGrabando = false;
                            this.gridDetalle.IniciarEdicion(1);
                        });
                    }
                }
            }
        }

        private void GuardarMov(ListaMovimientoTesoreriaDetalle movDetalle)
        {
            foreach (MovimientoTesoreriaDetalle _linea in movDetalle)
            {
                // Ampersands are removed from every line's Referencia before the lines are
                // serialised. Each line's Referencia must be non-null at this point.
                _linea.Referencia = _linea.Referencia.Replace("&", "");
            }

            //Crear entidad Movimiento de Tesoreria
            ((Core.MovimientoTesoreria)ctrlAP.Entidad).MovimientosTesoreriaDetalles = movDetalle;
            //Convertir Entidad a JSON
            String _movTes = JsonManager.ConvertObjectToJSON((Core.MovimientoTesoreria)ctrlAP.Entidad);
            // The entity, now carrying the grid rows, is sent as Base64-encoded JSON in movTes,
            // with tipoMovimientoManual set to false.
            _movTes = Security.Base64Encode(_movTes);


            AjaxRequest _peticion = new AjaxRequest
            {
                Uri = "Tesoreria/GuardarActualizarMovimientoTesoreria",
                Params = new Dictionary<string, object>() { { "movTes", _movTes }, { "tipoMovimientoManual", false } },

                AjaxResponse = (s, a) =>
                {
                    _estaGrabando = false;
                    // The server's ServerResult carries the saved movement as Base64 JSON in
                    // message. That movement replaces ctrlAP.Entidad and becomes the header's data
                    // context.
                    ServerResult _res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    //Convierte String a Movimiento de Tesoreria devuelto por el Metodo
                    Core.MovimientoTesoreria _MoviTes = (Core.MovimientoTesoreria)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoTesoreria), Security.Base64Decode(_res.message));
                    ctrlAP.Entidad = _MoviTes;

                    if (((Core.MovimientoTesoreria)ctrlAP.Entidad).Id != 0)
                    {
                        // Remembers the saved Id as ctrlAP's previous id, which only happens when
                        // the server returned a non-zero Id.
                        ctrlAP.IdAnterior = ((Core.MovimientoTesoreria)ctrlAP.Entidad).Id;
                    }
                    this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                    CalcularTotales();

                    // Marks the bar as unmodified, hides New and clears busy after a save.
                    this.Barra.ModificarBarra(false);
                    ctrlAP.OcultarNuevo();
                    this.busy_movimientoTesoreria.IsBusy = false;

                    ((Core.MovimientoTesoreria)ctrlAP.Entidad).MovimientosTesoreriaDetalles = new ListaMovimientoTesoreriaDetalle();
                    ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).MovimientosTesoreriaDetalles = ((Core.MovimientoTesoreria)ctrlAP.Entidad).MovimientosTesoreriaDetalles;

                    //Guardar el Id del Usuario
                    for (int i = 0; i < ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).MovimientosTesoreriaDetalles.Count; i++)
                    {
                        // Each detail in the bound list receives the connected user's id, with a
                        // UsuarioDTO created first when it is missing, and its zero-based position
                        // as Orden.
                        if (((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).MovimientosTesoreriaDetalles[i].Usuario == null)
                        {
                            ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).MovimientosTesoreriaDetalles[i].Usuario = new UsuarioDTO();
                        }
                        ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).MovimientosTesoreriaDetalles[i].Usuario.Id = Principal.DatosConexion.idUsuario;
                        ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).MovimientosTesoreriaDetalles[i].Orden = i;
                    }

                    //Volver a hacer disponible la barra
                    this.PaginaBase.ObtenerBarraBotones().IsEnabled = true;

                    // The draft is deleted only here, after the server has answered the save.
                    IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                },
            };
            _peticion.Request();
        }


        #endregion

        #region "Eventos Grid"

        /// <summary>
        /// At edit start, column 0's level control shows its lists, and the combos in columns 1 and
        /// 3 reload unfiltered. Column 4 reloads only the records of the selected company and
        /// branch.
        /// </summary>
        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ((ctrlNivel)gridDetalle.ObtenerControlColumna(0)).DesplegarListasControl = true;

            ((ComboText)gridDetalle.ObtenerControlColumna(1)).Recargar("", (ss, aa) => { });
            ((ComboText)gridDetalle.ObtenerControlColumna(3)).Recargar("", (ss, aa) => { });
            ((ComboText)gridDetalle.ObtenerControlColumna(4)).Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId + " and entidad.Sucursal.Id= " + cboSucursal.SelectedId.ToString(), (ss, aa) => { });
        }

        void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).MovimientoAutomatico = false;
            CalcularTotales();
        }

        void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // After a row is deleted, totals are recalculated and the bar is marked as modified so
            // the deletion can be saved.
            CalcularTotales();
            this.Barra.ModificarBarra(true);
        }
        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {

            // sender is an object[] holding the editor control at index 0 and the column index at
            // index 1. The column then selects the branch below: 0 account level, 1 concept, 3
            // payment type, 4 chequebook, 9 amount.
            int _Columna = Convert.ToInt32(((object[])sender)[1].ToString());

            //CUENTA TESORERIA
            //------------------------------------------------------------------------------
            if (_Columna == 0 && ((ctrlNivel)gridDetalle.ObtenerControlColumna(_Columna)).SelectedItem != null)
            {
                // For a level with a positive Id, the full CuentaTesoreriaNivel is fetched. When
                // the response has no error it becomes the row's CT, and when it has a Banco, the
                // bank name goes to the row and to column 2's label. The response is applied to
                // whichever row is selected when it arrives.
                if (((ctrlNivel)gridDetalle.ObtenerControlColumna(_Columna)).SelectedItem.Id > 0)
                {
                    AjaxRequest _peticion = new AjaxRequest
                    {
                        Uri = "Tesoreria/ObtenerCuentaTesoreriaNivel",
                        Params = new Dictionary<string, object>() { { "id", ((ctrlNivel)gridDetalle.ObtenerControlColumna(_Columna)).SelectedItem.Id } },

                        AjaxResponse = (s, a) =>
                        {
                            if (a.Error == null)
                            {
                                CuentaTesoreriaNivel nivel = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), a.Result);
                                ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).CT = nivel;
                                if (nivel.Banco != null)
                                {
                                    ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).BancoNombre = nivel.Banco.Nombre;
                                    ((Etiqueta)gridDetalle.ObtenerControlColumna(2)).Text = nivel.Banco.Nombre;
                                }                                    
                            }

                        },
                    };
                    _peticion.Request();
                }
            }

            //------------------------------------------------------------------------------
            if (_Columna == 0)
            {
                object a = ((object[])sender)[0];
                // Checks the exact runtime type, so only a plain ComboText editor qualifies. Items
                // whose type is exactly System.Object are skipped; otherwise the item's Clave
                // property is parsed into an int on a CT created if missing.
                if (a.GetType().Equals(typeof(ComboText)))
                {
                    ComboText _ComboText = (ComboText)a;
                    if (_ComboText.SelectedItem != null)
                    {
                        Type tipo = _ComboText.SelectedItem.GetType();
                        if (tipo.ToString() != "System.Object")
                        {
                            if (((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).CT == null)
                            {
                                ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).CT = new CuentaTesoreriaNivel();
                            }

                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).CT.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", _ComboText.SelectedItem, false).ToString());
                        }
                    }
                }
            }

            //CONCEPTO
            //------------------------------------------------------------------------------
            if (_Columna == 1)
            {
                // Concept column: the selected item's Clave is parsed into the row's
                // ConceptoIngresoEgreso, which is created if missing. CalcularTotales relies on
                // this Clave to split charges from credits.
                object a = ((object[])sender)[0];
                if (a.GetType().Equals(typeof(ComboText)))
                {
                    ComboText _ComboText = (ComboText)a;
                    if (_ComboText.SelectedItem != null)
                    {
                        Type tipo = _ComboText.SelectedItem.GetType();
                        if (tipo.ToString() != "System.Object")
                        {
                            if (((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).ConceptoIngresoEgreso == null)
                            {
                                ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).ConceptoIngresoEgreso = new ConceptoIngresoEgresoTesoreria();
                            }

                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).ConceptoIngresoEgreso.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", _ComboText.SelectedItem, false).ToString());
                        }
                    }
                }
            }
            //TIPO PAGO
            if (_Columna == 3)
            {
                // Payment type column: both Clave and Id are copied into the row's TipoPago, which
                // is created if missing.
                object a = ((object[])sender)[0];
                if (a.GetType().Equals(typeof(ComboText)))
                {
                    ComboText _ComboText = (ComboText)a;
                    if (_ComboText.SelectedItem != null)
                    {
                        Type tipo = _ComboText.SelectedItem.GetType();
                        if (tipo.ToString() != "System.Object")
                        {
                            if (((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).TipoPago == null)
                            {
                                ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).TipoPago = new TipoPago();
                            }
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).TipoPago.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", _ComboText.SelectedItem, false).ToString());
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).TipoPago.Id = int.Parse(Tools.ObtenerValorPropiedad("Id", _ComboText.SelectedItem, false).ToString());

                            // The chequebook combo in the next column is reloaded with only the
                            // selected company's, branch's and payment type's records. For
                            // example, payment type Id 4 adds the condition entidad.TipoPago.Id =
                            // 4.
                            ComboText Cheq = (ComboText)gridDetalle.ObtenerControlColumna(_Columna + 1);
                            string filtro = string.Format("entidad.Empresa.Id=" + cboEmpresa.SelectedId + " and entidad.Sucursal.Id= " + this.cboSucursal.SelectedId.ToString() + " and entidad.TipoPago.Id = {0}", ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).TipoPago.Id);
                            Cheq.Recargar(filtro, (ss, aa) => { });
                        }
                    }
                }
            }

            //CHEQUERA
            if (_Columna == 4)
            {
                // Chequebook column: the selected item's Clave is parsed into the row's Chequera,
                // which is created if missing.
                object a = ((object[])sender)[0];
                if (a.GetType().Equals(typeof(ComboText)))
                {
                    ComboText _ComboText = (ComboText)a;
                    if (_ComboText.SelectedItem != null)
                    {
                        Type tipo = _ComboText.SelectedItem.GetType();
                        if (tipo.ToString() != "System.Object")
                        {
                            if (((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Chequera == null)
                            {
                                ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Chequera = new ChequeraTesoreria();
                            }
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Chequera.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", _ComboText.SelectedItem, false).ToString());
                        }
                    }
                }
            }

            if (_Columna == 9)
            {
                // Column 9 replaces the row's CT with a new object that holds only the Id and the
                // text read from column 0's control through dynamic. Fields set on CT before, such
                // as Banco, are not carried over.
                string _TextoControl = ((dynamic)gridDetalle.ObtenerControlColumna(0)).Text;

                int _idOperacion = ((dynamic)gridDetalle.ObtenerControlColumna(0)).ObtenerIdSeleccionado(false);

                ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).CT = new CuentaTesoreriaNivel { Id = _idOperacion, LineaImpresion = _TextoControl };
            }
        }
        void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // sender is the editor's column index as a boxed int. Each block below reacts only to
            // F2 in one column.
            int sen = (int)sender;
            bool c;
            if (sen.Equals(0) && e.Key.Equals(Key.F2))
            {
                // F2 in column 0 opens the generic search over CuentaTesoreriaNivel records and
                // fills column 0's text box.
                ServiciosBusquedaGenerica busqueda = new ServiciosBusquedaGenerica();
                c = false;

                busqueda.FiltrarBusqueda(e.Key, typeof(CuentaTesoreriaNivel), (CajaTexto)gridDetalle.ObtenerControlColumna(0), c);
            }

            int sen1 = (int)sender;
            // F2 in column 6 is refused with an alert while column 2 is empty. The alert returns
            // focus to column 2.
            if (sen1.Equals(6) && e.Key.Equals(Key.F2) && ((ComboText)gridDetalle.ObtenerControlColumna(2)).Text == "")
            {
                CajaAlerta.Mostrar("Debe seleccionar el concepto.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(0);
                });
            }

            if (((int)sender).Equals(8) && e.Key.Equals(Key.F2))
            {
                int _IdEmpresa = 0;
                int _IdSucursal = 0;

                // Uses the shared-catalog company and branch when VerificarComparteCatalogos
                // returned any non-zero id, otherwise the combo selections.
                if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                {
                    _IdEmpresa = cboEmpresa.SelectedId;
                    _IdSucursal = cboSucursal.SelectedId;
                }
                else
                {
                    _IdEmpresa = _idEmpresaObtieneCatalogo;
                    _IdSucursal = _idSucursalObtieneCatalogo;
                }

                // The popup edits the selected row. Its close handler receives a '|'-separated
                // string as the sender.
                PopupDatosDiot _PopupDatosDiot = new PopupDatosDiot(_IdEmpresa, _IdSucursal, (MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado);


                _PopupDatosDiot.CerroPopup += new EventHandler((aa, ss) =>
                    {
                        if (!String.IsNullOrEmpty(aa.ToString()))
                        {
                            // Fields by index: 0 invoice, 1 taxed subtotal, 2 VAT, 3 VAT withheld,
                            // 4 ISR withheld, 5 zero-rate subtotal, 6 exempt subtotal, 8 to 10
                            // supplier id, clave and name; index 7 is not read. Empty amounts
                            // become 0. Example: 100, 16, 0, 0, 20, 5 gives Subtotal 125, Iva 16
                            // and Importe 141, which is also written into column 9's text box.
                            string[] _vt = aa.ToString().Split('|');
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Factura = _vt[0].ToString();
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).SubtotalGrabado = _vt[1].ToString() == "" ? 0 : decimal.Parse(_vt[1].ToString());
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IvaGrabado = _vt[2].ToString() == "" ? 0 : decimal.Parse(_vt[2].ToString());
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IvaRetenido = _vt[3].ToString() == "" ? 0 : decimal.Parse(_vt[3].ToString());
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IsrRetenido = _vt[4].ToString() == "" ? 0 : decimal.Parse(_vt[4].ToString());
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).SubtotalTasa0 = _vt[5].ToString() == "" ? 0 : decimal.Parse(_vt[5].ToString());
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).SubtotalExento = _vt[6].ToString() == "" ? 0 : decimal.Parse(_vt[6].ToString());
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Subtotal = ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).SubtotalGrabado + ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).SubtotalTasa0 + ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).SubtotalExento;
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Iva = ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IvaGrabado;
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Importe = (((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Subtotal + ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Iva) - ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IvaRetenido - ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IsrRetenido;
                            ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Proveedor = new ProveedorDTO { Id = int.Parse(_vt[8].ToString()), Clave = int.Parse(_vt[9].ToString()), Nombre = _vt[10].ToString() };
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(9)).Text = (((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Subtotal + ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).Iva - ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IvaRetenido - ((MovimientoTesoreriaDetalle)gridDetalle.ItemSeleccionado).IsrRetenido).ToString();
                        }
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(9)).Foco(1);
                    });
                // Focus moves to column 9 when the popup closes, whether or not data came back.
                _PopupDatosDiot.Show();
            }



        }

        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            #region "Concepto"
            // Only combos whose NombreEntidad is "Proveedor" are checked. They require column 2 to
            // be filled, and an empty or "0" column 3 is treated as an unknown supplier clave,
            // which is cleared and refocused.
            ComboText a = (ComboText)sender;

            if (a.NombreEntidad == "Proveedor")
            {
                if (((ComboText)gridDetalle.ObtenerControlColumna(2)).Text != "")
                {
                    if (((ComboText)gridDetalle.ObtenerControlColumna(3)).Text == "0" || ((ComboText)gridDetalle.ObtenerControlColumna(3)).Text == "")
                    {
                        CajaAlerta.Mostrar("La Clave del Proveedor no existe.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, aa) =>
                        {
                            ((ComboText)gridDetalle.ObtenerControlColumna(3)).Text = "";
                            ((ComboText)gridDetalle.ObtenerControlColumna(3)).Foco(100);

                        });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar el concepto.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, aa) =>
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(0);
                    });
                }

            }
            #endregion
        }


        #endregion

        #region "Modulos"
        private void Inicializa(int Empresa, int Sucursal, DateTime Fecha)
        {
            // Does nothing while the company combo has no selected item. Callers then get no
            // reload and busy is left unchanged.
            if (cboEmpresa.SelectedItem == null)
            { return; }

            this.busy_movimientoTesoreria.IsBusy = true;

            // Preselects the first policy type whose Clave is "E"; the selection is left as it is
            // when none matches.
            for (int i = 0; i < _tiposPolizas.Count; i++)
            {
                if (_tiposPolizas[i].Clave == "E")
                {
                    this.cboTipoPoliza.SelectedId = _tiposPolizas[i].Id;
                    break;
                }
            }


            this.cboEmpresa.SelectedId = Empresa;
            // The year and month sent to the server come from the current clock, not from the
            // Fecha argument.
            DateTime dia = DateTime.Now;
            this.cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, (sss, aaa) =>
                {
                    cboSucursal.SelectedId = Sucursal;

                    VerificarComparteCatalogos();

                    // The selected policy type's Clave is used to find its IniciaNumeracion value.
                    // numIni stays 0 when no type is selected or none matches.
                    string tipPol = "";
                    if (cboTipoPoliza.SelectedId != 0)
                    {
                        tipPol = ((ConsultaGenerica)this.cboTipoPoliza.SelectedItem).Clave;
                    }

                    int numIni = 0;
                    for (int i = 0; i < _tiposPolizas.Count; i++)
                    {
                        if (_tiposPolizas[i].Clave == tipPol)
                        {
                            numIni = _tiposPolizas[i].IniciaNumeracion;
                            break;
                        }
                    }

                    ServiciosCuentaTesoreria.ObtenerUltimoRegistroMovimientoTesoreria(
                              this.cboEmpresa.SelectedId
                            , this.cboSucursal.SelectedId
                            , this.cboTipoPoliza.SelectedId
                            , dia.Year
                            , dia.Month
                            , numIni
                            , (ssss, aaaa) =>
                            {
                                // Three cases follow. An existing movement (Id > 0) is shown as
                                // is. A movement with Id 0 becomes a blank one numbered 1. A null
                                // result becomes a blank one with no number set. The blank cases
                                // get an empty grid and are not given to ctrlAP.
                                Core.MovimientoTesoreria _MoviTes = (Core.MovimientoTesoreria)ssss;

                                if (_MoviTes != null)
                                {
                                    if (_MoviTes.Id > 0)
                                    {
                                        this.LayoutRoot_Fuente.DataContext = _MoviTes;
                                        ctrlAP.Entidad = _MoviTes;

                                        gridDetalle.FuenteDatos = _MoviTes.MovimientosTesoreriaDetalles;
                                    }
                                    else
                                    {
                                        this.LayoutRoot_Fuente.DataContext = new Core.MovimientoTesoreria
                                        {
                                            Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId },
                                            Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId },
                                            TipoPoliza = new TipoPoliza { Id = cboTipoPoliza.SelectedId },
                                            Clave = 1
                                        };
                                        gridDetalle.FuenteDatos = new ListaMovimientoTesoreriaDetalle();
                                    }
                                }
                                else
                                {
                                    this.LayoutRoot_Fuente.DataContext = new Core.MovimientoTesoreria
                                    {
                                        Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId },
                                        Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId },
                                        TipoPoliza = new TipoPoliza { Id = cboTipoPoliza.SelectedId }
                                    };
                                    gridDetalle.FuenteDatos = new ListaMovimientoTesoreriaDetalle();
                                }

                                // The level control must be re-targeted at the company and branch
                                // before the draft check. LeerMovimientoTemporal runs only after
                                // ReiniciarNivel's callback, which does not fire when column 0 has
                                // no control.
                                this.ReiniciarNivel(this.cboEmpresa.SelectedId, this.cboSucursal.SelectedId, (rs, ra) =>
                                    {

                                        LeerMovimientoTemporal((si, ai) =>
                                            {
                                                // si is false when no draft was restored. A new
                                                // movement then gets today's date and time after a
                                                // 500 ms delay and focus on txtNumero, and totals
                                                // are recalculated before busy is cleared.
                                                if (!(bool)si)
                                                {
                                                    if (_MoviTes != null)
                                                    {
                                                        if (_MoviTes.Id == 0)
                                                        {
                                                            Tools.TimerUnaSolaVez(500, (se, ar) =>
                                                            {
                                                                ctrlAP.IdAnterior = 0;
                                                                ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).Fecha = DateTime.Today;
                                                                ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).Hora = DateTime.Today;
                                                                this.txtNumero.Foco(700);
                                                                ChecarMostrarComprobantes();
                                                            });
                                                        }
                                                        else
                                                        {
                                                            ChecarMostrarComprobantes();
                                                            this.txtNumero.Foco(700);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Tools.TimerUnaSolaVez(500, (se, ar) =>
                                                        {
                                                            ctrlAP.IdAnterior = 0;
                                                            ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).Fecha = DateTime.Today;
                                                            ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).Hora = DateTime.Today;
                                                            this.txtNumero.Foco(700);
                                                            ChecarMostrarComprobantes();
                                                        });
                                                    }

                                                    CalcularTotales();
                                                    this.busy_movimientoTesoreria.IsBusy = false;
                                                }
                                                else
                                                {
                                                    // When a draft was restored, LeerMovimientoTemporal
                                                    // has already bound it and recalculated totals. Only
                                                    // busy and focus are handled here.
                                                    this.busy_movimientoTesoreria.IsBusy = false;
                                                    this.txtNumero.Foco(700);
                                                }
                                            });
                                    });


                            });

                });
        }

        private void BuscarMovimientoPorNumero(EventHandler callback = null)
        {
            if (this._buscar)
            {
                // An empty number searches for 1. Any non-numeric text makes Convert.ToInt32
                // throw.
                int _numero = this.txtNumero.Text == "" ? 1 : Convert.ToInt32(this.txtNumero.Text);
                // Empty date text or the text "01/01/1" is treated as invalid. The alert refocuses
                // the date, and no search or callback happens.
                if (this.dfFecha.Text == "01/01/1" || this.dfFecha.Text == "")
                {
                    CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                    {
                        this.dfFecha.Foco(80);
                    });
                }
                else
                {
                    // A template movement built from the current header. It is shown when the
                    // server finds nothing, so an unknown number becomes a new movement with that
                    // number.
                    Core.MovimientoTesoreria _movInicial = new Core.MovimientoTesoreria
                    {
                        Fecha = this.dfFecha.Fecha.Value, Clave = _numero,
                        Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId },
                        Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId },
                        TipoPoliza = new TipoPoliza { Id = cboTipoPoliza.SelectedId },
                        MovimientosTesoreriaDetalles = new ListaMovimientoTesoreriaDetalle()
                    };
                    // The grid is emptied before the request, so the rows of the previous movement
                    // are not visible while the lookup runs.
                    this.gridDetalle.FuenteDatos = new ListaMovimientoTesoreriaDetalle();

                    ServiciosCuentaTesoreria.BuscarMovimientoPorNumero(_movInicial.Empresa.Id, _movInicial.Sucursal.Id, _movInicial.TipoPoliza.Id, _movInicial.Fecha, _movInicial.Clave, (s, a) =>
                    {
                        Core.MovimientoTesoreria _movimientos = (Core.MovimientoTesoreria)s;
                        if (ctrlAP.Entidad != null && ((Core.MovimientoTesoreria)ctrlAP.Entidad).Id != 0)
                        {
                            // The movement being replaced is remembered as ctrlAP's previous id
                            // when it had been saved.
                            ctrlAP.IdAnterior = ((Core.MovimientoTesoreria)ctrlAP.Entidad).Id;
                        }

                        if (_movimientos.Id == 0)
                        {
                            _movimientos = _movInicial;
                        }
                        this.LayoutRoot_Fuente.DataContext = _movimientos;
                        ctrlAP.Entidad = _movimientos;
                        gridDetalle.FuenteDatos = _movimientos.MovimientosTesoreriaDetalles;

                        // A found movement hides New and recalculates totals. A missing one shows
                        // New and writes the template's values back into the header controls.
                        if (_movimientos.Id != 0)
                        {
                            ctrlAP.OcultarNuevo();
                            CalcularTotales();
                        }
                        else
                        {
                            ctrlAP.MostrarNuevo();
                            this.cboEmpresa.SelectedId = _movInicial.Empresa.Id;
                            this.cboSucursal.SelectedId = _movInicial.Sucursal.Id;
                            this.cboTipoPoliza.SelectedId = _movInicial.TipoPoliza.Id;

                            this.dfFecha.Fecha = _movInicial.Fecha;
                            this.txtNumero.Text = _movInicial.Clave.ToString();
                        }

                        //Ejecutar el callback si es que tiene alguno
                        if (callback != null) { callback(_movimientos, new EventArgs()); }

                        // Re-enabling the search happens after the callback, so focus moves made
                        // by the callback happen while _buscar is still true.
                        this._buscar = true;

                    });
                }
            }
        }

        private void Limpiar()
        {
            // Resets to a blank movement that keeps the current company, branch and policy type
            // ids. The grid, ctrlAP and the header binding all switch to it together.
            Core.MovimientoTesoreria _moviTes = new Core.MovimientoTesoreria
            {
                Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId },
                Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId },
                TipoPoliza = new TipoPoliza { Id = cboTipoPoliza.SelectedId },
                MovimientosTesoreriaDetalles = new ListaMovimientoTesoreriaDetalle()
            };
            this.gridDetalle.FuenteDatos = new ListaMovimientoTesoreriaDetalle();

            ctrlAP.Entidad = _moviTes;
            this.LayoutRoot_Fuente.DataContext = _moviTes;
        }

        private void CalcularTotales()
        {
            if (this.gridDetalle.FuenteDatos != null)
            {
                // Runs after a 500 ms delay, so it reads the grid rows after any pending edits
                // have been applied. Nothing is recalculated while the grid has no data source.
                Tools.TimerUnaSolaVez(500, (aa, ee) =>
                {
                    //   Calcula Totales (Cargos y Abonos)
                    int _numCargos = 0;
                    int _numAbonos = 0;
                    decimal _sumCargos = new decimal(0);
                    decimal _sumAbonos = new decimal(0);


                    ListaMovimientoTesoreriaDetalle _listaDetalles = this.gridDetalle.ObtenerListaDatos();

                    if (_listaDetalles.Count > 0)
                    {
                        for (int i = 0; i < _listaDetalles.Count; i++)
                        {
                            if (_listaDetalles[i].ConceptoIngresoEgreso != null)
                            {
                                // A concept Clave above 100 counts the line as a credit, and any
                                // other Clave counts it as a charge. Example: lines with Clave 5
                                // and Importe 100 and Clave 150 and Importe 40 give 1 charge of
                                // 100.00 and 1 credit of 40.00. Lines without a concept are
                                // skipped.
                                if (_listaDetalles[i].ConceptoIngresoEgreso.Clave > 100)
                                {
                                    _sumAbonos = _sumAbonos + _listaDetalles[i].Importe;
                                    _numAbonos++;
                                }
                                else
                                {
                                    _sumCargos = _sumCargos + _listaDetalles[i].Importe;
                                    _numCargos++;
                                }
                            }
                        }

                        this.txtNumAbonos.Text = _numAbonos.ToString();
                        this.txtNumCargos.Text = _numCargos.ToString();
                        // Amounts are shown with group separators and two decimals, so 1234.5
                        // becomes 1,234.50 under a culture that uses those separators.
                        this.txtImporteAbono.Text = _sumAbonos.ToString("#,##0.00");
                        this.txtImporteCargo.Text = _sumCargos.ToString("#,##0.00");
                    }
                    else
                    {
                        // An empty grid shows zero counts and 0.00 amounts.
                        this.txtNumAbonos.Text = "0";
                        this.txtNumCargos.Text = "0";
                        this.txtImporteAbono.Text = "0.00";
                        this.txtImporteCargo.Text = "0.00";
                    }
                });
            }



        }

        private void VerificarComparteCatalogos()
        {
            // Skipped when no branch is selected, which leaves the previous shared-catalog ids in
            // place.
            if (cboSucursal.SelectedId > 0)
            {
                AjaxRequest _Peticion = new AjaxRequest
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>() { { "idSucursal", cboSucursal.SelectedId } },
                    AjaxResponse = (s, a) =>
                    {
                        // The response is plain text in the form companyId|branchId. Both parts
                        // must parse as integers, because int.Parse throws otherwise.
                        string[] _vt = a.Result.Split('|');
                        _idEmpresaObtieneCatalogo = int.Parse(_vt[0]);
                        _idSucursalObtieneCatalogo = int.Parse(_vt[1]);
                    },
                };
                _Peticion.Request();
            }
        }

        #endregion













        private void buscarPorFechaNumero()
        {
            // Only validates the date with the same rule as buscarNumero and clears busy when the
            // date is invalid.
            if (this.dfFecha.Text == "01/01/1" || this.dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    this.dfFecha.Foco(80);
                });
                this.busy_movimientoTesoreria.IsBusy = false;
            }
        }

        private void buscarNumero(string tipo)
        {
            // An invalid date (empty or "01/01/1") shows an alert and clears busy, so busy set by
            // the policy-type handler does not stay on.
            if (this.dfFecha.Text == "01/01/1" || this.dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    this.dfFecha.Foco(80);
                });
                this.busy_movimientoTesoreria.IsBusy = false;
            }
            else
            {
                _pidEmpresa = this.cboEmpresa.SelectedId;
                _pidSucursal = this.cboSucursal.SelectedId;
                _pidTipoPoliza = this.cboTipoPoliza.SelectedId;
                if (this.dfFecha.Fecha.HasValue)
                {
                    _pfechas = this.dfFecha.Fecha.Value;
                }
                _pNumero = txtNumero.Text;

                // Asks for the last movement of this company, branch and policy type, with the
                // date sent as dd/MM/yyyy. dfFecha.Fecha must have a value at this point.
                AjaxRequest _Peticion = new AjaxRequest
                {
                    Uri = "Tesoreria/BuscarNumeroPorTipoPoliza",
                    Params = new Dictionary<string, object>() { 
                        { "idEmpresa", this.cboEmpresa.SelectedId }, 
                        { "idSucursal", this.cboSucursal.SelectedId }, 
                        { "idTipoPoliza", this.cboTipoPoliza.SelectedId }, 
                        { "fecha1", this.dfFecha.Fecha.Value.ToString("dd/MM/yyyy") } },

                    AjaxResponse = (s, a) =>
                    {
                        Core.MovimientoTesoreria _MoviTes = new Core.MovimientoTesoreria();
                        ServerResult _res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        //Convierte String a Movimiento de Tesoreria devuelto por el Metodo
                        Core.MovimientoTesoreria _Resp = (Core.MovimientoTesoreria)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoTesoreria), Security.Base64Decode(_res.message));

                        // The next number is the last one plus one. For example, a returned Clave
                        // of 41 gives a new movement numbered 42, dated and timed with the
                        // snapshot date and with an empty detail list.
                        _MoviTes.Clave = _Resp.Clave + 1;
                        if (_MoviTes.Empresa == null) { _MoviTes.Empresa = new EmpresaDTO(); }
                        _MoviTes.Empresa.Id = _pidEmpresa;
                        if (_MoviTes.Sucursal == null) { _MoviTes.Sucursal = new SucursalDTO(); }
                        _MoviTes.Sucursal.Id = _pidSucursal;
                        if (_MoviTes.TipoPoliza == null) { _MoviTes.TipoPoliza = new TipoPoliza(); }
                        _MoviTes.TipoPoliza.Id = _pidTipoPoliza;
                        _MoviTes.Fecha = _pfechas;
                        _MoviTes.Hora = _pfechas;
                        _MoviTes.MovimientosTesoreriaDetalles = new ListaMovimientoTesoreriaDetalle();

                        ctrlAP.Entidad = _MoviTes;

                        if (((Core.MovimientoTesoreria)ctrlAP.Entidad).Id != 0)
                        {
                            ctrlAP.IdAnterior = ((Core.MovimientoTesoreria)ctrlAP.Entidad).Id;
                        }
                        this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        this.gridDetalle.FuenteDatos = _MoviTes.MovimientosTesoreriaDetalles;


                        // When the server returns Id 0, the combos and date are set back from the
                        // snapshot taken before the request.
                        if (_Resp.Id == 0)
                        {
                            cboEmpresa.SelectedId = _pidEmpresa;
                            cboSucursal.SelectedId = _pidSucursal;
                            cboTipoPoliza.SelectedId = _pidTipoPoliza;
                            dfFecha.Fecha = _pfechas;
                        }

                        if (_clave)
                        {
                            _clave = false;
                        }

                        // The snapshot is cleared once it has been used.
                        _pidEmpresa = 0;
                        _pidSucursal = 0;
                        _pidTipoPoliza = 0;
                        _pfechas = DateTime.Now;
                        _pNumero = "";
                        this.busy_movimientoTesoreria.IsBusy = false;
                        // The "TipoPoliza" mode focuses the number field. Any other value starts
                        // editing grid row 1.
                        if (tipo == "TipoPoliza")
                        {
                            txtNumero.Foco(80);
                        }
                        else
                        {
                            this.gridDetalle.IniciarEdicion(1);
                        }
                    },
                };
                _Peticion.Request();
            }
        }

        private void ReiniciarNivel(int idEmpresa, int idSucursal, EventHandler callback = null)
        {

            // Column 0's level control is limited to the given company and branch. Its structure
            // is then rebuilt, and the callback runs after the rebuild. The callback is not
            // invoked when column 0 has no control.
            if (gridDetalle.ObtenerControlColumna(0) != null)
            {
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(0)).DesplegarListasControl = true;
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(0)).IdEmpresa = idEmpresa;
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(0)).IdSucursal = idSucursal;
                ((ctrlNivel)gridDetalle.ObtenerControlColumna(0)).Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);

                ((ctrlNivel)gridDetalle.ObtenerControlColumna(0)).ReiniciarEstructura((ss, aa) =>
                {
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }

                }, 0);
            }

        }

        private void ChecarMostrarComprobantes()
        {
        }

        #region "Guardar Movimiento Temporal"
        private void LeerMovimientoTemporal(EventHandler callback = null)
        {
            // An empty or missing draft calls back with false straight away.
            string mov = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO);

            if (!String.IsNullOrEmpty(mov))
            {
                string _si = "Si, Cargar Movimiento";
                string _no = "No, Y borrarlo de memoria temporal";

                CajaAlerta.Mostrar("Existe un Movimiento de Tesorería en la memoria temporal, ¿desea cargarlo?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.all, (s, a) =>
                {
                    // Choosing Si binds the deserialised draft to the header and grid, marks the
                    // bar as modified so it can be saved, and calls back with true.
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                    {
                        this.LayoutRoot_Fuente.DataContext = (Core.MovimientoTesoreria)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoTesoreria), mov);

                        this.gridDetalle.FuenteDatos = ((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext).MovimientosTesoreriaDetalles;

                        this.Barra.ModificarBarra(true);
                        CalcularTotales();
                        if (callback != null) { callback(true, new EventArgs()); }
                    }
                    else
                    {
                        // Any other answer deletes the draft and calls back with false, so the
                        // draft is offered only once.
                        IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                        if (callback != null) { callback(false, new EventArgs()); }
                    }
                }, "", _si, _no, "_Cancelar", 270);
            }
            else
            {
                if (callback != null) { callback(false, new EventArgs()); }
            }
        }

        private void GrabarMovimientoTemporal()
        {
            // The grid rows are copied into the bound movement first, so the draft holds both the
            // header and the detail lines.
            Core.MovimientoTesoreria _movTes = (Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext;

            _movTes.MovimientosTesoreriaDetalles = gridDetalle.ObtenerListaDatos();
            //Convertir Entidad a JSON
            String _movTesJSON = JsonManager.ConvertObjectToJSON((Core.MovimientoTesoreria)this.LayoutRoot_Fuente.DataContext);
            if (!String.IsNullOrEmpty(_movTesJSON))
            {
                // The old file is deleted before the new JSON is written, so only the latest draft
                // is kept. Nothing is written when serialisation gives an empty result.
                IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                IsolatedStorage.GrabarArchivo(_movTesJSON, NOMBRE_ARCHIVO);
            }
        }
        #endregion

    }
}
