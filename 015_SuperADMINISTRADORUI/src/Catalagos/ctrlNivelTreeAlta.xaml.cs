/*
 * Shows a popup that creates or renames one node of a level tree whose kind comes from
 * enumTipoNivel, below a given parent node. The constructor wires the controls and picks the icon.
 * Loaded sets the title and then does one of three things: fills the fields for an edit, saves a
 * fixed entry at once, or asks the server for the next free key. A save is a chain of callbacks:
 * ValidaClave checks the key and, for several types, that it is unused, then ValidaNombre checks
 * the name, and only then does MetodoGuardar post the node as Base64-encoded JSON to
 * Control/AltaCambioItemNivel. The result reaches the caller through DespuesGuardar or
 * ItemExistente before the popup closes, and _guardando blocks overlapping saves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlNivelTreeAlta : Popup
    {
        /// <summary>
        /// In create mode this is the node the new item goes under. In change mode it is the item
        /// being edited: its Id, Clave and Nombre fill the form and are sent back.
        /// </summary>
        private ItemNivel _itemPadre;
        private enumTipoNivel _tipoNivel;
        /// <summary>
        /// True for change mode (rename an existing item), false for create mode. It decides the
        /// title prefix, which fields are editable, and whether the key checks are skipped.
        /// </summary>
        private bool _cambio;
        /// <summary>
        /// Maximum number of key digits. It is applied to txtClave.Longitud and repeated in the
        /// key's help text.
        /// </summary>
        private int _maxLongitud;
        /// <summary>
        /// Read only when saving a GeneraPoliza item, where it becomes the "extra" request value
        /// "1" or "0".
        /// </summary>
        private bool _esCheque;
        /// <summary>
        /// Set while a save request is in flight. MetodoGuardar will not start another save until
        /// the server response clears it.
        /// </summary>
        private bool _guardando;
        /// <summary>
        /// Last CuentaContable key for which a duplicate alert was shown. It stops repeated alerts
        /// when the key field loses focus again with the same value. MetodoGuardar resets it to 0
        /// so a save always reports the duplicate.
        /// </summary>
        private Int32 _cuentaMensaje;
        /// <summary>
        /// Optional. After a successful save its CuentasEmpresas is replaced by an empty
        /// dictionary.
        /// </summary>
        private Principal _principal;
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Raised after a successful save, with the saved ItemNivel as sender and an empty
        /// EventArgs.
        /// </summary>
        public event EventHandler DespuesGuardar;
        /// <summary>
        /// Raised with a null sender when a key or name lookup finds an existing item, or when the
        /// server rejects the save.
        /// </summary>
        public event EventHandler ItemExistente;

        #region CONSTRUCTOR
        /// <summary>
        /// tipoNivel chooses the services, title and icon used. itemPadre must not be null, because
        /// the constructor and every later step read its fields.
        /// </summary>
        public ctrlNivelTreeAlta(enumTipoNivel tipoNivel, ItemNivel itemPadre, int maxLongitud, bool cambio = false, bool esCheque = false, Principal principal = null)
        {
            InitializeComponent();
            _itemPadre = itemPadre;
            _tipoNivel = tipoNivel;
            _cambio = cambio;
            _maxLongitud = maxLongitud;
            _guardando = false;
            _esCheque = esCheque;
            Principal = principal;
            // Field filling is deferred to Loaded, so the visual tree exists before values and
            // focus are set.
            Loaded += ctrlNivelTreeAlta_Loaded;
            // Accept and leaving the key field both go through ValidaClave. Leaving the field
            // passes no callback, so it can only raise an alert and never saves.
            btnAceptar.Boton_Click += (s, a) => MetodoGuardar();
            btnCancelar.Boton_Click += (s, a) => Close();
            txtClave.LostFocus += (s, a) => ValidaClave();
            txtClave.Longitud = maxLongitud;
            // Pressing the A key in the key box asks the server for the next free key instead of
            // typing it.
            txtClave.CajaTexto_KeyDown += (s, a) => { if (a.Key == Key.A) BuscarClaveSiguiente(); };
            CargarPredefinidos();
            // The balance-nature combo is shown only when creating a CuentaContable whose parent
            // is not itself a CuentaContable, that is, a first-level account. MetodoGuardar
            // applies the same condition to require a choice.
            cboNaturalezadelSaldo.Visibility = tipoNivel == enumTipoNivel.CuentaContable && _itemPadre.Tipo != _tipoNivel ? Visibility.Visible : Visibility.Collapsed;
            // The keyboard navigation chain includes the combo only when it is visible. Otherwise
            // the name box jumps straight to Accept.
            if (tipoNivel == enumTipoNivel.CuentaContable && _itemPadre.Tipo != _tipoNivel)
            {
                txtNombre.ControlSiguiente = cboNaturalezadelSaldo;
                cboNaturalezadelSaldo.ControlAnterior = txtNombre;
                cboNaturalezadelSaldo.ControlSiguiente = btnAceptar;
                btnAceptar.ControlAnterior = cboNaturalezadelSaldo;
            }
            else
            {
                txtNombre.ControlSiguiente = btnAceptar;
                btnAceptar.ControlAnterior = txtNombre;
            }
        }

        private void ctrlNivelTreeAlta_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the balance-nature combo on every Loaded event.
            cargarCombos();
            // Builds the window title again and overwrites the one CargarPredefinidos set in the
            // constructor. It also covers GeneraPoliza, GeneraAsiento and LineaComision.
            // TitularCliente, TitularProveedor and any other value keep just the "Alta de " or
            // "Cambio de " prefix.
            string _titulo = _cambio ? "Cambio de " : "Alta de ";
            switch (_tipoNivel)
            {
                case enumTipoNivel.ActivoFijo:
                    _titulo = _titulo + "Activo Fijo";
                    break;
                case enumTipoNivel.CuentaContable:
                    _titulo = _titulo + "Cuenta Contable";
                    break;
                case enumTipoNivel.CentroCosto:
                    _titulo = _titulo + "Centro Costo";
                    break;
                case enumTipoNivel.CuentaTesoreria:
                    _titulo = _titulo + "Cuenta de Tesorería";
                    break;
                case enumTipoNivel.GeneraPoliza:
                    _titulo = _titulo + "Póliza Generar";
                    break;
                case enumTipoNivel.GeneraAsiento:
                    _titulo = _titulo + "Asiento Contable";
                    break;
                case enumTipoNivel.LineaComision:
                    _titulo = _titulo + "Línea de Comisión";
                    break;
                case enumTipoNivel.TitularCliente:
                    break;
                case enumTipoNivel.TitularProveedor:
                    break;
                default:
                    break;
            }
            fsTitulo.Etiqueta = _titulo;
            Titulo = _titulo;
            // The field setup runs through Tools.TimerUnaSolaVez with a 100 argument, after the
            // title is set.
            Tools.TimerUnaSolaVez(100, (ss, aa) =>
            {
                lblLineaPadre.Text = _itemPadre.ToolTipRender;
                // In change mode the key is shown but locked, because MetodoGuardar sends only Id,
                // Nombre and Tipo for an edit. Focus goes to the name.
                if (_cambio)
                {
                    txtClave.Text = _itemPadre.Clave.ToString();
                    txtNombre.Text = _itemPadre.Nombre;
                    txtClave.Habilitar = false;
                    txtNombre.Foco(100);
                }
                else if (_tipoNivel == enumTipoNivel.GeneraAsiento)
                {
                    txtClave.Text = 99.ToString();
                    txtNombre.Text = "Sin Código Contable";
                    MetodoGuardar();
                }
                else
                {
                    BuscarClaveSiguiente();
                }
                // The help text states the digit limit, for example 4 gives "Clave del Nivel (4
                // dígitos)...".
                txtClave.TextoAyuda = "Clave del Nivel (" + _maxLongitud + " dígitos). Teclee la Letra \"A\" de alta para obtener la clave siguiente.";
            });
        }

        private void cargarCombos()
        {
            // Option ids 1 and 2 are the values MetodoGuardar sends as "extra". Id 0 means nothing
            // is selected.
            AgregarItemCombo(cboNaturalezadelSaldo, 1, "Deudora.");
            AgregarItemCombo(cboNaturalezadelSaldo, 2, "Acreedora.");
        }

        /// <summary>
        /// Appends one entry to the combo's ListaConsultaGenerica, creating that list the first
        /// time. ClaveNombre joins id and text, for example 1 and "Deudora." give "1 Deudora.".
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = id.ToString(),
                Nombre = nombre,
                ClaveNombre = string.Format("{0} {1}", id, nombre)
            });
        }

        #endregion

        /// <summary>
        /// Sets the icon and a first title from the type. Only four types add an image file name to
        /// the folder path. Loaded later replaces the title.
        /// </summary>
        private void CargarPredefinidos()
        {
            string xaml = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/ctrlNivelTree/";
            string _titulo = _cambio ? "Cambio de " : "Alta de ";
            switch (_tipoNivel)
            {
                case enumTipoNivel.CuentaContable:
                    xaml = xaml + "CuentaContable.png";
                    _titulo = _titulo + "Cuenta Contable";
                    break;
                case enumTipoNivel.CentroCosto:
                    xaml = xaml + "CentroCosto.png";
                    _titulo = _titulo + "Centro Costo";
                    break;
                case enumTipoNivel.ActivoFijo:
                    xaml = xaml + "ActivoFijo.png";
                    _titulo = _titulo + "Activo Fijo";
                    break;
                case enumTipoNivel.CuentaTesoreria:
                    xaml = xaml + "CuentaTesoreriaNivel.png";
                    _titulo = _titulo + "Cuenta de Tesorería";
                    break;
            }
            Icono.Source = new BitmapImage(new Uri(xaml, UriKind.Relative));
            Titulo = _titulo;
        }

        /// <summary>
        /// Shows the busy indicator and asks for the next free key. The callback's sender is the
        /// key, which is written into txtClave before focus returns there.
        /// </summary>
        private void BuscarClaveSiguiente()
        {
            busy_alta_cuenta.IsBusy = true;
            BuscaClaveSiguienteEntidad((s, a) =>
            {
                busy_alta_cuenta.IsBusy = false;
                txtClave.Text = s.ToString();
                txtClave.Foco(100);
            });
        }

        /// <summary>
        /// Sends the next-key request to the service for the type. The parent id is passed only
        /// when the parent node is of the same type, otherwise 0; for example a CentroCosto under a
        /// CuentaContable node asks with parent 0. ActivoFijo and CuentaTesoreria also pass the
        /// branch id (IdSucursal). GeneraPoliza answers 99 locally without a request.
        /// </summary>
        private void BuscaClaveSiguienteEntidad(EventHandler callback = null)
        {
            switch (_tipoNivel)
            {
                case enumTipoNivel.CuentaContable:
                    ServiciosCuentaContable.BuscarClaveSiguiente(_itemPadre.IdEmpresa, _itemPadre.Tipo == enumTipoNivel.CuentaContable ? _itemPadre.Id : 0, callback);
                    break;
                case enumTipoNivel.CentroCosto:
                    ServiciosCentroCosto.BuscarClaveSiguiente(_itemPadre.IdEmpresa, _itemPadre.Tipo == enumTipoNivel.CentroCosto ? _itemPadre.Id : 0, callback);
                    break;
                case enumTipoNivel.ActivoFijo:
                    ServiciosActivoFijo.BuscarClaveSiguiente(_itemPadre.IdEmpresa, _itemPadre.IdSucursal, _itemPadre.Tipo == enumTipoNivel.ActivoFijo ? _itemPadre.Id : 0, callback);
                    break;
                case enumTipoNivel.GeneraPoliza:
                    if (callback != null) callback.Invoke(99, new EventArgs());
                    break;
                case enumTipoNivel.LineaComision:
                    ServiciosLineaComision.BuscarClaveSiguiente(_itemPadre.Tipo == enumTipoNivel.LineaComision ? _itemPadre.Id : 0, callback);
                    break;
                case enumTipoNivel.CuentaTesoreria:
                    ServiciosCuentaTesoreria.BuscarClaveSiguiente(_itemPadre.IdEmpresa, _itemPadre.IdSucursal, _itemPadre.Tipo == enumTipoNivel.CuentaTesoreria ? _itemPadre.Id : 0, callback);
                    break;
                // TitularCliente and TitularProveedor make no request here, so the callback is not
                // run for them.
                case enumTipoNivel.TitularCliente:
                    break;
                case enumTipoNivel.TitularProveedor:
                    break;
            }
        }

        /// <summary>
        /// Order matters: key check, then name check, then the controls check and the in-flight
        /// guard, and only then the request. Any step that fails shows its own alert and does not
        /// call the next step, so nothing is sent.
        /// </summary>
        private void MetodoGuardar()
        {
            _cuentaMensaje = 0;
            ValidaClave((sa, cv) =>
            {
                ValidaNombre((ns, na) =>
                {
                    // The !_guardando test drops a second Accept while the first request is still
                    // pending. Tools.ValidarControles(busy_alta_cuenta) must also return true.
                    if (Tools.ValidarControles(busy_alta_cuenta) && !_guardando)
                    {
                        busy_alta_cuenta.IsBusy = true;
                        _guardando = true;
                        string extra = "";
                        // ValidaClave passes the parsed key as the callback sender, so this cast
                        // always sees an int.
                        int clave = (int)sa;
                        // A first-level CuentaContable requires a balance nature. Both flags are
                        // cleared before the alert, so the user can pick one and press Accept
                        // again.
                        if (_tipoNivel == enumTipoNivel.CuentaContable && _itemPadre.Tipo != _tipoNivel && cboNaturalezadelSaldo.SelectedId == 0)
                        {
                            busy_alta_cuenta.IsBusy = false;
                            _guardando = false;
                            CajaAlerta.Mostrar("Debe Indicar la Naturaleza de la Cuenta Contable.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                            {
                                cboNaturalezadelSaldo.Foco(100);
                            }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                        }
                        else
                        {
                            // Sends the chosen nature id, "1" or "2", as the "extra" parameter.
                            if (_tipoNivel == enumTipoNivel.CuentaContable && _itemPadre.Tipo != _tipoNivel && cboNaturalezadelSaldo.SelectedId > 0)
                            {
                                extra = cboNaturalezadelSaldo.SelectedId.ToString();
                            }
                            ItemNivel itemNivel = new ItemNivel();
                            // An edit sends only Id, Nombre and Tipo. The key and the tree
                            // position of the existing item are not sent.
                            if (_cambio)
                            {
                                itemNivel.Id = _itemPadre.Id;
                                itemNivel.Nombre = txtNombre.Text;
                                itemNivel.Tipo = _tipoNivel;
                            }
                            else
                            {
                                // The new item is linked to its parent only when the parent has
                                // the same type; otherwise it starts a new tree at level 1. For
                                // example, a CuentaContable parent with Id 15 and NumeroNivel 2
                                // gives IdPadre 15 and NumeroNivel 3, while a parent of another
                                // type gives IdPadre 0 and NumeroNivel 1.
                                var padre = _itemPadre.Tipo == _tipoNivel ? _itemPadre.Id : 0;
                                var numeroNivel = _itemPadre.Tipo == _tipoNivel ? _itemPadre.NumeroNivel + 1 : 1;
                                // GeneraAsiento is always linked to its parent's Id, whatever the
                                // parent's type, yet still counts as level 1.
                                if (_tipoNivel == enumTipoNivel.GeneraAsiento)
                                {
                                    padre = _itemPadre.Id;
                                    numeroNivel = 1;
                                }
                                // NivelTree is the display depth and is always the parent's
                                // NivelTree plus 1, even when IdPadre is 0.
                                itemNivel = new ItemNivel()
                                {
                                    Id = _cambio ? _itemPadre.Id : 0,
                                    Clave = clave,
                                    Nombre = txtNombre.Text,
                                    IdEmpresa = _itemPadre.IdEmpresa,
                                    IdSucursal = _itemPadre.IdSucursal,
                                    IdPadre = padre,
                                    NumeroNivel = numeroNivel,
                                    Tipo = _tipoNivel,
                                    NivelTree = _itemPadre.NivelTree + 1
                                };
                            }
                            // Clearing these references keeps the linked parent and child nodes
                            // out of the JSON payload.
                            itemNivel.ItemPadre = null;
                            itemNivel.ItemHijoExpandir = null;
                            // For GeneraPoliza, "extra" carries the cheque flag and replaces any
                            // earlier value.
                            if (_tipoNivel == enumTipoNivel.GeneraPoliza) extra = _esCheque ? "1" : "0";
                            // The node travels as JSON and then Base64 in "strNivelTree". The
                            // server answers with a ServerResult whose message is also Base64.
                            AjaxRequest ajax = new AjaxRequest
                            {
                                Uri = "Control/AltaCambioItemNivel",
                                Params = new System.Collections.Generic.Dictionary<string, object> {
                            { "strNivelTree", VelleLio.Silverlight.Base.Security.Base64Encode(JsonManager.ConvertObjectToJSON(itemNivel)) },
                            { "extra", extra }
                    },
                                AjaxResponse = (s, a) =>
                                {
                                    // The guard and the busy indicator are cleared before the
                                    // result is checked. If a.Error is set, nothing else happens
                                    // and the popup stays open for another try.
                                    _guardando = false;
                                    busy_alta_cuenta.IsBusy = false;
                                    if (a.Error == null)
                                    {
                                        ServerResult serverResultExistencia = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                        if (serverResultExistencia.success)
                                        {
                                            if(Principal!=null)
                                            {
                                                // The empty dictionary replaces whatever per-company
                                                // lists Principal held before the save.
                                                Principal.CuentasEmpresas = new System.Collections.Generic.Dictionary<int, ListaCuentaContableCombo>();
                                            }
                                            // On success the message decodes to the stored
                                            // ItemNivel. NivelTree is set locally, using the same
                                            // rule as the request.
                                            ItemNivel itemPosterior = (ItemNivel)JsonManager.ConvertJsonToObject(typeof(ItemNivel), VelleLio.Silverlight.Base.Security.Base64Decode(serverResultExistencia.message));
                                            itemPosterior.NivelTree = _itemPadre.NivelTree + 1;
                                            // For an edit, the caller gets its own node object
                                            // back, with only Nombre changed, instead of the
                                            // server's copy.
                                            if (_cambio)
                                            {
                                                itemPosterior = _itemPadre;
                                                itemPosterior.Nombre = txtNombre.Text;
                                            }
                                            if (DespuesGuardar != null) DespuesGuardar.Invoke(itemPosterior, new EventArgs());
                                            Close();
                                        }
                                        else
                                        {
                                            // A rejected save shows the server's message. When the
                                            // user accepts it, ItemExistente is raised and the
                                            // popup closes without DespuesGuardar.
                                            string m = serverResultExistencia.message;
                                            CajaAlerta.Mostrar(m, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (se, ae) =>
                                            {
                                                if (ItemExistente != null) ItemExistente.Invoke(null, new EventArgs());
                                                Close();
                                            }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                        }
                                    }
                                }
                            };
                            ajax.Request();
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Parses and checks the key. For most types it then asks the server whether the key is
        /// already used under the same parent. The callback runs only when the key is accepted,
        /// with the int key as sender. Non-numeric text, 0 or negative values only show "Clave no
        /// valida" and focus the field again.
        /// </summary>
        private void ValidaClave(EventHandler callBack = null)
        {
            int _clave = 0;
            if (Int32.TryParse(txtClave.Text, out _clave))
            {
                if (_clave > 0)
                {
                    switch (_tipoNivel)
                    {
                        case enumTipoNivel.CuentaContable:
                            // In change mode the key is locked and belongs to the edited item, so
                            // the lookup is skipped, but only when a callback is waiting. A
                            // LostFocus check in change mode still queries the server.
                            if (_cambio && callBack != null)
                            {
                                callBack.Invoke(_clave, new EventArgs());
                            }
                            else
                            {
                                var padre = _itemPadre.Tipo == enumTipoNivel.CuentaContable ? _itemPadre.Id : 0;
                                ServiciosCuentaContable.BuscarNombreCuentaPorClave(_itemPadre.IdEmpresa, padre, _clave, (ss, aa) =>
                                {
                                    // The lookup returns the existing item's name, and a string
                                    // longer than one character counts as taken. For example, ""
                                    // or a single character lets the key through, while "Bancos"
                                    // blocks it and appears in the alert.
                                    if (ss.ToString().Length > 1)
                                    {
                                        // The alert and ItemExistente fire only when this key was
                                        // not already reported since the last save attempt. The
                                        // key is remembered either way.
                                        if (_cuentaMensaje != _clave)
                                        {
                                            if (ItemExistente != null) ItemExistente.Invoke(null, new EventArgs());
                                            CajaAlerta.Mostrar("Ya existe una Cuenta con esa Clave: " + ss + ".", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                            {
                                                txtClave.Foco(100);
                                            }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                        }
                                        _cuentaMensaje = _clave;
                                    }
                                    else
                                    {
                                        if (callBack != null) callBack.Invoke(_clave, new EventArgs());
                                    }
                                });
                            }
                            break;
                        case enumTipoNivel.CentroCosto:
                            if (_cambio && callBack != null)
                            {
                                callBack.Invoke(_clave, new EventArgs());
                            }
                            else
                            {
                                var padre = _itemPadre.Tipo == enumTipoNivel.CentroCosto ? _itemPadre.Id : 0;
                                ServiciosCentroCosto.BuscarNombreCentroPorClave(_itemPadre.IdEmpresa, padre, _clave, (ss, aa) =>
                                {
                                    if (ss.ToString().Length > 1)
                                    {
                                        if (ItemExistente != null) ItemExistente.Invoke(null, new EventArgs());
                                        CajaAlerta.Mostrar("Ya existe un Centro de Costo con esa Clave: " + ss + ".", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                        {
                                            txtClave.Foco(100);
                                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                    }
                                    else
                                    {
                                        if (callBack != null) callBack.Invoke(_clave, new EventArgs());
                                    }
                                });
                            }
                            break;
                        // ActivoFijo has no change-mode shortcut: the lookup by company, branch
                        // and parent always runs, including for edits.
                        case enumTipoNivel.ActivoFijo:
                            int _padre = _itemPadre.Tipo == enumTipoNivel.ActivoFijo ? _itemPadre.Id : 0;
                            ServiciosActivoFijo.BuscarNombreActivoPorClave(_itemPadre.IdEmpresa, _itemPadre.IdSucursal, _padre, _clave, (ss, aa) =>
                            {
                                if (ss.ToString().Length > 1)
                                {
                                    if (ItemExistente != null) ItemExistente.Invoke(null, new EventArgs());
                                    CajaAlerta.Mostrar("Ya existe un Activo con esa Clave: " + ss + ".", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                    {
                                        txtClave.Foco(100);
                                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                }
                                else
                                {
                                    if (callBack != null) callBack.Invoke(_clave, new EventArgs());
                                }
                            });
                            break;
                        case enumTipoNivel.CuentaTesoreria:
                            if (_cambio && callBack != null)
                            {
                                callBack.Invoke(_clave, new EventArgs());
                            }
                            else
                            {
                                var padre = _itemPadre.Tipo == enumTipoNivel.CuentaTesoreria ? _itemPadre.Id : 0;
                                ServiciosCuentaTesoreria.BuscarNombreCuentaPorClave(_itemPadre.IdEmpresa, _itemPadre.IdSucursal, padre, _clave, (ss, aa) =>
                                {
                                    if (ss.ToString().Length > 1)
                                    {
                                        if (ItemExistente != null) ItemExistente.Invoke(null, new EventArgs());
                                        CajaAlerta.Mostrar("Ya existe una Cuenta con esa Clave: " + ss + ".", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                        {
                                            txtClave.Foco(100);
                                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                    }
                                    else
                                    {
                                        if (callBack != null) callBack.Invoke(_clave, new EventArgs());
                                    }
                                });
                            }
                            break;
                        // GeneraAsiento and GeneraPoliza accept any positive key without a server
                        // lookup.
                        case enumTipoNivel.GeneraAsiento:
                            if (callBack != null) callBack.Invoke(_clave, new EventArgs());
                            break;
                        case enumTipoNivel.GeneraPoliza:
                            if (callBack != null) callBack.Invoke(_clave, new EventArgs());
                            break;
                        case enumTipoNivel.LineaComision:
                            if (_cambio && callBack != null)
                            {
                                callBack.Invoke(_clave, new EventArgs());
                            }
                            else
                            {
                                var padre = _itemPadre.Tipo == enumTipoNivel.LineaComision ? _itemPadre.Id : 0;
                                ServiciosLineaComision.BuscarNombreCuentaPorClave(padre, _clave, (ss, aa) =>
                                {
                                    if (ss.ToString().Length > 1)
                                    {
                                        if (ItemExistente != null) ItemExistente.Invoke(null, new EventArgs());
                                        CajaAlerta.Mostrar("Ya existe una Linea con esa Clave: " + ss + ".", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                        {
                                            txtClave.Foco(100);
                                        }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                    }
                                    else
                                    {
                                        if (callBack != null) callBack.Invoke(_clave, new EventArgs());
                                    }
                                });
                            }
                            break;
                        // Any other type, for example TitularCliente, never calls back, so a save
                        // does not go past this step for it.
                        default:
                            break;
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Clave no valida", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                    {
                        txtClave.Foco(100);
                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                }
            }
            else
            {
                CajaAlerta.Mostrar("Clave no valida", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                {
                    txtClave.Foco(100);
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
            }
        }

        /// <summary>
        /// Requires a non-empty name. The error alert has no focus callback and the chain stops.
        /// Only CuentaContable also checks that the name is unused under the same parent. Other
        /// types call back at once with an empty string. MetodoGuardar ignores this callback's
        /// sender.
        /// </summary>
        private void ValidaNombre(EventHandler callBack = null)
        {
            if (string.IsNullOrEmpty(txtNombre.Text))
            {
                CajaAlerta.Mostrar("Debe Indicar Un Nombre.", enumTipoAlerta.Error);
            }
            else
            {
                switch (_tipoNivel)
                {
                    case enumTipoNivel.CuentaContable:
                        // As with the key, an edit skips the uniqueness check only when a callback
                        // is given.
                        if (_cambio && callBack != null)
                        {
                            callBack.Invoke("", new EventArgs());
                        }
                        else
                        {
                            var padre = _itemPadre.Tipo == enumTipoNivel.CuentaContable ? _itemPadre.Id : 0;
                            ServiciosCuentaContable.BuscarNombreCuentaPorNombre(_itemPadre.IdEmpresa, padre, txtNombre.Text, (ss, aa) =>
                            {
                                // Same rule as the key lookup: a returned name longer than one
                                // character means the name is already used, and the save stops
                                // with an alert that puts focus back on the name.
                                if (ss.ToString().Length > 1)
                                {
                                    if (ItemExistente != null) ItemExistente.Invoke(null, new EventArgs());
                                    CajaAlerta.Mostrar("Ya existe una Cuenta con ese Nombre: " + ss + ".", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                    {
                                        txtNombre.Foco(100);
                                    }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270);
                                }
                                else
                                {
                                    if (callBack != null) callBack.Invoke(ss.ToString(), new EventArgs());
                                }
                            });
                        }
                        break;
                    default:
                        if (callBack != null) callBack.Invoke("", new EventArgs());
                        break;
                }
            }
        }
    }
}
