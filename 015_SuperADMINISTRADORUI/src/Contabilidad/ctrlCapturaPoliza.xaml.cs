/*
 * Hosts the grid where the lines of a póliza are captured, with an account in column 0, a concept
 * in column 1, a charge in column 2, a credit in column 3 and an optional cost center in column 4.
 * Starting a row picks which amount box is editable. Finishing the account cell resolves the full
 * account chain and may open the IVA-recovery, cheque/transfer or cartera popup, chosen by the
 * root account's OperacionAdicional. Finishing a row saves it when the póliza already exists and
 * offers to save the póliza once charges equal credits. The host sets Principal, PolizaActual and
 * company data, calls ReiniciarEstructuraCtrlNivel to load the editors and cost-center tree, and
 * hears results through the public events.
 */
namespace SuperADMINISTRADOR.UI.Contabilidad {
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Base.Logs;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.SuperCalculadora;
    using VelleLio.Silverlight.Controls.Core;
    using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
    using SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Extensiones;
    using SuperADMINISTRADOR.UI.Home;
    using SuperADMINISTRADOR.UI.Servicios;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Clase parcial ctrlCapturaPoliza
    /// </summary>
    public partial class ctrlCapturaPoliza : UserControl {
        #region Variables

        /// <summary>
        /// Root cost centers, each with its Hijos tree, filled by ObtenerCICG.
        /// AsignarCuentaContableGridCelda and AsignarCuentaMayorGrid scan it to build the
        /// cost-center filter, so it stays empty until ReiniciarEstructuraCtrlNivel has finished
        /// its chain.
        /// </summary>
        private ListaCentroCosto _listaCICG;
        /// <summary>
        /// Becomes true at the end of the first Loaded pass. Loaded can fire again when the control
        /// re-enters the tree, and this flag keeps the account-editor and amount-box handlers from
        /// being subscribed a second time.
        /// </summary>
        private Boolean _cargo;
        /// <summary>
        /// Read only during the first Loaded pass. When true, column 0 becomes sortable and the
        /// grid is rebuilt before the amount boxes are wired, so setting it after the control has
        /// loaded has no effect.
        /// </summary>
        private Boolean _ordenarPorCuenta;

        private String _rfc;
        private Core.CapturaPoliza _polizaActual;
        /// <summary>
        /// Set to Nueva or Imprimir by the balanced-póliza prompt just before GrabarEntidad, so a
        /// GrabarCapturaPoliza handler can read TipoSubmit to decide what follows the save.
        /// </summary>
        private enumTipoSubmitCapturaPoliza _tipoSubmit;
        private BarraBotones _barra;
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        private Principal _principal;
        /// <summary>
        /// When true, the balanced-póliza prompt shows a single Aceptar instead of the three save
        /// choices. The Clave 4 cheque/transfer path in the account assignment runs only when this
        /// is true.
        /// </summary>
        private Boolean _esPolizaCheque;
        private Boolean _puedeDarAltaCuenta;
        private Boolean _puedeVerEstadoCuenta;
        private Boolean _accesoCatalogo;
        private Proveedor _proveedor;
        private Int32 _idEmpresaCatalogo;
        private Int32 _idSucursalCatalogo;
        /// <summary>
        /// Read only by AsignarCuentaMayorGrid, together with _nombreCheque, to build the concept
        /// text after ObtenerDatosChequera has been raised.
        /// </summary>
        private Int64 _numeroCheque;
        private String _nombreCheque;
        private Decimal _importeCheque;
        /// <summary>
        /// Handed to the account editor during the first Loaded pass, and only if it is already
        /// set, so it has to be assigned before the control loads.
        /// </summary>
        private BusyIndicator _busy;

        #endregion Variables

        #region Inicializar
        /// <summary>
        /// Constructor
        /// </summary>
        public ctrlCapturaPoliza() {
            InitializeComponent();
            Loaded += ctrlCapturaPoliza_Loaded;
            _listaCICG = new ListaCentroCosto();
            _cargo = false;
            _accesoCatalogo = true;

            // Column 0 edits a CuentaContable and column 4 a CentroCosto, and rows are
            // CapturaPolizaDetalle items. The handlers below also depend on columns 1, 2 and 3
            // being the concept, charge and credit text boxes, and they fetch the editors by these
            // indexes.
            grdMovimientos.Columnas[0].TipoControl = typeof(CuentaContable);
            grdMovimientos.Columnas[4].TipoControl = typeof(CentroCosto);
            grdMovimientos.TipoEntidadCaptura = typeof(CapturaPolizaDetalle);
            grdMovimientos.TipoEntidadCapturaLista = typeof(ListaCapturaPolizaDetalle);
            // Each grid event is routed to a handler in this class. The row-level handlers
            // recompute totals and row order so that Orden and the balance stay in step with what
            // the grid shows.
            grdMovimientos.FinEdicionRenglon += new EventHandler(grdMovimientos_FinEdicionRenglon);
            grdMovimientos.InicioEdicion += new EventHandler(grdMovimientos_InicioEdicion);
            grdMovimientos.DespuesEliminarRegistro += new EventHandler(grdMovimientos_DespuesEliminarRegistro);
            grdMovimientos.FinEdicionCelda += new EventHandler(grdMovimientos_FinEdicionCelda);
            grdMovimientos.ImagenCeldaClic += new System.EventHandler(grdMovimientos_ImagenCeldaClic);
            // The column hyperlink opens the Cuentas catalog screen through Principal, so
            // _principal must already be set when the user clicks it.
            grdMovimientos.HipervinculoColumnaClic += new System.EventHandler((s, a) => {
                _principal.AbrirPantalla("Cuentas", _clase: enumClasePantalla.Catalogo);
            });
            grdMovimientos.AntesDibujarCelda += new EventHandler(grdMovimientos_AntesDibujarCelda);
            grdMovimientos.TerminoEdicionRenglon += new EventHandler(grdMovimientos_TerminoEdicionRenglon);
            // Selection changes and row clicks wait 100 ms before reading the selected row, so the
            // grid's selection has settled. Then they report the account name and the row position
            // through NombreCuentaSeleccionada and RenglonSeleccionado.
            grdMovimientos.CambioSeleccion += new EventHandler((s, a) => { Tools.TimerUnaSolaVez(100, new EventHandler((ss, aa) => { NombreCuentaContableGrid(); RenglonSeleccionadoGrid(); })); });
            grdMovimientos.RenglonClic += new EventHandler((s, a) => { Tools.TimerUnaSolaVez(100, new EventHandler((ss, aa) => { NombreCuentaContableGrid(); RenglonSeleccionadoGrid(); })); });
            // The grid's own context menu offers only insert and delete. The reconciliation entry
            // added further down is a separate custom item handled by grdMovimientos_ClickMenu.
            grdMovimientos.OpcionesContexMenu = new List<ContextMenuOpciones> {
                ContextMenuOpciones.Insertar, 
                ContextMenuOpciones.Eliminar  
            };
            // A newly inserted row gets an empty CapturasSAT, so the SAT popup and the
            // cheque/transfer code can add to it without a null check. Orders are renumbered
            // because the insert shifts every row after it.
            grdMovimientos.DespuesInsertarRenglon_ModoInsert += new EventHandler((s, a) => {
                    ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT = new CapturasSAT();
                    ReorganizarOrdenDetalle();
                });
            grdMovimientos.ContexMenu = new List<ClickDerechoItem>();
            // The Nombre "asignarConciliacion" is the key that grdMovimientos_ClickMenu switches
            // on. Texto is only the label the user sees.
            grdMovimientos.ContexMenu.Add(new ClickDerechoItem() {
                Nombre = "asignarConciliacion",
                Texto = "Asignar número referencia conciliación",
                Icono = new Image() {
                    Source = new BitmapImage(new Uri("../Content/imagenes/borrar_renglon.png", UriKind.RelativeOrAbsolute))
                }
            });
            grdMovimientos.ClickMenu += grdMovimientos_ClickMenu;
            // Row colors are reapplied when the mouse leaves a row, so the gray and green marks
            // from CambiarFondoColorGrid come back after hover highlighting.
            grdMovimientos.MouseLeaveRow += new EventHandler((s, a) => {
                    ListaCapturaPolizaDetalle _list = grdMovimientos.ObtenerListaDatos();
                    CambiarFondoColorGrid(_list);
                });
        }

        #endregion Inicializar

        #region Eventos

        #region Principales
        /// <summary>
        /// Every public event is checked for null before it is raised, so none of them needs a
        /// subscriber. The sender carries the payload: the data list here, and a name, row,
        /// position or account in the others.
        /// </summary>
        public event EventHandler GrabarCapturaPoliza;
        /// <summary>
        /// The sender is the account name as a string, or an empty string when the selected row has
        /// no saved account.
        /// </summary>
        public event EventHandler NombreCuentaSeleccionada;
        public event EventHandler InicioEdicion;
        public event EventHandler FinEdicionCelda;
        public event EventHandler DespuesEliminarRegistro;
        /// <summary>
        /// A handler is expected to fill DatosChequeTransferencia, or the cheque fields, before
        /// returning, because the Clave 4 paths read those values on the very next line after
        /// raising it.
        /// </summary>
        public event EventHandler ObtenerDatosChequera;
        public event EventHandler CanceloEdicion;
        public event EventHandler TerminoEdicionRenglon;
        public event EventHandler SolicitudReinicioEstructura;
        public event EventHandler FinEdicionRenglon;
        /// <summary>
        /// The sender is the selected row's IndiceSeleccionado, or 0 when nothing is selected.
        /// </summary>
        public event EventHandler RenglonSeleccionado;

        #endregion Principales

        /// <summary>
        /// Sizes the grid to the control. On the first pass only, it wires the account editor in
        /// column 0 and the charge and credit boxes in columns 2 and 3, whose editor instances the
        /// grid exposes through ObtenerControlColumna.
        /// </summary>
        void ctrlCapturaPoliza_Loaded(object sender, RoutedEventArgs e) {
            grdMovimientos.Height = Height;
            if (!_cargo) {

                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).SolicitudReinicioEstructura += new EventHandler((s, a) => {
                    if (SolicitudReinicioEstructura != null) {
                        SolicitudReinicioEstructura(s, new EventArgs());
                    }
                });
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).EsPrimerControlEditor = true;
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).KeyDownNivel += new KeyEventHandler((s, a) => {
                    // Escape in the first-level combo raises CanceloEdicion so the host can
                    // abandon the row. Escape at deeper levels is left to the account editor
                    // itself.
                    ComboText cb = (ComboText)s;
                    if (cb.Name == "cbo_nivel_1" && a.Key == Key.Escape) {
                        if (CanceloEdicion != null) {
                            CanceloEdicion(this, new EventArgs());
                        }
                    }
                });
                // The busy indicator is passed on only if the host has already set Busy. One
                // assigned after the first load never reaches the account editor.
                if (Busy != null) {
                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Busy = Busy;
                }
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).NombreNivelSeleccionado += new EventHandler((s, a) => {
                    if (NombreCuentaSeleccionada != null) {
                        NombreCuentaSeleccionada(s.ToString(), new EventArgs());
                    }
                });
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).ClaveNivelNoExistente += new EventHandler((s, a) => {
                    // The sender is the level whose typed key matched no account. The text typed
                    // in that level's combo is parsed as an integer and becomes the Clave of the
                    // account that may be created.
                    Int32 _numeroNivel = (Int32)s;
                    ComboText cbo = ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).
                        ObtenerControlPorNivel(_numeroNivel);
                    Int32 _clave = Convert.ToInt32(cbo.Text);
                    // Only keys below level 1 can be created here, because a new account takes the
                    // account selected one level up as its parent. A missing level-1 key just
                    // beeps.
                    if (_numeroNivel > 1) {
                        sonido.Stop();
                        sonido.Play();
                        // Creation is offered only when
                        // Principal.CombosCheques.AccesoCatalogoCuentas allows it. Otherwise an
                        // informational alert is shown and nothing is created.
                        if (_principal.CombosCheques.AccesoCatalogoCuentas) {
                            CajaAlerta.Mostrar("Clave no existente, ¿dar de alta?", enumTipoAlerta.Confirmar,
                                enumTipoSecuenciaBotones.SiNo_NoSi, new EventHandler((ss, aa) => {
                                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si) {
                                        ComboText cboPadre = ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).ObtenerControlPorNivel(
                                                _numeroNivel - 1);
                                        // The parent is fetched by the id selected in the combo
                                        // one level up, and the new account inherits its company.
                                        // For example, typing 15 at level 3 builds Clave 15,
                                        // NumeroNivel 3, with the chosen level-2 account as Padre.
                                        var _idPadre = cboPadre.SelectedId;
                                        ServiciosCuentaContable.ObtenerCuentaContablePorId(_idPadre, new EventHandler((sss, aaa) => {
                                                CuentaContable _padre = (CuentaContable)sss;
                                                CuentaContable _cuentaContableNueva = new CuentaContable {
                                                    Clave = _clave,
                                                    Padre = _padre,
                                                    NumeroNivel = _numeroNivel,
                                                    Empresa = new EmpresaDTO() {
                                                        Id = _padre.Empresa.Id
                                                    },
                                                    Nombre = "",
                                                };
                                                PopupAltaCuentaContable _popup = new PopupAltaCuentaContable(_cuentaContableNueva);
                                                _popup.AceptoCuenta += new EventHandler((ssss, aaaa) => {
                                                        _cuentaContableNueva = (CuentaContable)ssss;
                                                        // After the new account is accepted, the
                                                        // company/branch combos are reloaded and the account
                                                        // editor is rebuilt so the account exists in its
                                                        // lists. Only then is it selected, written to the
                                                        // cell and announced, and focus moves to the concept
                                                        // box.
                                                        _principal.ObtenerEmpresasSucursalesCombo(new EventHandler((cs, ca) => {

                                                            ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).ReiniciarEstructura(new EventHandler((sssss, aaaaa) => {
                                                                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).ObtenerLineaPorId(
                                                                    _cuentaContableNueva.Id, false);
                                                                    AsignarCuentaContableGridCelda(_cuentaContableNueva);
                                                                    if ((NombreCuentaSeleccionada != null)) {
                                                                        NombreCuentaSeleccionada(_cuentaContableNueva.Nombre, new EventArgs());
                                                                    }
                                                                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Foco();
                                                                }), 0);
                                                        }));
                                                    });
                                                // Cancelling the popup returns focus to the combo so
                                                // the key can be retyped.
                                                _popup.Cancelo += new EventHandler((ssss, aaaa) => {
                                                        cbo.Foco();
                                                    });
                                                // If the popup finds the account already exists, the
                                                // editor is rebuilt to pick it up and refocused.
                                                _popup.CuentaExistente += new EventHandler((ssss, aaaa) => {
                                                        ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).ReiniciarEstructura(new EventHandler((sssss, aaaaa) => {
                                                                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Foco();
                                                            }), 0);
                                                    });
                                                _popup.Show();
                                            }));
                                    }
                                    else {
                                        cbo.Foco();
                                    }
                                }));
                        }
                        else {
                            CajaAlerta.Mostrar("Clave no existente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                        }
                    }
                    else {
                        sonido.Stop();
                        sonido.Play();
                    }
                });
                _cargo = true;
                // In the sorting path, the amount boxes are named and hooked inside the callback
                // that IniciarGrid runs when it finishes. The grid is reinitialized here, so the
                // wiring waits until that is done.
                if (_ordenarPorCuenta) {
                    ((ColumnaGrid)grdMovimientos.Columnas[0]).PuedeOrdenar = true;
                    ((ColumnaGrid)grdMovimientos.Columnas[0]).TipoEncabezado = enumTipoHeader.Flecha;
                    grdMovimientos.IniciarGrid(true, aplicarModificaciones: new EventHandler
                    ((ss, aa) => {
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).Name = "txtCargo";
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).Name = "txtAbono";
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                            ((s, a) => {
                                // For the charge box, the origin is column 2 and the destination
                                // column 3. The sender's text is passed along as the value the C
                                // shortcut moves across.
                                CapturadePolizas_CajaTexto_KeyDown(
                                    (CajaTexto)grdMovimientos.ObtenerControlColumna(2),
                                    (CajaTexto)grdMovimientos.ObtenerControlColumna(3),
                                    a, s.ToString()); 
                            }); 
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                            ((s, a) => { 
                                // Mirror of the charge wiring: the credit box is the origin and
                                // the charge box the destination.
                                CapturadePolizas_CajaTexto_KeyDown(
                                    (CajaTexto)grdMovimientos.ObtenerControlColumna(3),
                                    (CajaTexto)grdMovimientos.ObtenerControlColumna(2),
                                    a, s.ToString()); 
                            });
                    }));
                }
                else {
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).Name = "txtCargo";
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).Name = "txtAbono";
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                        ((s, a) => {
                            CapturadePolizas_CajaTexto_KeyDown(
                                (CajaTexto)grdMovimientos.ObtenerControlColumna(2),
                                (CajaTexto)grdMovimientos.ObtenerControlColumna(3),
                                a, s.ToString()); 
                        });
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).CajaTexto_KeyDown += new EventHandler<KeyEventArgs>
                        ((s, a) => {
                            CapturadePolizas_CajaTexto_KeyDown(
                                (CajaTexto)grdMovimientos.ObtenerControlColumna(3),
                                (CajaTexto)grdMovimientos.ObtenerControlColumna(2),
                                a, s.ToString());
                        });
                }
            }
        }

        #endregion Eventos

        #region Propiedades

        /// <summary>
        /// Walks up the visual tree to the enclosing PaginaBase. GuardarCapturaPolizaDetalle saves
        /// a row only when that page's Mantenimiento flag is true.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        public Boolean OrdenarPorCuenta {
            get { return _ordenarPorCuenta; }
            set { _ordenarPorCuenta = value; }
        }

        public String Rfc {
            get { return _rfc; }
            set { _rfc = value; }
        }

        public Core.CapturaPoliza PolizaActual {
            get { return _polizaActual; }
            set { _polizaActual = value; }
        }

        public enumTipoSubmitCapturaPoliza TipoSubmit {
            get { return _tipoSubmit; }
            set { _tipoSubmit = value; }
        }

        public BarraBotones Barra {
            get { return _barra; }
            set { _barra = value; }
        }

        public Int32 IdEmpresa {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public Int32 IdSucursal {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        /// <summary>
        /// The getter returns the grid's data rows. The setter binds the new list, reapplies the
        /// reconciliation and SAT row colors, and forces a layout pass so the colors show at once.
        /// </summary>
        public ListaCapturaPolizaDetalle FuenteDatos {
            get {
                return grdMovimientos.ObtenerListaDatos();
            }
            set {
                ListaCapturaPolizaDetalle _item = value;
                grdMovimientos.FuenteDatos = _item;
                CambiarFondoColorGrid(_item);
                grdMovimientos.UpdateLayout();
            }
        }

        public Principal Principal {
            get {
                return _principal;
            }
            set {
                _principal = value;
            }
        }

        /// <summary>
        /// Passes straight through to the grid's flag. The row handlers set it to true when the
        /// account is missing, so the grid does not accept the row.
        /// </summary>
        public Boolean CancelarEdicion {
            get { return grdMovimientos.CancelarEdicion; }
            set { grdMovimientos.CancelarEdicion = value; }
        }

        public Boolean EsPolizaCheque {
            get { return _esPolizaCheque; }
            set { _esPolizaCheque = value; }
        }

        public Boolean PuedeDarAltaCuenta {
            get { return _puedeDarAltaCuenta; }
            set { _puedeDarAltaCuenta = value; }
        }

        public Boolean PuedeVerEstadoCuenta {
            get { return _puedeVerEstadoCuenta; }
            set { _puedeVerEstadoCuenta = value; }
        }

        public Proveedor Proveedor {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        public Int32 IdEmpresaCatalogo {
            get { return _idEmpresaCatalogo; }
            set { _idEmpresaCatalogo = value; }
        }

        public Int32 IdSucursalCatalogo {
            get { return _idSucursalCatalogo; }
            set { _idSucursalCatalogo = value; }
        }

        public Int64 NumeroCheque {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }

        public String NombreCheque {
            get { return _nombreCheque; }
            set { _nombreCheque = value; }
        }

        public Decimal ImporteCheque {
            get { return _importeCheque; }
            set { _importeCheque = value; }
        }

        /// <summary>
        /// Filled by an ObtenerDatosChequera handler. The Clave 4 path in
        /// AsignarCuentaContableGridCelda reads Folio, Beneficiario, Importe and the bank data
        /// right after raising that event.
        /// </summary>
        public CtrlCapturaPolizaChequeTransferencia DatosChequeTransferencia {
            get;
            set;
        }

        public BusyIndicator Busy {
            get { return _busy; }
            set { _busy = value; }
        }

        #endregion Propiedades

        #region Grid

        /// <summary>
        /// Runs when the grid finishes a row. Rows with no account, or an account with Id 0, are
        /// cancelled with an alert. Accounts that still have children are rejected as not
        /// last-level. Otherwise the row is marked modified, and after 300 ms it is saved and the
        /// balance is checked.
        /// </summary>
        private void grdMovimientos_FinEdicionRenglon(object sender, EventArgs e) {
            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable != null) {
                if (((Nivel)((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable).Id > 0) {
                    // NumeroHijos above zero means the account is not a leaf. Only leaf accounts
                    // can hold movements, so focus returns to the account editor.
                    if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable.NumeroHijos > 0) {
                        sonido.Stop();
                        sonido.Play();
                        EventHandler _eventAceptarAutorizar = new EventHandler((ss, aa) => {
                                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Foco();
                            });
                        CajaAlerta.Mostrar("Favor de capturar a ultimo nivel la Cuenta Contable", enumTipoAlerta.Informacion,
                            enumTipoSecuenciaBotones.Aceptar, _eventAceptarAutorizar);
                    }
                    else {
                        // The sender is the 1-based row number, so each list index below uses
                        // renglon - 1.
                        Int32 renglon = Convert.ToInt32(sender);
                        // _ultimoRenglon counts FuenteDatos and picks the row selected after the
                        // No choice. _ultimoRenglonEditable counts ObtenerListaDatos and is what
                        // the balance check compares against.
                        Int32 _ultimoRenglon = ((ListaCapturaPolizaDetalle)grdMovimientos.FuenteDatos).Count;
                        Int32 _ultimoRenglonEditable = ((ListaCapturaPolizaDetalle)grdMovimientos.ObtenerListaDatos()).Count;
                        // The row is marked Modificado only if it lies inside the data list. For
                        // example, row 5 in a list of 5 uses index 4.
                        if (_ultimoRenglonEditable > renglon - 1) {
                            (((ListaCapturaPolizaDetalle)grdMovimientos.ObtenerListaDatos())[renglon - 1]).Modificado = true;
                        }
                        // The 300 ms delay lets the grid commit the edited values before the row
                        // is read back and saved.
                        Tools.TimerUnaSolaVez(300, new EventHandler((ss, aa) => {
                                CapturaPolizaDetalle _cpdActual = ((ListaCapturaPolizaDetalle)grdMovimientos.ObtenerListaDatos())[renglon - 1];
                                _ultimoRenglonEditable = ((ListaCapturaPolizaDetalle)grdMovimientos.ObtenerListaDatos()).Count;
                                // Rows tied to a cartera take their amounts from it, so a row
                                // saved from the grid cannot differ from its cartera document.
                                if (_cpdActual.CarteraCXP != null) {
                                    _cpdActual.ImporteAbono = _cpdActual.CarteraCXP.ImporteAbono;
                                    _cpdActual.ImporteCargo = _cpdActual.CarteraCXP.ImporteCargo;
                                }
                                // Rows are saved one at a time only when the póliza already exists
                                // (Id above zero); a new póliza is saved whole through
                                // GrabarEntidad. Orden is set to the row number first so the
                                // server stores the position.
                                if (_ultimoRenglonEditable >= renglon - 1 && PolizaActual.Id > 0) {
                                    _cpdActual.Orden = renglon;
                                    GuardarCapturaPolizaDetalle(_cpdActual);
                                }
                                // The prompt appears only when charges equal credits and the
                                // finished row is the last data row. For example, 300 charged
                                // against 200 plus 100 credited, finishing row 3 of 3, gives 0 and
                                // opens the prompt.
                                if (SumarTotalCapturado() == 0 && renglon == _ultimoRenglonEditable) {
                                    if (!EsPolizaCheque) {
                                        String _mensaje = "Póliza capturada correctamente, desea: ";
                                        enumTipoAlerta _tipoAviso = enumTipoAlerta.Informacion;
                                        enumTipoSecuenciaBotones _tipoOpcion = enumTipoSecuenciaBotones.NoSiNo;
                                        EventHandler _eventAceptarAutorizar = new EventHandler((s, a) => {
                                                enumTipoBotonAlerta _botonSeleccionado = (enumTipoBotonAlerta)s;
                                                // Si ends editing and saves as Nueva. No selects and
                                                // starts editing the row after the last one so
                                                // capture can go on. Otro ends editing and saves as
                                                // Imprimir.
                                                switch (_botonSeleccionado) {
                                                    case enumTipoBotonAlerta.Si:
                                                        grdMovimientos.TerminarEdicion();
                                                        _tipoSubmit = enumTipoSubmitCapturaPoliza.Nueva;
                                                        GrabarEntidad();
                                                        break;
                                                    case enumTipoBotonAlerta.No:
                                                        grdMovimientos.SeleccionarRenglon(_ultimoRenglon + 1);
                                                        grdMovimientos.IniciarEdicion(_ultimoRenglon + 1);
                                                        break;
                                                    case enumTipoBotonAlerta.Otro:
                                                        grdMovimientos.TerminarEdicion();
                                                        _tipoSubmit = enumTipoSubmitCapturaPoliza.Imprimir;
                                                        GrabarEntidad();
                                                        break;
                                                }
                                            });
                                        CajaAlerta.Mostrar(_mensaje, _tipoAviso, _tipoOpcion, _eventAceptarAutorizar, "", "", "Iniciar Otra", "Continuar Capturada",
                                            "Imprimir", 270, enumTipoBotonAlerta.Si);
                                    }
                                    else {
                                        // For a cheque póliza the prompt only confirms and selects
                                        // the last row; the save itself is left to the host.
                                        String _mensaje = "Póliza capturada correctamente";
                                        enumTipoAlerta _tipoAviso = enumTipoAlerta.Informacion;
                                        enumTipoSecuenciaBotones _tipoOpcion = enumTipoSecuenciaBotones.Aceptar;
                                        EventHandler _eventAceptarAutorizar = new EventHandler((s, a) => {
                                                grdMovimientos.TerminarEdicion();
                                                grdMovimientos.SeleccionarRenglon(_ultimoRenglon);
                                            });
                                        CajaAlerta.Mostrar(_mensaje, _tipoAviso, _tipoOpcion, _eventAceptarAutorizar);
                                    }
                                }
                                // Renumbering and FinEdicionRenglon run on every delayed pass,
                                // balanced or not, with the saved row as the sender.
                                ReorganizarOrdenDetalle();
                                if (FinEdicionRenglon != null) {
                                    FinEdicionRenglon(_cpdActual, new EventArgs());
                                }
                            }));
                    }
                }
                else {
                    // An account with Id 0 means nothing valid was chosen. The edit is cancelled,
                    // a beep sounds, and focus returns to the account editor once the alert is
                    // closed.
                    grdMovimientos.CancelarEdicion = true;
                    sonido.Stop();
                    sonido.Play();
                    CajaAlerta.Mostrar("Debe indicar una Cuenta Contable", enumTipoAlerta.Informacion,
                        enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) => ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Foco()));
                }
            }
            else {
                grdMovimientos.CancelarEdicion = true;
                sonido.Stop();
                sonido.Play();
                CajaAlerta.Mostrar("Debe indicar una Cuenta Contable", enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) => ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Foco()));
            }
        }

        /// <summary>
        /// Prepares the editors for the selected row when editing starts. It also fills defaults
        /// and records pre-edit values that the save carries to the server.
        /// </summary>
        private void grdMovimientos_InicioEdicion(object sender, EventArgs e) {
            CapturaPolizaDetalle _cpdActual = (CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado;
            ctrlNivel ctrlNivel1 = (ctrlNivel)grdMovimientos.ObtenerControlColumna(4);
            // The cost-center editor starts disabled. It is enabled again only for saved rows that
            // already have a cost center, or later by AsignarCuentaContableGridCelda when the root
            // account defines cost-center classes.
            ctrlNivel1.IsEnabled = false;
            if (_cpdActual != null) {
                if (InicioEdicion != null) {
                    InicioEdicion(null, new EventArgs());
                }
                // A row with a nonzero credit edits the credit box, and any other row edits the
                // charge box, so only one amount box is enabled at a time.
                if (_cpdActual.ImporteAbono != 0) {
                    HabilitarCargoAbonoEditar((CajaTexto)grdMovimientos.ObtenerControlColumna(3),
                        (CajaTexto)grdMovimientos.ObtenerControlColumna(2));
                }
                else {
                    HabilitarCargoAbonoEditar((CajaTexto)grdMovimientos.ObtenerControlColumna(2),
                        (CajaTexto)grdMovimientos.ObtenerControlColumna(3));
                }
                // Amounts of cartera rows come from the cartera popup, so both amount boxes are
                // locked.
                if (_cpdActual.CarteraCXP != null) {
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).IsEnabled = false;
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).IsEnabled = false;
                }
                // For saved rows, the current amounts, account id and cost-center id are copied
                // into the Anterior fields before any change, so the saved record holds both old
                // and new values. Unsaved rows are flagged Modificado and are drawn red and bold.
                if (_cpdActual.Id > 0) {
                    _cpdActual.ImporteAbonoAnterior = _cpdActual.ImporteAbono;
                    _cpdActual.ImporteCargoAnterior = _cpdActual.ImporteCargo;
                    // A saved row with no account gets an empty CuentaContable, so the code that
                    // later reads CuentaContable properties finds an object.
                    if (_cpdActual.CuentaContable == null) {
                        _cpdActual.CuentaContable = new Core.CuentaContable();
                    }
                    else {
                        _cpdActual.IdCuentaContableAnterior = _cpdActual.CuentaContable.Id;
                    }
                    if (_cpdActual.CentroCosto != null) {
                        _cpdActual.IdCentroCostoAnterior = _cpdActual.CentroCosto.Id;
                        ctrlNivel1.IsEnabled = true;
                    }
                }
                else {
                    ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).Modificado = true;
                }
                // An empty concept box is prefilled with the póliza's concept.
                if (String.IsNullOrEmpty(((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Text) && PolizaActual != null) {
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Text = PolizaActual.Concepto;
                }
                // An IdEmpresa of 0 on the account editor means it has no company yet. It is
                // limited to this control's IdEmpresa the first time a row is edited.
                if (((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).IdEmpresa == 0) {
                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Filtro = String.Format("Empresa.Id={0}", IdEmpresa);
                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).IdEmpresa = IdEmpresa;
                }
            }
            // The returned difference is not used here. The call renumbers Orden on every row
            // before ReorganizarOrdenDetalle saves the order.
            SumarTotalCapturado();
            ReorganizarOrdenDetalle();
        }

        /// <summary>
        /// TerminoEdicionRenglon is raised from ReorganizarOrdenDetalle's callback, so it runs only
        /// after the order request answers, or at once when no row is saved.
        /// </summary>
        private void grdMovimientos_TerminoEdicionRenglon(object sender, EventArgs e) {
            SumarTotalCapturado();
            ReorganizarOrdenDetalle(
                new EventHandler((s, a) => { if (TerminoEdicionRenglon != null) { TerminoEdicionRenglon(this, new EventArgs()); } }));
        }

        /// <summary>
        /// The sender is the row just removed from the grid. The button bar is refreshed before
        /// anything else.
        /// </summary>
        private void grdMovimientos_DespuesEliminarRegistro(object sender, EventArgs e) {
            Barra.ModificarBarra();
            CapturaPolizaDetalle _cpd = (CapturaPolizaDetalle)sender;
            // For a saved row, a header snapshot with an empty detail list is attached. The
            // request then carries the póliza id, company, branch, date and state without the
            // whole detail.
            if (_cpd.Id > 0) {
                _cpd.CapturaPolizaCliente = new Core.CapturaPoliza {
                    Id = PolizaActual.Id,
                    Empresa = new EmpresaDTO { Id = PolizaActual.Empresa.Id },
                    Sucursal = new SucursalDTO { Id = PolizaActual.Sucursal.Id },
                    Fecha = PolizaActual.Fecha,
                    CapturaPolizaDetalle = new ListaCapturaPolizaDetalle(),
                    Estado = PolizaActual.Estado
                };
                // The Anterior fields are set to the current values, so the delete request reports
                // the amounts, account and cost center being removed.
                _cpd.IdCuentaContableAnterior = _cpd.CuentaContable.Id;
                if (_cpd.CentroCosto != null)
                    _cpd.IdCentroCostoAnterior = _cpd.CentroCosto.Id;
                _cpd.ImporteCargoAnterior = _cpd.ImporteCargo;
                _cpd.ImporteAbonoAnterior = _cpd.ImporteAbono;
                AjaxRequest _ajax = new AjaxRequest();
                _ajax.Uri = "Contabilidad/EliminarCapturaPolizaDetalle";
                _ajax.Params = new Dictionary<String, Object>();
                // The row is serialized to JSON and Base64-encoded into the strJson parameter.
                _ajax.Params["strJson"] = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_cpd));
                // Totals and renumbering wait for the server's answer, so the new order is sent
                // after the delete. DespuesEliminarRegistro is raised last.
                _ajax.AjaxResponse = new UploadStringCompletedEventHandler((ss, aa) => {
                        SumarTotalCapturado();
                        ReorganizarOrdenDetalle(new EventHandler((sss, aaa) => {
                                if (DespuesEliminarRegistro != null) {
                                    DespuesEliminarRegistro(null, new EventArgs());
                                }
                            }));
                    });
                _ajax.Request();
            }
            else {
                // An unsaved row has nothing on the server, so only the local totals and order are
                // updated.
                SumarTotalCapturado();
                ReorganizarOrdenDetalle(new EventHandler((sss, aaa) => {
                        if (DespuesEliminarRegistro != null) {
                            DespuesEliminarRegistro(null, new EventArgs());
                        }
                    }));
            }
        }

        private void grdMovimientos_FinEdicionCelda(object sender, EventArgs e) {
            // The sender is an object array whose element 1 is the index of the column just
            // edited.
            Object[] _dato = (Object[])sender;
            Int32 _numeroCelda = Convert.ToInt32(_dato[1]);
            // Column 0: the chosen account is expanded into a CuentaContable with its parent
            // chain. The editor's cached lists are tried first, then the service, and the result
            // goes to AsignarCuentaContableGridCelda.
            if (_numeroCelda == 0) {
                ctrlNivel _cb = (ctrlNivel)grdMovimientos.ObtenerControlColumna(_numeroCelda);
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled = false;
                if (_cb.SelectedItem != null) {
                    Int32 _idDato = ((dynamic)_cb.SelectedItem).Id;
                    if (_idDato > 0) {
                        Int32 _id = _idDato;
                        CuentaContable _cuentaSeleccionada = null;
                        if (_cb.CuentasContables != null) {
                            ListaCuentaContableCombo _lista = _cb.CuentasContables;
                            ListaCuentaContable _listaMayor = _cb.CuentasContablesMayor;
                            _cuentaSeleccionada = LlenarCuentaContableCombo(_id, _lista, _listaMayor);
                        }
                        // LlenarCuentaContableCombo returns null when the cached list is empty.
                        // The editor may also hold no cached list at all. In both cases the
                        // account is fetched from the server.
                        if (_cuentaSeleccionada == null) {
                            Int32 _idCuenta = _id;
                            ServiciosCuentaContable.ObtenerCuentaContablePorId(_idCuenta, new EventHandler((s, a) => {
                                    AsignarCuentaContableGridCelda((CuentaContable)s);
                                }));
                        }
                        else {
                            AsignarCuentaContableGridCelda(_cuentaSeleccionada);
                        }
                    }
                    else {
                        sonido.Stop();
                        sonido.Play();
                        CajaAlerta.Mostrar("Debe indicar una Cuenta Contable", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                            new EventHandler((ss, aa) => ((ctrlNivel)grdMovimientos.ObtenerControlColumna(_numeroCelda)).Foco()));
                    }
                }
            }
            // Column 4: a CentroCosto is built from the selected item's Id and Nombre plus the
            // editor's print line. The item is read as dynamic because its concrete type is not
            // fixed.
            if (_numeroCelda == 4) {
                if (((ctrlNivel)grdMovimientos.ObtenerControlColumna(_numeroCelda)).SelectedItem != null) {
                    CapturaPolizaDetalle _cpdActual = (CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado;
                    CentroCosto _cc = new CentroCosto();
                    _cc.Id = ((dynamic)((ctrlNivel)grdMovimientos.ObtenerControlColumna(_numeroCelda)).SelectedItem).Id;
                    _cc.Nombre = ((dynamic)((ctrlNivel)grdMovimientos.ObtenerControlColumna(_numeroCelda)).SelectedItem).Nombre;
                    _cc.LineaImpresion = ((ctrlNivel)grdMovimientos.ObtenerControlColumna(_numeroCelda)).ObtenerLineaImpresion();
                    _cpdActual.CentroCosto = _cc;
                }
            }
            // Leaving the concept decides which amount box stays. A nonzero credit keeps the
            // credit and clears the charge; otherwise the charge is kept and the credit cleared.
            // For example, charge empty and credit 250 disables the charge box and focuses the
            // credit box.
            if (_numeroCelda == 1) {
                CajaTexto _txt1 = (CajaTexto)grdMovimientos.ObtenerControlColumna(2);
                CajaTexto _txt2 = (CajaTexto)grdMovimientos.ObtenerControlColumna(3);
                Decimal _cargo = 0, _abono = 0;
                // TryParse failures leave 0, so text that cannot be parsed in the credit box
                // counts as no credit and the charge box wins.
                Decimal.TryParse(_txt1.Text, out _cargo);
                Decimal.TryParse(_txt2.Text, out _abono);
                if (_abono != 0) {
                    _txt1.Text = "";
                    _txt1.Valor = "";
                    _txt1.ValorAnterior = "";
                    _txt1.IsEnabled = false;
                    _txt2.IsEnabled = true;
                    // The amount box becomes the row's last editor only when the cost-center
                    // editor is disabled. Otherwise the cursor goes on to column 4.
                    _txt2.EsUltimoControlEditor = ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled ? false : true;
                    _txt2.Focus();
                }
                else {
                    _txt2.Text = "";
                    _txt2.Valor = "";
                    _txt2.ValorAnterior = "";
                    _txt2.IsEnabled = false;
                    _txt1.IsEnabled = true;
                    _txt1.EsUltimoControlEditor = ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled ? false : true;
                    _txt1.Focus();
                }
            }
            // Both amount columns run the same validation of the row's IVA-recovery and cartera
            // data.
            if (_numeroCelda == 2) {
                ValidaCapturaRenglon();
            }
            if (_numeroCelda == 3) {
                ValidaCapturaRenglon();
            }
            // Every cell edit ends by renumbering Orden through SumarTotalCapturado and raising
            // FinEdicionCelda.
            SumarTotalCapturado();
            if (FinEdicionCelda != null) {
                FinEdicionCelda(null, new EventArgs());
            }
        }

        /// <summary>
        /// Only saved rows (Id above zero) can open the SAT popup, since it works on the row's Id.
        /// Element 0 of the sender is the row number, which is reselected before the row is read.
        /// </summary>
        private void grdMovimientos_ImagenCeldaClic(object sender, EventArgs e) {
            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).Id > 0) {
                Int32 _row = Int32.Parse(((Object[])sender)[0].ToString());
                grdMovimientos.SeleccionarRenglon(_row);
                AbrirCapturaSAT(((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT,
                    ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).Id,
                    _row, ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable);
            }
            else {
                CajaAlerta.Mostrar("Debe Guardar primero la Póliza.", enumTipoAlerta.Informacion,
                                enumTipoSecuenciaBotones.Aceptar);
            }
        }

        /// <summary>
        /// Opens the SAT capture popup for the row. On accept, it reselects the row, stores the
        /// returned CapturasSAT, reinitializes the grid and refreshes the button bar.
        /// </summary>
        private void AbrirCapturaSAT(CapturasSAT _csat, Int64 id, Int32 row, CuentaContable cuenta) {
            CapturaPolizaDetalle _cpd = (CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado;
            // The amount passed is the charge unless it formats as 0.00, in which case the credit
            // is used. For example, charge 0 and credit 80 pass 80.
            Decimal importe = _cpd.ImporteCargo.ToString("0.00") != "0.00" ? _cpd.ImporteCargo : _cpd.ImporteAbono;
            PopupCapturaSAT _popup = new PopupCapturaSAT(_csat, id, _principal, PolizaActual.Fecha, _rfc, EsPolizaCheque, cuenta, importe);
            _popup.Click_Aceptar += new EventHandler((s, a) => {
                    grdMovimientos.SeleccionarRenglon(row);
                    ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT = (CapturasSAT)s;
                    grdMovimientos.IniciarGrid();
                    if (Barra != null) {
                        Barra.ModificarBarra();
                    }
                });
            _popup.Show();
        }

        /// <summary>
        /// The sender array carries the cell element at index 3 and the row at index 4. Only
        /// TextBlock cells are restyled.
        /// </summary>
        private void grdMovimientos_AntesDibujarCelda(object sender, EventArgs e) {
            CapturaPolizaDetalle _cpd = (CapturaPolizaDetalle)((Object[])sender)[4];
            // Modified rows are drawn red and bold, others black and normal. Both cases are set
            // explicitly, so the normal style comes back once a row is no longer modified.
            if ((((Object[])sender)[3]).GetType() == typeof(TextBlock)) {
                ((TextBlock)((Object[])sender)[3]).Foreground = new SolidColorBrush(_cpd.Modificado ? Colors.Red : Colors.Black);
                ((TextBlock)((Object[])sender)[3]).SetValue(TextBlock.FontWeightProperty, _cpd.Modificado ? FontWeights.Bold : FontWeights.Normal);
            }
        }

        private void grdMovimientos_ClickMenu(object sender, EventArgs e) {
            // The sender is the Nombre of the clicked context-menu item.
            switch (sender.ToString()) {
                case "asignarConciliacion":
                    // PosicionesSeleccionadas holds 1-based row numbers, hence the item - 1
                    // indexing. Nothing happens when no row is selected.
                    if (grdMovimientos.PosicionesSeleccionadas.Count > 0) {
                        ListaCapturaPolizaDetalle _list = grdMovimientos.ObtenerListaDatos();
                        List<Int64> _ids = new List<Int64>();
                        String _referenciaConciliacion = "";
                        // Of the selected rows with a reference, the last one visited supplies the
                        // default shown in the dialog. Ids are collected for every selected row,
                        // unsaved rows included.
                        foreach (Int32 item in grdMovimientos.PosicionesSeleccionadas) {
                            if (!String.IsNullOrEmpty(_list[item - 1].ReferenciaConciliacion)) {
                                _referenciaConciliacion = _list[item - 1].ReferenciaConciliacion;
                            }
                            _ids.Add(_list[item - 1].Id);
                        }

                        ctrlCapturaPolizaReferenciaConciliacion _question = new ctrlCapturaPolizaReferenciaConciliacion(_referenciaConciliacion);
                        // A null sender means the dialog was left without a value. Otherwise the
                        // ids are sent comma-joined, such as 10,12, with the chosen reference.
                        _question.ClickAceptar += new EventHandler((s, a) => {
                                if (s != null) {
                                    String _idsString = String.Join(",", _ids.ToArray());
                                    String _referenciaConciliacionString = s.ToString();
                                    ServiciosCapturaPoliza.AsignarReferenciaConciliacion(_idsString, _referenciaConciliacionString, new EventHandler((ss, aa) => {
                                            // After the server answers, the rows selected at that
                                            // moment get the reference, and the list is bound
                                            // again so the grid redraws.
                                            foreach (Int32 _row in grdMovimientos.PosicionesSeleccionadas) {
                                                _list[_row - 1].ReferenciaConciliacion = s.ToString();
                                            }
                                            grdMovimientos.FuenteDatos = _list;
                                        }));
                                }
                            });
                        _question.Show();
                    }
                    break;
            }
        }

        /// <summary>
        /// Row numbers passed to CambiarColorRenglon are 1-based. Rows with a reconciliation
        /// reference turn gray and rows with SAT records turn green; green is applied second, so it
        /// wins when both hold. A null list is ignored.
        /// </summary>
        private void CambiarFondoColorGrid(ListaCapturaPolizaDetalle _lfd) {
            if (_lfd != null) {
                for (int _reg = 0; _reg < _lfd.Count; _reg++) {
                    if (!String.IsNullOrEmpty(_lfd[_reg].ReferenciaConciliacion)) {
                        grdMovimientos.CambiarColorRenglon("#E1E1E1", "#000000", _reg + 1);
                    }
                    if (_lfd[_reg].RegistrosSat() > 0) {
                        grdMovimientos.CambiarColorRenglon("#b8ff66", "#000000", _reg + 1);
                    }
                }
            }
        }

        #endregion Grid

        #region Metodos

        /// <summary>
        /// Checks the selected row's extra data. An IVA recovery needs a proveedor. A cartera needs
        /// a proveedor, and then a Factura.
        /// </summary>
        private void ValidaCapturaRenglon() {
            Boolean _puedeContinuar = true;
            String _mensaje = "";
            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA != null) {
                if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA.Proveedor == null) {
                    _puedeContinuar = false;
                    _mensaje = "Favor de Indicar un Proveedor.";
                }
            }
            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP != null) {
                if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP.Proveedor == null) {
                    _puedeContinuar = false;
                    _mensaje = "Favor de Indicar un Proveedor.";
                }
                // The Factura check runs only after the proveedor check passes, so the message
                // names the first missing item.
                if (_puedeContinuar) {
                    if (String.IsNullOrEmpty(((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP.Factura)) {
                        _puedeContinuar = false;
                        _mensaje = "Favor de Indicar un Comprobante.";
                    }
                }
            }
            _puedeContinuar = true;
            if (!_puedeContinuar) {
                CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,
                    new EventHandler((ss, aa) => {
                        grdMovimientos.CancelarEdicion = false;
                        Int32 _idDato = (((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).SelectedItem as dynamic).Id;
                        if (_idDato > 0) {
                            Int32 _id = _idDato;
                            ServiciosCuentaContable.ObtenerCuentaContablePorId(_id, new EventHandler((s, a) => {
                                    AsignarCuentaContableGridCelda((CuentaContable)s);
                                }));
                        }
                        else {
                            ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Foco();
                        }
                    }));
                grdMovimientos.CancelarEdicion = true;
            }
        }

        /// <summary>
        /// Builds a CuentaContable with its parent chain from the editor's flat combo list. It
        /// returns null when the list is empty, and the caller then asks the server.
        /// </summary>
        private Core.CuentaContable LlenarCuentaContableCombo(Int32 idCuenta, ListaCuentaContableCombo lista, ListaCuentaContable listaMayor) {
            CuentaContable _cc = null;
            if (lista.Count > 0) {
                CuentaContableCombo _ccc = lista.Where(f => (f.Id == idCuenta)).ToList()[0];
                _cc = new CuentaContable();
                _cc.Id = idCuenta;
                _cc.Clave = _ccc.Clave;
                _cc.Nombre = _ccc.Nombre;
                _cc.NumeroNivel = _ccc.NumeroNivel;
                _cc.LineaImpresion = _ccc.LineaImpresion;
                _cc.NumeroHijos = _ccc.NumeroHijos;
                _cc.CuentaOrigen = _ccc.CuentaOrigen;
                // Bank and currency are attached only as id references, and only when their ids
                // are positive.
                if (_ccc.IdBanco > 0) {
                    _cc.Banco = new Banco() {
                        Id = _ccc.IdBanco
                    };
                }
                if (_ccc.IdMoneda > 0) {
                    _cc.Moneda = new MonedaSAT() {
                        Id = _ccc.IdMoneda
                    };
                }
                // Parents are resolved recursively by IdPadre. For example, a level-3 account 30
                // whose IdPadre is 20, whose IdPadre is 10 (level 1), yields 30 with Padre 20, and
                // 20 with Padre taken from the mayor list.
                if (_ccc.IdPadre > 0) {
                    _cc.Padre = LlenarCuentaContableCombo(_ccc.IdPadre, lista, listaMayor);
                }
                else if (_ccc.NumeroNivel == 1) {
                    _cc = listaMayor.Where(f => (f.Id == idCuenta)).ToList()[0];
                }
            }
            return _cc;
        }

        public void TerminarEdicion() {
            grdMovimientos.TerminarEdicion();
        }

        /// <summary>
        /// Enables one amount box and disables the other. The enabled box ends the row only when
        /// the cost-center editor is disabled, and the disabled box is never the last editor.
        /// </summary>
        private void HabilitarCargoAbonoEditar(CajaTexto txtHabilitar, CajaTexto txtDeshabilitar) {
            ctrlNivel ctrlNivel1 = (ctrlNivel)grdMovimientos.ObtenerControlColumna(4);
            txtHabilitar.IsEnabled = true;
            txtHabilitar.EsUltimoControlEditor = ctrlNivel1.IsEnabled ? false : true;
            txtDeshabilitar.IsEnabled = false;
            txtDeshabilitar.EsUltimoControlEditor = false;
        }

        /// <summary>
        /// Renumbers every row from 1 in grid order and sends the new order of saved rows to the
        /// server. The callback runs after the response, or at once when nothing needs sending.
        /// </summary>
        private void ReorganizarOrdenDetalle(EventHandler callback = null) {
            #region Reorganizando los numeros de registro por si algo
            ListaCapturaPolizaDetalle _lcpd = (ListaCapturaPolizaDetalle)grdMovimientos.FuenteDatos;
            int _orden = 1;
            List<String> _strReg = new List<string>();
            foreach (CapturaPolizaDetalle _cpd in _lcpd) {
                _cpd.Orden = _orden;
                _orden++;
                // Only saved rows go into the request; unsaved rows get Orden locally. For
                // example, rows with Ids 10, 0 and 12 become orders 1, 2 and 3 and send 10¬1|12¬3.
                if (_cpd.Id > 0) {
                    _strReg.Add(String.Format("{0}¬{1}", _cpd.Id, _cpd.Orden));
                }
            }
            // With no saved rows no request is made and the callback runs synchronously, so a
            // caller's continuation always runs exactly once.
            if (_strReg.Count > 0) {
                String _idsOrden = String.Join("|", _strReg.ToArray());
                AjaxRequest _ajax = new AjaxRequest();
                _ajax.Uri = "Contabilidad/GuardarActualizarCapturaPolizaDetalleOrden";
                _ajax.Params = new Dictionary<String, Object>();
                _ajax.Params["idsOrden"] = _idsOrden;
                _ajax.AjaxResponse = new UploadStringCompletedEventHandler((ss, aa) => {
                        if (callback != null) {
                            callback(null, new EventArgs());
                        }
                    });
                _ajax.Request();
            }
            else {
                if (callback != null) {
                    callback(null, new EventArgs());
                }
            }
            #endregion Reorganizando los numeros de registro por si algo
        }

        public void IniciarEdicion(Int32 numRenglon = 1) {
            grdMovimientos.IniciarEdicion(numRenglon);
        }

        /// <summary>
        /// Writes a resolved account into the selected row and then applies the root account's
        /// rules: the cost-center filter and the IVA-recovery, cheque/transfer or cartera popup
        /// chosen by OperacionAdicional.Clave. Non-leaf accounts are rejected with an alert.
        /// </summary>
        public void AsignarCuentaContableGridCelda(CuentaContable _cuentaServer) {
            if (_cuentaServer.NumeroHijos > 0) {
                EventHandler _eventAceptarAutorizar = new EventHandler((ss, aa) => {
                        ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Foco();
                    });
                CajaAlerta.Mostrar("Favor de capturar a ultimo nivel la Cuenta Contable", enumTipoAlerta.Informacion,
                    enumTipoSecuenciaBotones.Aceptar, _eventAceptarAutorizar);
            }
            else {
                // The root account carries the configuration. Its OperacionAdicional is copied
                // down to the leaf so it travels with the account stored on the row.
                var _cuentaMayor = ObtenerCuentaMayor(_cuentaServer);
                if (_cuentaMayor.OperacionAdicional != null) {
                    _cuentaServer.OperacionAdicional = _cuentaMayor.OperacionAdicional;
                }
                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable = _cuentaServer;
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled = false;
                // Cost centers apply only when the root lists at least one cost-center class.
                if (_cuentaMayor.ClaseCentroCosto != null && _cuentaMayor.ClaseCentroCosto.Count > 0) {
                    var _idClases = new List<Int32>();
                    // The id list starts with 0 so the IN clause is never empty. For example,
                    // classes {2} with roots 5 (class 2) and 7 (a child of class 2) give 0,5,7.
                    var _idsCentros = new System.Text.StringBuilder("0");
                    foreach (var _cc in _cuentaMayor.ClaseCentroCosto) {
                        _idClases.Add(_cc.Id);
                    }
                    if (_idClases.Count > 0) {
                        // Only root ids from _listaCICG are appended. A root qualifies when it, or
                        // any of its descendants, has one of the classes.
                        foreach (var _centro in _listaCICG) {
                            if (TieneClaseCentro(_centro, _idClases)) {
                                _idsCentros.Append("," + _centro.Id.ToString());
                            }
                        }
                        ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled = true;
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).EsUltimoControlEditor = false;
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).EsUltimoControlEditor = false;
                        ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).Filtro = String.Format("Id in ({0}) and Empresa.Id={1}",
                            _idsCentros.ToString(), ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).IdEmpresa);
                        ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).ReiniciarEstructura(new EventHandler((ss, aa) => {
                                // After the rebuild, the row's existing cost center, if any, is
                                // selected again in the editor.
                                if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CentroCosto != null) {
                                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).ObtenerLineaPorId(((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CentroCosto.Id, false);
                                }
                            }), 0);
                    }
                }
                // If both amount boxes are disabled, the charge box is enabled so the row stays
                // editable.
                if (!((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).IsEnabled && !((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).IsEnabled) {
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).IsEnabled = true;
                }
                if (_cuentaMayor.OperacionAdicional != null) {
                    // Clave 3 opens the IVA-recovery popup with national receipts. The invoice
                    // date defaults to the póliza date and the proveedor to this control's
                    // Proveedor.
                    if (_cuentaMayor.OperacionAdicional.Clave == 3) {
                        String _folioCFDCXC = "";
                        ListaCapturaPolizaDetalleComprobanteNacional _lcpdcn = null;
                        var _RecuperacionIVA = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA;
                        if (_RecuperacionIVA == null) {
                            _RecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA();
                        }
                        if (!_RecuperacionIVA.FechaFactura.HasValue) {
                            _RecuperacionIVA.FechaFactura = PolizaActual.Fecha;
                        }
                        if (_RecuperacionIVA.Proveedor == null && Proveedor != null) {
                            _RecuperacionIVA.Proveedor = new ProveedorDTO {
                                Id = Proveedor.Id,
                                Clave = Proveedor.Clave,
                                Nombre = Proveedor.Nombre,
                                Rfc = Proveedor.Rfc
                            };
                        }
                        // Existing receipts are passed to the popup. A row with CapturasSAT but no
                        // receipts gets an empty list, and a row without CapturasSAT passes null.
                        if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT != null) {
                            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales != null) {
                                _lcpdcn = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales;
                            }
                            else {
                                _lcpdcn = new ListaCapturaPolizaDetalleComprobanteNacional();
                            }
                        }
                        // The folio joins the póliza type's Clave and the póliza's Clave. For
                        // example, D and 15 give D15.
                        if (PolizaActual != null && PolizaActual.TipoPoliza != null) {
                            _folioCFDCXC = String.Format("{0}{1}",
                                                            PolizaActual.TipoPoliza.Clave, PolizaActual.Clave);
                        }
                        ctrlCapturaPolizaRecuperacionIVACompNac _popupRI = new ctrlCapturaPolizaRecuperacionIVACompNac(PolizaActual.Empresa.Id, PolizaActual.Sucursal.Id,
                        _RecuperacionIVA, IdEmpresaCatalogo, IdSucursalCatalogo, _lcpdcn, _folioCFDCXC, grdMovimientos.IndiceSeleccionado,
                        Rfc, PolizaActual.Fecha, Principal.PermisosUsuario.VerConfiguracion);
                        // On close, the row stores the returned recovery. The concept becomes
                        // invoice, date as ddMMyy and the first 10 characters of the proveedor
                        // name, and the charge shows IVAGravado.
                        _popupRI.CerroPopup += new EventHandler((s, a) => {
                            CapturaPolizaDetalleRecuperacionIVA _novaNuevaPolizaRecuperacionIVA = (CapturaPolizaDetalleRecuperacionIVA)s;
                            ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA = _novaNuevaPolizaRecuperacionIVA;
                            ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Text = String.Format("{0} {1} {2}", 
                            (_novaNuevaPolizaRecuperacionIVA.Factura != null ? _novaNuevaPolizaRecuperacionIVA.Factura : ""),
                            (_novaNuevaPolizaRecuperacionIVA.FechaFactura.HasValue ? _novaNuevaPolizaRecuperacionIVA.FechaFactura.Value.ToString("ddMMyy") : ""),
                                                            _novaNuevaPolizaRecuperacionIVA.Proveedor != null ? (
                                                                _novaNuevaPolizaRecuperacionIVA.Proveedor.Nombre.Length > 10 ? 
                                                                _novaNuevaPolizaRecuperacionIVA.Proveedor.Nombre.Substring(0, 10) :
                                                                _novaNuevaPolizaRecuperacionIVA.Proveedor.Nombre) : "");
                            ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).Text = _novaNuevaPolizaRecuperacionIVA.IVAGravado.ToString("#,##0.00");
                            ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Foco();
                            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT == null) {
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT = new CapturasSAT();
                            }
                            ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales = new ListaCapturaPolizaDetalleComprobanteNacional();
                            if (_popupRI.Comprobantes != null) {
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales = _popupRI.Comprobantes;
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.NumeroComprobantesNacionales = _popupRI.Comprobantes.Count;
                            }
                        });
                        _popupRI.Show();
                    }
                    else {
                        ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA = null;
                    }
                    // Clave 4 in a cheque póliza fills the row from the chequera data supplied by
                    // the ObtenerDatosChequera handler.
                    if (_cuentaMayor.OperacionAdicional.Clave == 4 && EsPolizaCheque) {
                        if (ObtenerDatosChequera != null) {
                            ObtenerDatosChequera(_cuentaServer, new EventArgs());
                        }
                        String _dato = String.Format("{0} {1}", DatosChequeTransferencia.Folio, DatosChequeTransferencia.Beneficiario);
                        // The concept is folio plus beneficiary and is written only when that is
                        // not blank. The amount goes to the credit box and the charge box is
                        // cleared.
                        if (!String.IsNullOrEmpty(_dato.Trim())) {
                            ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Text = _dato;
                        }
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).Text = "";
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).Text = DatosChequeTransferencia.Importe.ToString();
                        if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT == null) {
                            ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT = new CapturasSAT();
                        }
                        String _cuentaOrigen = !String.IsNullOrEmpty(_cuentaServer.CuentaOrigen) ? _cuentaServer.CuentaOrigen : "";
                        Banco _bancoOrigen = null;
                        if (_cuentaServer.Banco != null) {
                            _bancoOrigen = _cuentaServer.Banco;
                        }
                        Banco _bancoDestino = null;
                        if (DatosChequeTransferencia.BancoDestino > 0) {
                            _bancoDestino = new Banco() {
                                Id = DatosChequeTransferencia.BancoDestino
                            };
                        }
                        MonedaSAT _monedaOrigen = null;
                        if (_cuentaServer.Moneda != null) {
                            _monedaOrigen = _cuentaServer.Moneda;
                        }
                        // TipoChequera 1 records a cheque; any other value records a transfer.
                        // Each is added only when its list is empty, so assigning the account
                        // again does not add a second entry.
                        if (DatosChequeTransferencia.TipoChequera == 1) {
                            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Cheques == null) {
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Cheques = new ListaCapturaPolizaDetalleCheque();
                            }
                            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Cheques.Count == 0) {
                                CapturaPolizaDetalleCheque _cheque = new CapturaPolizaDetalleCheque {
                                    Numero = Convert.ToInt32(DatosChequeTransferencia.Folio.ToString()),
                                    CuentaOrigen = _cuentaOrigen,
                                    Fecha = DatosChequeTransferencia.Fecha,
                                    Monto = DatosChequeTransferencia.Importe,
                                    Beneficiario = DatosChequeTransferencia.Beneficiario,
                                    RFC = DatosChequeTransferencia.RFC,
                                    TipoCambio = DatosChequeTransferencia.TipoCambio
                                };
                                if (_bancoOrigen != null) {
                                    _cheque.Banco = _bancoOrigen;
                                }
                                if (_monedaOrigen != null) {
                                    _cheque.Moneda = _monedaOrigen;
                                }
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Cheques.Add(_cheque);
                            }
                        }
                        else {
                            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Transferencias == null) {
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Transferencias = new ListaCapturaPolizaDetalleTransferencia();
                            }
                            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Transferencias.Count == 0) {
                                var _transferencia = new CapturaPolizaDetalleTransferencia {
                                    CuentaOrigen = _cuentaOrigen,
                                    CuentaDestino = DatosChequeTransferencia.CuentaDestino,
                                    Fecha = DatosChequeTransferencia.Fecha,
                                    Monto = DatosChequeTransferencia.Importe,
                                    Beneficiario = DatosChequeTransferencia.Beneficiario,
                                    RFC = DatosChequeTransferencia.RFC,
                                    TipoCambio = DatosChequeTransferencia.TipoCambio
                                };
                                if (_bancoOrigen != null) {
                                    _transferencia.BancoOrigen = _bancoOrigen;
                                }
                                if (_bancoDestino != null) {
                                    _transferencia.BancoDestino = _bancoDestino;
                                }
                                if (_monedaOrigen != null) {
                                    _transferencia.Moneda = _monedaOrigen;
                                }
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.Transferencias.Add(_transferencia);
                            }
                        }
                    }
                    // Clave 5 opens the cartera popup for the row.
                    if (_cuentaMayor.OperacionAdicional.Clave == 5) {///COBRANZA O ABONO A CUENTAS DE CXC O PROVEEDOR (CXP)
                        var _CarteraCXP = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP;
                        if (_CarteraCXP == null) {
                            // A new cartera is seeded from the row's concept and amounts, with the
                            // type taken from the root account.
                            _CarteraCXP = new CarteraContabilidadCXP {
                                Concepto = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).Concepto,
                                ImporteCargo = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).ImporteCargo,
                                ImporteAbono = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).ImporteAbono,
                                CarteraContabilidadCXPTipo = _cuentaMayor.CarteraContabilidadCXPTipo
                            };
                        }
                        // Missing dates default to the póliza date.
                        if (!_CarteraCXP.Fecha.HasValue) {
                            _CarteraCXP.Fecha = this.PolizaActual.Fecha;
                        }
                        if (!_CarteraCXP.FechaVencimiento.HasValue) {
                            _CarteraCXP.FechaVencimiento = this.PolizaActual.Fecha;
                        }
                        ctrlCapturaPolizaCarteraCXP _popupCXP = new ctrlCapturaPolizaCarteraCXP(PolizaActual.Empresa.Id, PolizaActual.Sucursal.Id,
                                        _CarteraCXP, _cuentaServer.Id, _principal, _cuentaMayor.CarteraContabilidadCXPTipo);
                        // On accept, the row stores the cartera and the concept becomes invoice,
                        // due date as ddMMyyyy and concept. Both amounts are shown, the nonzero
                        // side is enabled, and FinalizarEdicionRenglon commits the row.
                        _popupCXP.Aceptar_Click += new EventHandler((s, a) => {
                                CarteraContabilidadCXP _carteraNueva = (CarteraContabilidadCXP)s;
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP = _carteraNueva;
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP.CarteraContabilidadCXPTipo = _cuentaMayor.CarteraContabilidadCXPTipo;
                                if (_carteraNueva.Concepto == null) { _carteraNueva.Concepto = ""; }
                                ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Text =
                                    String.Format("{0} {1} {2}",
                                                  (_carteraNueva.Factura != null ? _carteraNueva.Factura : ""),
                                                  (_carteraNueva.FechaVencimiento.HasValue ? _carteraNueva.FechaVencimiento.Value.ToString("ddMMyyyy") : ""),
                                                  _carteraNueva.Concepto);
                                ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).Text = _carteraNueva.ImporteCargo.ToString("#,##0.00");
                                ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).Text = _carteraNueva.ImporteAbono.ToString("#,##0.00");
                                // CambioCargoAbono moves the text into its second box. A zero
                                // charge therefore leaves only the credit box enabled, holding the
                                // credit amount.
                                if (_carteraNueva.ImporteCargo == 0) {
                                    CambioCargoAbono((CajaTexto)grdMovimientos.ObtenerControlColumna(2),
                                        (CajaTexto)grdMovimientos.ObtenerControlColumna(3),
                                        _carteraNueva.ImporteAbono.ToString("#,##0.00"));
                                }
                                else {
                                    CambioCargoAbono((CajaTexto)grdMovimientos.ObtenerControlColumna(3),
                                        (CajaTexto)grdMovimientos.ObtenerControlColumna(2),
                                        _carteraNueva.ImporteCargo.ToString("#,##0.00"));
                                }
                                grdMovimientos.FinalizarEdicionRenglon();
                            });
                        _popupCXP.Closed += new EventHandler((s, a) => {
                            // Closing without accepting returns focus to the account editor and
                            // locks both amount boxes.
                            if (!_popupCXP.Acepto) {
                                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Foco();
                                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).IsEnabled = false;
                                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).IsEnabled = false;
                                }
                            });
                        // NoGeneraCartera removes the cartera, and capture continues at the
                        // concept.
                        _popupCXP.NoGeneraCartera += new EventHandler((s, a) => {
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP = null;
                                ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Foco();
                            });
                        // The seeded cartera is placed on the row right after Show. The handlers
                        // above replace it or clear it later.
                        _popupCXP.Show();
                        ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP = _CarteraCXP;
                    }
                    else {
                        ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP = null;
                    }
                }
            else {
                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA = null;
                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CarteraCXP = null;
            }
            }
        }

        /// <summary>
        /// Variant that takes the root account directly. Its cost-center filter has no company
        /// clause, and a root without classes disables the editor with filter Id in (0). Clave 3
        /// uses the single-receipt popup and Clave 4 builds the concept from the cheque fields. It
        /// has no Clave 5 branch.
        /// </summary>
        private void AsignarCuentaMayorGrid(CuentaContable _cuentaMayor) {
            if (_cuentaMayor.ClaseCentroCosto != null) {
                var _idClases = new List<Int32>();
                var _idsCentros = new System.Text.StringBuilder("0");
                foreach (var _cc in _cuentaMayor.ClaseCentroCosto) {
                    _idClases.Add(_cc.Id);
                }
                // An empty class list disables the cost-center editor, and the filter is then just
                // Id in (0).
                if (_idClases.Count > 0) {
                    foreach (var _centro in _listaCICG) {
                        if (TieneClaseCentro(_centro, _idClases)) {
                            _idsCentros.Append("," + _centro.Id.ToString());
                        }
                    }
                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled = true;
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).EsUltimoControlEditor = false;
                    ((CajaTexto)grdMovimientos.ObtenerControlColumna(3)).EsUltimoControlEditor = false;
                }
                else {
                    ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled = false;
                }
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).Filtro = string.Format("Id in (" + _idsCentros.ToString() + ")");
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).ReiniciarEstructura(new EventHandler((ss, aa) => {
                        if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CentroCosto != null) {
                            ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).ObtenerLineaPorId(((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CentroCosto.Id, false);
                        }
                    }), 0);
            }
            else {
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IsEnabled = false;
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).Filtro = string.Format("Id in (0)");
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).ReiniciarEstructura(new EventHandler((ss, aa) => {
                    
                }), 0);
            }
            if (_cuentaMayor.OperacionAdicional != null) {
                if (_cuentaMayor.OperacionAdicional.Clave == 3) {
                    CapturaPolizaDetalleComprobanteNacional _lcpdcn = null;
                    var _RecuperacionIVA = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA;
                    if (_RecuperacionIVA == null) {
                        _RecuperacionIVA = new CapturaPolizaDetalleRecuperacionIVA();
                    }
                    if (!_RecuperacionIVA.FechaFactura.HasValue) {
                        _RecuperacionIVA.FechaFactura = PolizaActual.Fecha;
                    }
                    if (_RecuperacionIVA.Proveedor == null && Proveedor != null) {
                        _RecuperacionIVA.Proveedor = new ProveedorDTO {
                            Id = Proveedor.Id,
                            Clave = Proveedor.Clave,
                            Nombre = Proveedor.Nombre,
                            Rfc = Proveedor.Rfc
                        };
                    }
                    if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT != null) {
                        if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales != null &&
                            ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales.Count > 0) {
                            // Only the first existing receipt is passed to the single-receipt
                            // popup.
                            _lcpdcn = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales[0];
                        }
                    }
                    String _folioCFDCXC = "";
                    if (this.PolizaActual != null && this.PolizaActual.TipoPoliza != null) {
                        _folioCFDCXC = String.Format("{0}{1}",
                                                        PolizaActual.TipoPoliza.Clave, PolizaActual.Clave);
                    }
                    ctrlCapturaPolizaRecuperacionIVA _popupRI =
                            new ctrlCapturaPolizaRecuperacionIVA(PolizaActual.Empresa.Id, PolizaActual.Sucursal.Id,
                            _RecuperacionIVA, IdEmpresaCatalogo, IdSucursalCatalogo, _lcpdcn, _folioCFDCXC, grdMovimientos.IndiceSeleccionado);
                    _popupRI.CerroPopup += new EventHandler((s, a) => {
                            CapturaPolizaDetalleRecuperacionIVA _novaNuevaPolizaRecuperacionIVA = (CapturaPolizaDetalleRecuperacionIVA)s;
                            ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA = _novaNuevaPolizaRecuperacionIVA;
                            ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Text = String.Format("{0} {1} {2}", 
                                (_novaNuevaPolizaRecuperacionIVA.Factura != null ? _novaNuevaPolizaRecuperacionIVA.Factura : ""),
                                (_novaNuevaPolizaRecuperacionIVA.FechaFactura.HasValue ? _novaNuevaPolizaRecuperacionIVA.FechaFactura.Value.ToString("ddMMyy") : ""),
                                                            _novaNuevaPolizaRecuperacionIVA.Proveedor != null ? (
                                                                _novaNuevaPolizaRecuperacionIVA.Proveedor.Nombre.Length > 10 ?
                                                                _novaNuevaPolizaRecuperacionIVA.Proveedor.Nombre.Substring(0, 10) :
                                                                _novaNuevaPolizaRecuperacionIVA.Proveedor.Nombre) : "");
                            ((CajaTexto)grdMovimientos.ObtenerControlColumna(2)).Text = _novaNuevaPolizaRecuperacionIVA.IVAGravado.ToString("#,##0.00");
                            ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Foco();
                            if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT == null) {
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT = new CapturasSAT();
                            }
                            ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales = new ListaCapturaPolizaDetalleComprobanteNacional();
                            // The popup returns at most one receipt, so the list is rebuilt with
                            // it and the count is set to 1.
                            if (_popupRI.ComprobanteNacional != null) {
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.ComprobantesNacionales.Add(_popupRI.ComprobanteNacional);
                                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CapturasSAT.NumeroComprobantesNacionales = 1;
                            }
                        });
                    _popupRI.Show();
                }
                if (_cuentaMayor.OperacionAdicional.Clave == 4 && EsPolizaCheque) {
                    if (ObtenerDatosChequera != null) {
                        ObtenerDatosChequera(this, new EventArgs());
                    }
                    String _dato = String.Format("{0} {1}", _numeroCheque, _nombreCheque);
                    if (!String.IsNullOrEmpty(_dato.Trim())) {
                        ((CajaTexto)grdMovimientos.ObtenerControlColumna(1)).Text = _dato;
                    }
                }
            }
            else {
                ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).RecuperacionIVA = null;
            }
        }

        /// <summary>
        /// Keyboard shortcuts in the amount boxes. C moves the value to the other box, D fills in
        /// the balancing amount, S puts in the account's current balance, F9 opens the account
        /// statement, T pastes and A opens the calculator.
        /// </summary>
        private void CapturadePolizas_CajaTexto_KeyDown(CajaTexto _txtOrigen, CajaTexto _txtDestino, KeyEventArgs e, String nuevoTexto) {
            // C waits 10 ms, then moves the typed value to the opposite box. For example, a value
            // in the charge box goes to the credit box.
            if (e.Key == Key.C) { ///Clona
                const Int32 TIME = 10;
                Tools.TimerUnaSolaVez(TIME, new EventHandler((s, aa) => {
                        CambioCargoAbono(_txtOrigen, _txtDestino, nuevoTexto);
                        e.Handled = true;
                    }));
            }
            // D sums every row except the selected one. The selected row is removed from the list
            // before summing.
            if (e.Key == Key.D) { ///Cuadra
                ListaCapturaPolizaDetalle _lista = grdMovimientos.ObtenerListaDatos();
                CapturaPolizaDetalle _itemSelec = (CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado;
                _lista.Remove(_itemSelec);
                Decimal cargos = _lista.Select(f => f.ImporteCargo).Sum();
                Decimal abonos = _lista.Select(f => f.ImporteAbono).Sum();
                Decimal dif = abonos - cargos;
                Decimal dif2 = cargos - abonos;
                Decimal falta = 0; ;
                // In the charge box, the gap is credits minus charges, and in the credit box the
                // reverse. For example, other rows charging 500 and crediting 1200 put 700 in the
                // charge box.
                falta = _txtOrigen.Name == "txtCargo" ? dif : dif2; //Cargo o Abono
                // The amount is rounded to two places, written to Text, Valor and ValorAnterior,
                // and the other box is cleared.
                falta = Convert.ToDecimal(falta.ToString("0.00"));
                _txtOrigen.Text = falta.ToString("0.00");
                _txtOrigen.Valor = falta.ToString("0.00");
                _txtOrigen.ValorAnterior = falta.ToString("0.00");
                _txtDestino.Text = "";
                _txtDestino.Valor = "";
                _txtDestino.ValorAnterior = "";
                return;
            }
            // S asks for the current balance of the row's account for the póliza's year, company
            // and branch and writes it into the box.
            if (e.Key == Key.S) {
                PopupEstadoCuentaContable _estadoCuentaCuentaContable = new PopupEstadoCuentaContable(((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable, PolizaActual.Fecha.Year,
                    PolizaActual.Empresa.Id, PolizaActual.Sucursal.Id);
                _estadoCuentaCuentaContable.ObtenerSaldoActual(new EventHandler((s, aa) => {
                        _txtOrigen.Text = s.ToString();
                    }));
                return;
            }
            // F9 opens the statement popup only with PuedeVerEstadoCuenta. Importing writes the
            // balance into the box, and closing refocuses it after 100 ms. Without that permission
            // an error alert is shown and the box is refocused.
            if (e.Key == Key.F9) {
                if (PuedeVerEstadoCuenta) {
                    PopupEstadoCuentaContable ItemEstadoCuentaCuentaContable = new PopupEstadoCuentaContable(((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).
                            CuentaContable, PolizaActual.Fecha.Year, PolizaActual.Empresa.Id, PolizaActual.Sucursal.Id);
                    ItemEstadoCuentaCuentaContable.ImportarSaldoActual += new EventHandler((s, a) => { _txtOrigen.Text = s.ToString(); });
                    ItemEstadoCuentaCuentaContable.Closing += new EventHandler<CancelEventArgs>((s, a) => {
                        Tools.TimerUnaSolaVez(100, new EventHandler((ss, aa) => { _txtOrigen.Foco(0); }));
                        });
                    ItemEstadoCuentaCuentaContable.Show();
                }
                else {
                    String _mensaje = "Acceso denegado al Estado de Cuenta, consulte al Administrador del sistema.";
                    enumTipoAlerta _TipoAviso = enumTipoAlerta.Error;
                    enumTipoSecuenciaBotones _TipoOpcion = enumTipoSecuenciaBotones.Aceptar;
                    EventHandler _Aceptar = new EventHandler((s, a) => { _txtOrigen.Foco(0); });
                    CajaAlerta.Mostrar(_mensaje, _TipoAviso, _TipoOpcion, _Aceptar);
                }
            }
            if (e.Key == Key.T) {
                // T replaces the box text with the clipboard text.
                _txtOrigen.Text = Clipboard.GetText();
                return;
            }
            // A opens the calculator. Its result is written into the box, and focus returns to it
            // either way.
            if (e.Key == Key.A) {
                e.Handled = true;
                EventHandler _focoAlCerrar = new EventHandler((cs, ca) => {
                        _txtOrigen.Focus();
                    });
                EventHandler _aceptarResultadoSC = new EventHandler((ts, ta) => {
                    if (_txtOrigen != null) {
                            _txtOrigen.Text = ts.ToString();
                            _txtOrigen.Focus();
                        }
                    });
                CtrlCalculadora.Mostrar(_focoAlCerrar, _aceptarResultadoSC);
                return;
            }
        }

        /// <summary>
        /// Moves the value into _txtDestino and enables it, then clears and disables _txtOrigen.
        /// The destination is the last editor only when the cost-center editor is disabled.
        /// </summary>
        private void CambioCargoAbono(CajaTexto _txtOrigen, CajaTexto _txtDestino, String nuevoTexto) {
            ctrlNivel ctrlNivel1 = (ctrlNivel)grdMovimientos.ObtenerControlColumna(4);
            _txtDestino.IsEnabled = true;
            _txtDestino.EsUltimoControlEditor = ctrlNivel1.IsEnabled ? false : true;
            _txtDestino.Text = nuevoTexto;
            _txtDestino.Valor = nuevoTexto;
            _txtOrigen.Text = "";
            _txtOrigen.Valor = "";
            _txtOrigen.ValorAnterior = "";
            _txtOrigen.IsEnabled = false;
            _txtOrigen.EsUltimoControlEditor = false;
            _txtDestino.Focus();
        }

        /// <summary>
        /// Reports the selected row's account name, or an empty string when there is no row or the
        /// account has Id 0.
        /// </summary>
        private void NombreCuentaContableGrid() {
            if (NombreCuentaSeleccionada != null) {
                String _cuenta = "";
                if (grdMovimientos.ItemSeleccionado != null && ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable != null) {
                    if (((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable.Id > 0) {
                        _cuenta = ((CapturaPolizaDetalle)grdMovimientos.ItemSeleccionado).CuentaContable.Nombre;
                    }
                }
                NombreCuentaSeleccionada(_cuenta, new EventArgs());
            }
        }

        /// <summary>
        /// Reports IndiceSeleccionado, or 0 when no row is selected.
        /// </summary>
        private void RenglonSeleccionadoGrid() {
            if (RenglonSeleccionado != null) {
                Int32 _posicion = 0;
                if (grdMovimientos.ItemSeleccionado != null) {
                    _posicion = grdMovimientos.IndiceSeleccionado;
                }
                RenglonSeleccionado(_posicion, new EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds the editors for a company in a fixed order: the account editor, then the
        /// cost-center editor, then the cost-center tree through ObtenerCICG, and finally the
        /// callback. Nothing happens when the account editor is missing.
        /// </summary>
        public void ReiniciarEstructuraCtrlNivel(Int32 idEmpresa, Int32 idSucursal, EventHandler _callback = null) {
            if (((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)) != null) {
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Filtro = String.Format("Empresa.Id={0}", idEmpresa);
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).IdEmpresa = idEmpresa;
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).IdSucursal = idSucursal;
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).Principal = _principal;
                ((ctrlNivel)grdMovimientos.ObtenerControlColumna(0)).ReiniciarEstructura(new EventHandler((ss, aa) => {
                        if (((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)) != null) {
                            ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).Filtro = "Empresa.Id=" + idEmpresa;
                            ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).IdEmpresa = IdEmpresa;
                            ((ctrlNivel)grdMovimientos.ObtenerControlColumna(4)).ReiniciarEstructura(new EventHandler((sss, aaa) => {
                                    // The cost-center tree loads last, so _listaCICG is filled
                                    // before the caller's callback runs.
                                    ObtenerCICG(idEmpresa, new EventHandler((sc, sa) => {
                                            if (_callback != null) {
                                                _callback(this, new EventArgs());
                                            }
                                        }));
                                }), 0);
                        }
                        else {
                            // Without a cost-center editor, the callback runs right after the
                            // account editor is rebuilt.
                            if (_callback != null) {
                                _callback(this, new EventArgs());
                            }
                        }
                    }), 0);
            }
        }

        /// <summary>
        /// Hands the grid's data list to the host through GrabarCapturaPoliza. The save itself
        /// happens in the handler.
        /// </summary>
        private void GrabarEntidad() {
            if (GrabarCapturaPoliza != null) {
                GrabarCapturaPoliza(grdMovimientos.ObtenerListaDatos(), new EventArgs());
            }
        }

        /// <summary>
        /// Saves one row only when it is not null and the enclosing page is in Mantenimiento. A
        /// header snapshot carries the póliza id, company, branch, date split into year, month and
        /// day, and state, with an empty detail list.
        /// </summary>
        public void GuardarCapturaPolizaDetalle(CapturaPolizaDetalle _cpd) {
            if (_cpd != null && PaginaBase.Mantenimiento) {
                _cpd.CapturaPolizaCliente = new Core.CapturaPoliza {
                    Id = this.PolizaActual.Id,
                    Empresa = new EmpresaDTO { Id = this.PolizaActual.Empresa.Id },
                    Sucursal = new SucursalDTO { Id = this.PolizaActual.Sucursal.Id },
                    Fecha = this.PolizaActual.Fecha,
                    FechaAnio = this.PolizaActual.Fecha.Year,
                    FechaMes = this.PolizaActual.Fecha.Month,
                    FechaDia = this.PolizaActual.Fecha.Day,
                    CapturaPolizaDetalle = new ListaCapturaPolizaDetalle(),
                    Estado = this.PolizaActual.Estado
                };
                // Amounts are rounded by formatting and parsing back. For example, 1234.567
                // becomes 1,234.57 and then 1234.57 under a culture with comma grouping and point
                // decimals.
                _cpd.ImporteCargo = Convert.ToDecimal(_cpd.ImporteCargo.ToString("#,##0.00"));
                _cpd.ImporteCargoAnterior = Convert.ToDecimal(_cpd.ImporteCargoAnterior.ToString("#,##0.00"));
                _cpd.ImporteAbono = Convert.ToDecimal(_cpd.ImporteAbono.ToString("#,##0.00"));
                _cpd.ImporteAbonoAnterior = Convert.ToDecimal(_cpd.ImporteAbonoAnterior.ToString("#,##0.00"));
                ServiciosCapturaPoliza.GuardarActualizarCapturaPolizaDetalle(_cpd, new EventHandler((ss, aa) => {
                        // After the save, the order is resent first. Then the server's Id,
                        // CapturasSAT Id and, when present, CarteraCXP Id are written back into
                        // the row.
                        ReorganizarOrdenDetalle(
                             new EventHandler(
                                (rs, ra) => {
                                    // The row is found at Orden - 1 in FuenteDatos, using the
                                    // Orden that ReorganizarOrdenDetalle has just assigned.
                                    CapturaPolizaDetalle _cpdGuardado = (CapturaPolizaDetalle)ss;
                                    ((ListaCapturaPolizaDetalle)grdMovimientos.FuenteDatos)[_cpd.Orden - 1].Id = _cpdGuardado.Id;
                                    if (((ListaCapturaPolizaDetalle)grdMovimientos.FuenteDatos)[_cpd.Orden - 1].CapturasSAT == null) {
                                        ((ListaCapturaPolizaDetalle)grdMovimientos.FuenteDatos)[_cpd.Orden - 1].CapturasSAT = new CapturasSAT();
                                    }
                                    ((ListaCapturaPolizaDetalle)grdMovimientos.FuenteDatos)[_cpd.Orden - 1].CapturasSAT.Id = _cpdGuardado.CapturasSAT.Id;
                                    if (_cpdGuardado.CarteraCXP != null) {
                                        ((ListaCapturaPolizaDetalle)grdMovimientos.FuenteDatos)[_cpd.Orden - 1].CarteraCXP.Id = _cpdGuardado.CarteraCXP.Id;
                                    }
                                }));
                    }));
            }
        }

        /// <summary>
        /// Returns charges minus credits across the data rows; 0 means the póliza balances. For
        /// example, charges of 100 against credits of 60 and 40 give 0. It also renumbers Orden
        /// from 1, and returns 0 when FuenteDatos is null.
        /// </summary>
        private Decimal SumarTotalCapturado() {
            decimal _cargotmp = 0;
            decimal _abonotmp = 0;
            if (this.grdMovimientos.FuenteDatos != null) {
                int _numregtmp = 1;
                ListaCapturaPolizaDetalle _lista = grdMovimientos.ObtenerListaDatos();
                foreach (CapturaPolizaDetalle _aux in _lista) {
                    _cargotmp += _aux.ImporteCargo;
                    _abonotmp += _aux.ImporteAbono;
                    _aux.Orden = _numregtmp;
                    _numregtmp++;
                }
            }
            return _cargotmp - _abonotmp;
        }

        /// <summary>
        /// Follows Padre links up to the account without a parent and returns it. Null input
        /// returns null.
        /// </summary>
        private CuentaContable ObtenerCuentaMayor(CuentaContable _cuenta) {
            CuentaContable _cuentaMayor = null;
            if (_cuenta != null) {
                if (_cuenta.Padre == null) {
                    _cuentaMayor = _cuenta;
                }
                else {
                    _cuentaMayor = ObtenerCuentaMayor(_cuenta.Padre);
                }
            }
            return _cuentaMayor;
        }

        /// <summary>
        /// Loads the company's cost centers, builds their trees and adds the roots to _listaCICG.
        /// If the request fails nothing is added, but the callback still runs.
        /// </summary>
        private void ObtenerCICG(Int32 idEmpresa, EventHandler callback = null) {
            new AjaxRequest {
                Uri = "Contabilidad/ObtenerCICG",
                Params = new Dictionary<String, Object>() { { "idEmpresa", idEmpresa } },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) => {
                        if (a.Error == null) {
                            ListaCentroCosto _listaCICGAux = (ListaCentroCosto)JsonManager.ConvertJsonToObject(typeof(ListaCentroCosto), a.Result);
                            // Only centers without a parent are added to _listaCICG. Their
                            // descendants hang from Hijos.
                            foreach (var _padre in _listaCICGAux.Where(f => f.Padre == null).ToList()) {
                                _padre.Hijos = ObtenerHijosCentroCosto(_padre, _listaCICGAux);
                                _listaCICG.Add(_padre);
                            }
                        }
                        if (callback != null) {
                            callback(null, new EventArgs());
                        }
                    })
            }.Request();
        }

        /// <summary>
        /// Returns the direct children of _padre found in the flat list, each with its own children
        /// attached recursively.
        /// </summary>
        private ListaCentroCosto ObtenerHijosCentroCosto(CentroCosto _padre, ListaCentroCosto _list) {
            ListaCentroCosto listaHijos = new ListaCentroCosto();
            foreach (CentroCosto _hijo in _list.Where(f => f.Padre != null).Where(f => f.Padre.Id == _padre.Id).ToList()) {
                _hijo.Hijos = ObtenerHijosCentroCosto(_hijo, _list);
                listaHijos.Add(_hijo);
            }
            return listaHijos;
        }

        /// <summary>
        /// True when the center's class is among the ids, or when any descendant's is. For example,
        /// a root without a class whose grandchild has class 2 matches {2}.
        /// </summary>
        private Boolean TieneClaseCentro(CentroCosto _centro, List<Int32> _idsClases) {
            Boolean tiene = false;
            if (_centro.Clase != null) {
                if (_idsClases.Where(f => f == _centro.Clase.Id).Count() > 0) {
                    tiene = true;
                }
            }
            if (!tiene) {
                if (_centro.Hijos != null) {
                    foreach (var _hijo in _centro.Hijos) {
                        if (TieneClaseCentro(_hijo, _idsClases)) {
                            return true;
                        }
                    }
                }
            }
            return tiene;
        }

        #endregion Metodos

        #region Metodos Publicos
        /// <summary>
        /// Numbers are 1-based, as in the rest of the grid calls.
        /// </summary>
        public void SeleccionarRenglon(Int32 numRenglon) {
            grdMovimientos.SeleccionarRenglon(numRenglon);
        }
        /// <summary>
        /// Pone el foco en el grid.
        /// </summary>
        public void Foco(Int32 milisegundos = 1500) {
            grdMovimientos.Foco(milisegundos);
        }
        #endregion Metodos Publicos
    }
}
