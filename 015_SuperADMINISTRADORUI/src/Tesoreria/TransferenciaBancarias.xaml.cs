/*
 * Captures bank transfers between two treasury accounts: an origin account chosen from a level
 * tree filtered by company and branch, and a destination account chosen from a second tree that
 * can use a different company and branch. When the parent page finishes loading its requests, it
 * binds a blank TransferenciaBancaria, loads the branch lists for both company combos, rebuilds
 * both account trees, reloads the key list and asks the server for the next key. Choosing an
 * account in either tree fetches its details from the server and caches them in
 * _cuentaTesNivOrigen or _cuentaTesNivDest, together with a flag saying whether the account has no
 * children. Before each save, ctrlAP_AntesGrabarEntidad checks those flags, the currencies and the
 * exchange rate, copies the cached account data onto the bound entity and calls EjecutarGrabar.
 * After a save, and whenever a search returns a record, the entity is rebound and both trees are
 * moved to its accounts.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Web;
using SuperADMINISTRADOR.UI.Login;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using VelleLio.AyudanteServicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Datos.SADM;
using SuperADMINISTRADOR.UI.Reporte;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Constantes.Enumeradores;
using static SuperADMINISTRADOR.UI.Servicios.ServiciosTiposCambio;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class TransferenciaBancarias : PaginaBase
    {

        /// <summary>
        /// Set just before EjecutarGrabar and cleared in ctrlAP_DespuesGrabarEntidad. While it is
        /// true, ctrlAP_AntesGrabarEntidad ignores further save requests, so a double click cannot
        /// start a second save.
        /// </summary>
        private bool _grabando;
        private bool nuevo;
        /// <summary>
        /// Starts true. It is cleared in Chequeras_Loaded once a parent PaginaBase is found, and in
        /// ctrlAP_ResultadoBusqueda. While it is true, the first search result always takes the
        /// path that rebuilds both trees.
        /// </summary>
        private bool cargandoForma = true;
        private bool abrioPopUp;
        /// <summary>
        /// True only when the last origin account fetched from the server reported NumeroHijos ==
        /// 0. Saving requires this flag and esUltimoNivelDestino to both be true. Both start false,
        /// so saving is refused until both accounts have been picked.
        /// </summary>
        private bool esUltimoNivelOrigen;
        private bool esUltimoNivelDestino;
        /// <summary>
        /// Details of the selected origin and destination accounts. They are filled from the server
        /// on tree selection, or from the loaded record in ctrlAP_ResultadoBusqueda. At save time
        /// they are copied onto the entity.
        /// </summary>
        private CuentaTesoreriaNivel _cuentaTesNivOrigen;
        private CuentaTesoreriaNivel _cuentaTesNivDest;
        /// <summary>
        /// Destination company and branch read from cboEmpresa2/cboSucursal2 when a new record
        /// starts. The next search result writes them back into those combos, but only while nuevor
        /// is set.
        /// </summary>
        private int idEmpresades;
        private int idSucursaldes;
        /// <summary>
        /// Set by ctrlAP_ResultadoNuevoRegistro and cleared the first time ctrlAP_ResultadoBusqueda
        /// takes its non-rebuilding path.
        /// </summary>
        private bool nuevor;
        /// <summary>
        /// Guards RecargarNivel against re-entry. If a call arrives while the origin tree is still
        /// rebuilding, it is dropped entirely and its callback never runs.
        /// </summary>
        private bool _cargandoNiveles;

        #region [PaginaBase]

        /// <summary>
        /// Finds the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre on every
        /// access. Chequeras_Loaded checks it for null before hooking the parent's events.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        /// <summary>
        /// Finds the enclosing Principal the same way. It is used to open related screens and to
        /// read the connected company and branch from DatosConexion.
        /// </summary>
        Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }


        #endregion

        #region [Inicialización]

        /// <summary>
        /// Builds the form, configures the persistence control and hooks every event except the
        /// ones that need the parent page, which Chequeras_Loaded adds. Automatic loading of both
        /// trees is turned off. The trees stay empty until RecargarNivel, RecargarNiveles or
        /// RecargarNivel2 gives them a company and branch filter.
        /// </summary>
        public TransferenciaBancarias()
        {
            InitializeComponent();
            InicializarAP();
            controlNivelOrigen.AutoCargar = false;
            controlNivelDestino.AutoCargar = false;

            this.Loaded += new RoutedEventHandler(Chequeras_Loaded);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
            ctrlAP.ResultadoNuevoRegistro += new EventHandler(ctrlAP_ResultadoNuevoRegistro);
            cboEmpresas.Hipervinculo_onClick += new EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new EventHandler(cboSucursales_Hipervinculo_onClick);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            etiqueta6.Hipervinculo_onClick += new EventHandler(etiqueta6_Hipervinculo_onClick);
            controlNivelOrigen.ElementoSeleccionado += new EventHandler(controlNivelOrigen_ElementoSeleccionado);
            controlNivelDestino.ElementoSeleccionado += new EventHandler(controlNivelDestino_ElementoSeleccionado);
            // Keyboard order for the destination block is company combo, then branch combo, then
            // destination tree.
            cboEmpresa2.ControlSiguiente = cboSucursal2;
            cboSucursal2.ControlAnterior = cboEmpresa2;
            cboSucursal2.ControlSiguiente = controlNivelDestino;
            cboEmpresa2.ElementoSeleccionado += new EventHandler(cboEmpresa2_ElementoSeleccionado);
            // cboSucursal2_ElementoSeleccionado is empty, so this key handler is where a branch
            // change reloads the destination tree.
            cboSucursal2.ComboText_KeyDown += new EventHandler<KeyEventArgs>(cboSucursal2_ComboText_KeyDown);

        }

        /// <summary>
        /// Runs when a new record is started. It clears the six account labels and resets both
        /// trees to no selection with ObtenerLineaPorId(0, false). It then remembers the current
        /// destination company and branch, so the next search result can restore them, and rebuilds
        /// the destination tree for that pair with an empty callback.
        /// </summary>
        private void ctrlAP_ResultadoNuevoRegistro(object sender, EventArgs e)
        {
            etqNombreCuenta.Text = "";
            etqBanco.Text = "";
            etqMonedaOrig.Text = "";
            etqNombreCuentaDest.Text = "";
            etqBancoDest.Text = "";
            etqMonedaDest.Text = "";
            controlNivelOrigen.ObtenerLineaPorId(0, false);
            controlNivelDestino.ObtenerLineaPorId(0, false);
            idEmpresades = cboEmpresa2.SelectedId;
            idSucursaldes = cboSucursal2.SelectedId;
            nuevor = true;
            RecargarNivel2(cboEmpresa2.SelectedId, cboSucursal2.SelectedId, delegate (object aa, EventArgs ss)
            {
            });
        }

        /// <summary>
        /// Only Enter, Tab and Down rebuild the destination tree for the selected company and
        /// branch. Every other key leaves the tree as it is.
        /// </summary>
        private void cboSucursal2_ComboText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Tab || e.Key == Key.Down)
            {
                RecargarNivel2(cboEmpresa2.SelectedId, cboSucursal2.SelectedId, delegate (object aa, EventArgs ss)
                {
                });
            }
        }

        private void cboSucursal2_OnControlAdelante(object sender, EventArgs e)
        { }

        /// <summary>
        /// Reloads the destination branch list filtered by the chosen company. If exactly one
        /// branch comes back, it is selected automatically, the destination tree is rebuilt for it
        /// and focus moves into the tree. With two or more branches nothing further happens until
        /// the user picks one and presses Enter, Tab or Down.
        /// </summary>
        private void cboEmpresa2_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal2.Recargar(string.Format("entidad.Empresa.Id ={0}", ((ConsultaGenerica)cboEmpresa2.SelectedItem).Id), delegate (object sss, EventArgs aaa)
            {
                if (cboSucursal2.NumeroRegistros == 1)
                {
                    int id = ((ListaConsultaGenerica)cboSucursal2.ItemsSource)[0].Id;
                    cboSucursal2.SelectedId = id;
                    RecargarNivel2(cboEmpresa2.SelectedId, id, delegate (object aa, EventArgs ss)
                    {
                        controlNivelDestino.Foco(1);
                    });
                }
            });
        }

        private void cboSucursal2_ElementoSeleccionado(object sender, EventArgs e)
        { }

        /// <summary>
        /// Sends the id of the selected origin account to
        /// Tesoreria/ObtenerBancoDeCuentaSeleccionada. The result is Base64-decoded and then
        /// deserialized from JSON into a CuentaTesoreriaNivel. For example, an account with 3
        /// children sets esUltimoNivelOrigen to false, and saving then stops with the origin-level
        /// alert. The bank and currency labels change only when those values are not null, so a
        /// previous account's text can remain.
        /// </summary>
        private void controlNivelOrigen_ElementoSeleccionado(object sender, EventArgs e)
        {

            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerBancoDeCuentaSeleccionada",
                Params = new Dictionary<String, Object>() { { "idCuenta", controlNivelOrigen.ObtenerIdSeleccionado(true) } },
                AjaxResponse = (s, a) =>
                {
                    _cuentaTesNivOrigen = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), EncryptionHelper.Base64Decode(a.Result));
                    if (_cuentaTesNivOrigen.NumeroHijos == 0)
                    {
                        esUltimoNivelOrigen = true;
                    }
                    else
                    {
                        esUltimoNivelOrigen = false;
                    }
                    if (_cuentaTesNivOrigen.Banco != null)
                    {
                        etqBanco.Text = _cuentaTesNivOrigen.Banco.Nombre;
                    }
                    etqNombreCuenta.Text = _cuentaTesNivOrigen.Nombre;
                    if (_cuentaTesNivOrigen.Moneda != null)
                    {
                        etqMonedaOrig.Text = _cuentaTesNivOrigen.Moneda.Nombre;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Same lookup as the origin handler, applied to the destination tree. It fills
        /// _cuentaTesNivDest, esUltimoNivelDestino and the destination labels under the same null
        /// rules.
        /// </summary>
        private void controlNivelDestino_ElementoSeleccionado(object sender, EventArgs e)
        {
            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerBancoDeCuentaSeleccionada",
                Params = new Dictionary<String, Object>() { { "idCuenta", controlNivelDestino.ObtenerIdSeleccionado(true) } },
                AjaxResponse = (s, a) =>
                {
                    _cuentaTesNivDest = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), EncryptionHelper.Base64Decode(a.Result));
                    if (_cuentaTesNivDest.NumeroHijos == 0)
                    {
                        esUltimoNivelDestino = true;
                    }
                    else
                    {
                        esUltimoNivelDestino = false;
                    }
                    if (_cuentaTesNivDest.Banco != null)
                    {
                        etqBancoDest.Text = _cuentaTesNivDest.Banco.Nombre;
                    }
                    etqNombreCuentaDest.Text = _cuentaTesNivDest.Nombre;
                    if (_cuentaTesNivDest.Moneda != null)
                    {
                        etqMonedaDest.Text = _cuentaTesNivDest.Moneda.Nombre;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Rebinds the form to whatever entity ctrlAP holds after the save and moves both trees to
        /// its CtOrigen and CtDestino. It then clears _grabando, so the next save is accepted.
        /// </summary>
        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            controlNivelOrigen.AsignarNivel(((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen, 0, true);
            controlNivelDestino.AsignarNivel(((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino, 0, true);
            _grabando = false;
        }

        private void cboMoneda_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Monedas");
        }

        /// <summary>
        /// Changing the origin company reloads its branch list and focuses the branch combo. The
        /// origin tree and key list are not rebuilt until a branch is chosen.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", ((ConsultaGenerica)cboEmpresas.SelectedItem).Id), delegate (object s, EventArgs a)
            {
                cboSucursales.Foco(0);
            });
        }

        void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Cuentas de Tesorería");
        }

        /// <summary>
        /// Chained steps: rebuild the origin tree, then reload the key list for the company and
        /// branch, then fetch the next key. If RecargarNivel drops the call because a rebuild is
        /// already running, none of the later steps happen.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, delegate (object aa, EventArgs ss)
            {
                cboClave.Recargar(string.Format("entidad.Empresa.Id ={0} and entidad.Sucursal.Id ={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), delegate (object s, EventArgs a)
                    {
                        SiguienteClaveporEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    });
            });
        }

        /// <summary>
        /// Rebuilds only the origin tree; the destination tree is untouched. IdEmpresa and
        /// IdSucursal are taken from the origin combos, while the filter text uses the parameters.
        /// _cargandoNiveles is released inside the completion callback, before the caller's
        /// callback is invoked.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal, EventHandler callback)
        {
            if (!_cargandoNiveles)
            {
                _cargandoNiveles = true;

                controlNivelOrigen.IdEmpresa = cboEmpresas.SelectedId;
                controlNivelOrigen.IdSucursal = cboSucursales.SelectedId;
                controlNivelOrigen.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
                controlNivelOrigen.ReiniciarEstructura(delegate (object ss, EventArgs aa)
                {
                    _cargandoNiveles = false;
                    callback.Invoke(string.Empty, new EventArgs());
                });
            }

        }

        /// <summary>
        /// Rebuilds the origin tree and, only after it finishes, the destination tree, both
        /// filtered by the given company and branch. The callback runs once, after both are done.
        /// For example, (2, 5) gives the filter "Empresa.Id=2 and Sucursal.Id=5". This method has
        /// no re-entry guard.
        /// </summary>
        public void RecargarNiveles(int idEmpresa, int idSucursal, EventHandler callback)
        {
            controlNivelOrigen.IdEmpresa = cboEmpresas.SelectedId;
            controlNivelOrigen.IdSucursal = cboSucursales.SelectedId;
            controlNivelOrigen.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivelOrigen.ReiniciarEstructura(delegate (object ss, EventArgs aa)
            {
                controlNivelDestino.IdEmpresa = idEmpresa;
                controlNivelDestino.IdSucursal = idSucursal;
                controlNivelDestino.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
                controlNivelDestino.ReiniciarEstructura(delegate (object sss, EventArgs aaa)
                {
                    callback.Invoke(string.Empty, new EventArgs());
                });
            });
        }

        /// <summary>
        /// Rebuilds only the destination tree, entirely from the parameters and without a re-entry
        /// guard, then invokes the callback.
        /// </summary>
        public void RecargarNivel2(int idEmpresa, int idSucursal, EventHandler callback)
        {
            controlNivelDestino.IdEmpresa = idEmpresa;
            controlNivelDestino.IdSucursal = idSucursal;
            controlNivelDestino.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivelDestino.ReiniciarEstructura(delegate (object sss, EventArgs aaa)
            {
                callback.Invoke(string.Empty, new EventArgs());
            });
        }

        private void cboTipoPago_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Tipos de Pagos");
        }

        private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first failure is reported: origin is a leaf,
        /// destination is a leaf, origin has a currency, destination has a currency. Then the
        /// TipoMoneda ids of the two currencies are compared. When the ids differ, txtTipoCambio
        /// must not be empty; when they match, the rate is not checked. In both cases saving also
        /// requires no save in progress and a nonzero selected id in each tree.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (esUltimoNivelOrigen)
            {
                if (esUltimoNivelDestino)
                {
                    if (_cuentaTesNivOrigen.Moneda != null)
                    {
                        if (_cuentaTesNivDest.Moneda != null)
                        {
                            // For example, an origin currency of type 1 and a destination of type
                            // 2 take this branch. With the rate box empty, the user gets the alert
                            // and focus goes to the rate box.
                            if (((_cuentaTesNivOrigen.Moneda).TipoMoneda.Id) != ((_cuentaTesNivDest.Moneda == null) ? 1 : (_cuentaTesNivDest.Moneda.TipoMoneda.Id)))
                            {
                                if (!string.IsNullOrEmpty(txtTipoCambio.Text))
                                {
                                    if (!_grabando)
                                    {
                                        // If either tree has no selection, the method returns
                                        // without an alert and nothing is saved.
                                        if (controlNivelOrigen.ObtenerIdSeleccionado(true) != 0 && controlNivelDestino.ObtenerIdSeleccionado(true) != 0)
                                        {
                                            // The flag is raised before the entity is filled. Any
                                            // click that arrives before
                                            // ctrlAP_DespuesGrabarEntidad runs is ignored.
                                            _grabando = true;
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen = _cuentaTesNivOrigen;
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino = _cuentaTesNivDest;
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CodigoContableOrigen = _cuentaTesNivOrigen.LineaImpresion;
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CodigoContableDestino = _cuentaTesNivDest.LineaImpresion;
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CuentaOrigen = _cuentaTesNivOrigen.Nombre;
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CuentaDestino = _cuentaTesNivDest.Nombre;
                                            // Bank names are optional. When an account has no
                                            // bank, the matching entity field keeps its previous
                                            // value.
                                            if (_cuentaTesNivOrigen.Banco != null)
                                            {
                                                ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).BancoOrigen = _cuentaTesNivOrigen.Banco.Nombre;
                                            }
                                            if (_cuentaTesNivDest.Banco != null)
                                            {
                                                ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).BancoDestino = _cuentaTesNivDest.Banco.Nombre;
                                            }
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).MonedaOrigen = _cuentaTesNivOrigen.Moneda.Nombre;
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).MonedaDestino = _cuentaTesNivDest.Moneda.Nombre;
                                            // Starts the actual save through the persistence
                                            // control. _grabando stays true until
                                            // ctrlAP_DespuesGrabarEntidad clears it.
                                            ctrlAP.EjecutarGrabar();
                                        }
                                    }
                                }
                                else
                                {
                                    // Shown when the currencies differ and no rate was entered.
                                    // When the alert closes, focus moves to the rate box.
                                    CajaAlerta.Mostrar("Debe seleccionar el tipo de cambio por que tiene monedas diferentes en la cuentas seleccionadas.", enumTipoAlerta.NoEsSi, enumTipoSecuenciaBotones.AceptarCancelar,
                                      delegate (object aa, EventArgs ss)
                                      {
                                          txtTipoCambio.Foco(1);
                                      });
                                }
                            }
                            else
                            {
                                // Same currency type on both sides: the same copy and save as
                                // above, without requiring an exchange rate.
                                if (!_grabando)
                                {
                                    if (controlNivelOrigen.ObtenerIdSeleccionado(true) != 0 && controlNivelDestino.ObtenerIdSeleccionado(true) != 0)
                                    {
                                        _grabando = true;
                                        ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen = _cuentaTesNivOrigen;
                                        ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino = _cuentaTesNivDest;
                                        ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CodigoContableOrigen = _cuentaTesNivOrigen.LineaImpresion;
                                        ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CodigoContableDestino = _cuentaTesNivDest.LineaImpresion;
                                        ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CuentaOrigen = _cuentaTesNivOrigen.Nombre;
                                        ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CuentaDestino = _cuentaTesNivDest.Nombre;
                                        if (_cuentaTesNivOrigen.Banco != null)
                                        {
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).BancoOrigen = _cuentaTesNivOrigen.Banco.Nombre;
                                        }
                                        if (_cuentaTesNivDest.Banco != null)
                                        {
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).BancoDestino = _cuentaTesNivDest.Banco.Nombre;
                                        }
                                        if (_cuentaTesNivOrigen.Moneda != null)
                                        {
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).MonedaOrigen = _cuentaTesNivOrigen.Moneda.Nombre;
                                        }
                                        if (_cuentaTesNivDest.Moneda != null)
                                        {
                                            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).MonedaDestino = _cuentaTesNivDest.Moneda.Nombre;
                                        }
                                        ctrlAP.EjecutarGrabar();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The destination account has no currency, so the currency comparison
                            // cannot be made and nothing is saved.
                            CajaAlerta.Mostrar("!La cuenta destino seleccionada no tiene Moneda asignada, debe de asignarse¡", enumTipoAlerta.NoEsSi, enumTipoSecuenciaBotones.AceptarCancelar,
                               delegate (object aa, EventArgs bb)
                               {
                               });
                        }
                    }
                    else
                    {
                        // The origin account has no currency, so the currency comparison cannot be
                        // made and nothing is saved.
                        CajaAlerta.Mostrar("!La cuenta origen seleccionada no tiene Moneda asignada, debe de asignarse¡", enumTipoAlerta.NoEsSi, enumTipoSecuenciaBotones.AceptarCancelar,
                           delegate (object aa, EventArgs bb)
                           {
                           });
                    }
                }
                else
                {
                    // Also shown when no destination account has been picked yet, because
                    // esUltimoNivelDestino starts false.
                    CajaAlerta.Mostrar("!Debe Seleccionar Cuanta Tesorería Destino hasta ultimo nivel¡", enumTipoAlerta.NoEsSi, enumTipoSecuenciaBotones.AceptarCancelar,
                      delegate (object aa, EventArgs bb)
                      {
                      });
                }

            }
            else
            {
                // First check, so an origin that is not a leaf hides every other problem.
                CajaAlerta.Mostrar("!Debe Seleccionar Cuanta Tesorería Origen hasta ultimo nivel¡", enumTipoAlerta.NoEsSi, enumTipoSecuenciaBotones.AceptarCancelar,
                     delegate (object aa, EventArgs bb)
                     {
                     });
            }
        }

        /// <summary>
        /// Fills the exchange rate for the date in txtFecha. It does nothing when the date text is
        /// empty. While the rate is being fetched the busy indicator is shown, and it is hidden
        /// again in the callback. The rate is requested by year, month and day, and the returned
        /// value is written as text into txtTipoCambio.
        /// </summary>
        private void ColocarTipoCambio()
        {
            if (!string.IsNullOrEmpty(txtFecha.Text))
            {
                busy_transferencia_bancarias.IsBusy = true;
                ObtenerTipoCambioBANXICO((ss, aa) =>
                {
                    busy_transferencia_bancarias.IsBusy = false;
                    txtTipoCambio.Text = ss.ToString();
                    // The result is parsed as a decimal, so "0" and "0.00" both count as no rate
                    // for that day.
                    if (decimal.Parse(ss.ToString()) == 0)
                    {
                        CajaAlerta.Mostrar(string.Format("Para el día {0} no hay Tipo de Cambio indicado en BANXICO. ¿Desea ver la página del SAT con los Tipos de Cambio para confirmar?", txtFecha.Fecha.Value.ToString()), enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNoCancelar,
                        delegate (object s, EventArgs a)
                        {
                            // Only the Si button acts; No and Cancelar just close the question.
                            if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Si))
                            {
                                // Opens the external exchange-rate page in a new browser window
                                // through JavaScript eval on the hosting page.
                                HtmlPage.Window.Eval(@"window.open(""http://www.sat.gob.mx/informacion_fiscal/tablas_indicadores/Paginas/tipo_cambio.aspx"")");
                            }
                        });
                    }
                }, txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, txtFecha.Fecha.Value.Day);
            }
        }

        /// <summary>
        /// Asks the server for the number of transfers for the company and branch and shows it in
        /// the parent page's total box. For example, a result of 12 shows "Registros: 12".
        /// </summary>
        private void ObtenerTotalRegistros(int idEmpresa, int idSucursal)
        {
            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerNumeroTransferencias",
                Params = new Dictionary<String, Object>() { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal } },
                AjaxResponse = (s, a) =>
                {
                    PaginaBase.CajaTotalRegistros.Text = string.Format("Registros: {0}", a.Result);
                }
            }.Request();
        }

        /// <summary>
        /// Asks the server for the next transfer key for the company and branch, then starts a new
        /// record with today's date and that key. The key is written to the entity as an int and
        /// shown as the key combo's text with no selected item. For example, "15" gives Clave = 15
        /// and cboClave.Text = "15". Focus then moves to the origin tree.
        /// </summary>
        public void SiguienteClaveporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            new AjaxRequest()
            {
                Uri = "Tesoreria/SiguienteClaveTransferenciaporEmpresaSucursal",
                Params = new Dictionary<String, Object>() { { "idEmpresa", idEmpresa }, { "idSucursal", idSucursal } },
                AjaxResponse = (s, a) =>
                {
                    ctrlAP.MostrarNuevo();
                    txtFecha.Fecha = DateTime.Now;
                    ((TransferenciaBancaria)ctrlAP.Entidad).Clave = int.Parse(a.Result.ToString());
                    cboClave.SelectedId = 0;
                    cboClave.Text = a.Result;
                    controlNivelOrigen.Foco(1);
                }
            }.Request();
        }

        /// <summary>
        /// Configures the persistence control for TransferenciaBancaria records. Focus and key
        /// controls are given as control-name strings, so renaming those controls in the XAML
        /// requires changing these strings. SubClaves pairs a control name with a flag, separating
        /// pairs with '|'.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_transferencia_bancarias;
            ctrlAP.TipoEntidad = typeof(TransferenciaBancaria);
            ctrlAP.TipoEntidadLista = typeof(ListaTransferenciaBancaria);
            ctrlAP.ControlFoco = "controlNivelOrigen";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";

            // The generic search is limited to the origin combos' company and branch. For example,
            // 2 and 5 give "obj.Empresa.Id=2 and obj.Sucursal.Id=5".
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                string FiltroEntidad = "";

                FiltroEntidad = string.Format("obj.Empresa.Id={0} and obj.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId);

                string filtroBusqueda = FiltroEntidad;
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Tesoreria - Transferencia", filtroBusqueda);
            };

            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            { };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

        }

        /// <summary>
        /// Loaded can fire more than once. The parent-page hooks are added only on the first Loaded
        /// that finds a PaginaBase, because that is where cargandoForma is cleared. The busy
        /// indicator turned on here is turned off at the end of RequestManager_FormComplete's
        /// chain.
        /// </summary>
        private void Chequeras_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                busy_transferencia_bancarias.IsBusy = true;
                if (PaginaBase != null)
                {
                    cargandoForma = false;
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(Chequeras_btnNuevo_onClick);
                    txtTipoCambio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtTipoCambio_CajaTexto_KeyDown);
                    PaginaBase.AyudaPagina = "Ayuda07-10Tesoreria-TransferenciasBancarias.htm";
                    cboClave.ControlSiguiente = controlNivelOrigen;
                }
                lblObtenerTipoCambio.Hipervinculo_onClick += delegate (object s, EventArgs a) { ColocarTipoCambio(); };

                txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
                txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            }

        }

        /// <summary>
        /// F2 in the rate box fetches the rate for the current date, just like the link label.
        /// </summary>
        void txtTipoCambio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                ColocarTipoCambio();
            }
        }

        /// <summary>
        /// Runs once the parent page's requests complete. Each step runs in the previous step's
        /// callback: bind a blank entity and show the total, load origin branches, then destination
        /// branches. Both branch combos are set to the connected branch only after both lists
        /// exist. The trees are then rebuilt, the key list reloaded, the next key fetched, and
        /// finally the busy indicator is cleared.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {

            ctrlAP.Entidad = new TransferenciaBancaria();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            ObtenerTotalRegistros(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);
            cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id ={0}", ((ConsultaGenerica)cboEmpresas.SelectedItem).Id), delegate (object ss, EventArgs aa)
            {
                cboEmpresa2.SelectedId = Principal.DatosConexion.idEmpresa;
                cboSucursal2.Recargar(string.Format("entidad.Empresa.Id ={0}", ((ConsultaGenerica)cboEmpresa2.SelectedItem).Id), delegate (object sss, EventArgs aaa)
                {
                    cboSucursales.SelectedId = Principal.DatosConexion.idSucursal;
                    cboSucursal2.SelectedId = Principal.DatosConexion.idSucursal;
                    RecargarNiveles(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal, delegate (object aasa, EventArgs sass)
                    {
                        cboClave.Recargar(string.Format("entidad.Empresa.Id ={0} and entidad.Sucursal.Id ={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), delegate (object s, EventArgs a)
                        {
                            SiguienteClaveporEmpresaSucursal(Principal.DatosConexion.idEmpresa, Principal.DatosConexion.idSucursal);
                            busy_transferencia_bancarias.IsBusy = false;
                        });
                    });
                });
            });
        }

        private void Chequeras_btnNuevo_onClick(object sender, EventArgs e)
        {
            nuevo = true;
        }

        /// <summary>
        /// Before the general-information capture opens, it gets the bound record's
        /// InformacionGenerica, or a new empty one when that is null. It also receives the button
        /// bar and the persistence control.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).InformacionGenerica;
           
            if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = ctrlAP;
        }

        /// <summary>
        /// The sender is the edited InformacionGenerica, and it is stored back on the bound record.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)(sender);
        }

        /// <summary>
        /// The print popup is built with a null argument; nothing from the current record is passed
        /// to it.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionTransferenciaBan impresionTranfeBan = new PopupImpresionTransferenciaBan(null);
            impresionTranfeBan.Show();
        }

        /// <summary>
        /// Loads a found record into the form along one of two paths. If the record's company or
        /// branch differs from the origin combos, or cargandoForma is still true, both trees are
        /// rebuilt for the record's own company and branch before binding. Otherwise the record is
        /// bound at once. For example, combos 1/1 and a record from company 1, branch 3 take the
        /// rebuild path. Both paths fill the labels and the cached accounts from CtOrigen and
        /// CtDestino.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            busy_transferencia_bancarias.IsBusy = true;
            ctrlAP.TotalRegistros();
            // A new record (Id 0) gets today's date here. The direct path overwrites it with the
            // current date and time.
            if (((TransferenciaBancaria)ctrlAP.Entidad).Id == 0)
            {
                ((TransferenciaBancaria)ctrlAP.Entidad).Fecha = DateTime.Today;
            }
            if (cboEmpresas.SelectedId != ((TransferenciaBancaria)ctrlAP.Entidad).Empresa.Id ||
                cboSucursales.SelectedId != ((TransferenciaBancaria)ctrlAP.Entidad).Sucursal.Id ||
                cargandoForma == true)
            {
                controlNivelOrigen.IdEmpresa = ((TransferenciaBancaria)ctrlAP.Entidad).Empresa.Id;
                controlNivelOrigen.IdSucursal = ((TransferenciaBancaria)ctrlAP.Entidad).Sucursal.Id;
                controlNivelOrigen.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", ((TransferenciaBancaria)ctrlAP.Entidad).Empresa.Id, ((TransferenciaBancaria)ctrlAP.Entidad).Sucursal.Id);
                controlNivelOrigen.ReiniciarEstructura(delegate (object ss, EventArgs aa)
                {
                    // The destination tree uses EmpresaDestino and SucursalDestino when the record
                    // has them, and falls back to the origin company and branch otherwise.
                    controlNivelDestino.IdEmpresa = ((TransferenciaBancaria)ctrlAP.Entidad).EmpresaDestino != null ?
                        ((TransferenciaBancaria)ctrlAP.Entidad).EmpresaDestino.Id :
                        ((TransferenciaBancaria)ctrlAP.Entidad).Empresa.Id;
                    controlNivelDestino.IdSucursal = ((TransferenciaBancaria)ctrlAP.Entidad).SucursalDestino != null ?
                        ((TransferenciaBancaria)ctrlAP.Entidad).SucursalDestino.Id :
                        ((TransferenciaBancaria)ctrlAP.Entidad).Sucursal.Id;
                    controlNivelDestino.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", controlNivelDestino.IdEmpresa, controlNivelDestino.IdSucursal);
                    controlNivelDestino.ReiniciarEstructura(delegate (object sss, EventArgs aaa)
                        {
                            // Binding waits until both trees have been rebuilt, so AsignarNivel
                            // positions them on rebuilt structures.
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            controlNivelOrigen.AsignarNivel(((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen, 0, true);
                            controlNivelDestino.AsignarNivel(((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino, 0, true);
                            // The cached destination account is set before the labels below read
                            // from it.
                            if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino != null)
                            {
                                _cuentaTesNivDest = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino;
                            }
                            if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen != null)
                            {
                                etqBanco.Text = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen.Banco.Nombre;
                                _cuentaTesNivOrigen = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen;
                                etqNombreCuenta.Text = _cuentaTesNivOrigen.Nombre;
                                etqMonedaOrig.Text = _cuentaTesNivOrigen.Moneda.Nombre;
                            }
                            if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino != null)
                            {
                                etqBancoDest.Text = _cuentaTesNivDest.Banco.Nombre;
                                etqNombreCuentaDest.Text = _cuentaTesNivDest.Nombre;
                                etqMonedaDest.Text = _cuentaTesNivDest.Moneda.Nombre;
                            }
                            busy_transferencia_bancarias.IsBusy = false;

                        });
                });
                // Cleared as soon as the rebuild starts, without waiting for it to finish. The
                // return skips the direct path while the callbacks complete later.
                cargandoForma = false;
                return;
            }
            else
            {
                cargandoForma = false;
                if (((TransferenciaBancaria)ctrlAP.Entidad).Id == 0)
                {
                    ((TransferenciaBancaria)ctrlAP.Entidad).Fecha = DateTime.Now;
                }
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                // A record with no origin account clears the origin tree to no selection;
                // otherwise the tree is moved to that account. The destination tree follows the
                // same rule just below.
                if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen == null)
                {
                    controlNivelOrigen.ObtenerLineaPorId(0, false);
                }
                else
                {
                    controlNivelOrigen.AsignarNivel(((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen, 0, true);
                }
                if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino == null)
                {
                    controlNivelDestino.ObtenerLineaPorId(0, false);
                }
                else
                {
                    controlNivelDestino.AsignarNivel(((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino, 0, true);
                }
                if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen != null)
                {
                    etqBanco.Text = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen.Banco.Nombre;
                    _cuentaTesNivOrigen = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtOrigen;
                    etqNombreCuenta.Text = _cuentaTesNivOrigen.Nombre;
                    etqMonedaOrig.Text = _cuentaTesNivOrigen.Moneda.Nombre;
                }
                if (((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino != null)
                {
                    etqBancoDest.Text = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino.Banco.Nombre;
                    _cuentaTesNivDest = ((TransferenciaBancaria)LayoutRoot_Fuente.DataContext).CtDestino;
                    etqNombreCuentaDest.Text = _cuentaTesNivDest.Nombre;
                    etqMonedaDest.Text = _cuentaTesNivDest.Moneda.Nombre;
                }
                // Runs once after a new record: it restores the destination company and branch
                // remembered in ctrlAP_ResultadoNuevoRegistro, then clears the flag.
                if (nuevor == true)
                {
                    cboEmpresa2.SelectedId = idEmpresades;
                    cboSucursal2.SelectedId = idSucursaldes;
                    nuevor = false;
                }

                // The direct path does no asynchronous work, so the busy indicator is cleared
                // right away.
                busy_transferencia_bancarias.IsBusy = false;
            }

        }
        #endregion




    }
}
