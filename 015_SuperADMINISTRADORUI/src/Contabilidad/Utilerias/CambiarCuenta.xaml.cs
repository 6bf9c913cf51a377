/*
 * Lets the user move accounting movements from one account to another. The page shows two account
 * trees, origin and destination, loaded for the same company. Selecting a node in either tree
 * fills its account field and label, and an add, delete or change in one tree reloads the other so
 * both stay in step. MetodoCopiar runs Validaciones first, then posts the two account ids to the
 * server and reloads both trees when the alert is closed. One busy indicator is shared by the
 * trees and every reload.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad.Utilerias {
    public partial class CambiarCuenta : PaginaBase {

        #region ATRIBUTOS
        /// <summary>
        /// Guards CambiarCuenta_Loaded so the FormComplete subscription and page settings are
        /// applied once, even if Loaded fires again.
        /// </summary>
        private Boolean _loaded;
        /// <summary>
        /// Set only by the origin tree's selection handler; stays null until a node is chosen, and
        /// Validaciones refuses to copy while it is null.
        /// </summary>
        private ItemNivel _cuentaOrigen;
        private ItemNivel _cuentaDestino;
        /// <summary>
        /// Backing store for the public Principal property; its DatosConexion.idEmpresa picks the
        /// company loaded on FormComplete.
        /// </summary>
        private Principal _principal { get; set; }
        #endregion

        #region CONSTRUCTOR
        public CambiarCuenta(Principal principal) {
            InitializeComponent();
            this.Loaded += CambiarCuenta_Loaded;
            _loaded = false;
            _principal = principal;
            // The field and label are reset before the null check, so a selection event with a
            // null sender leaves no origin account and a label with only its prefix.
            ctrlNivelOrigen.ItemSeleccionado += (s, a) => {
                _cuentaOrigen = null;
                lblCuentaOrigen.Text = "Cuenta Origen: ";
                if (s != null) {
                    _cuentaOrigen = (ItemNivel)s;
                    lblCuentaOrigen.Text = String.Format("Cuenta Origen: {0}", _cuentaOrigen.ToolTipRender);
                }
            };
            // An edit in the origin tree reloads the destination tree, keeping its selected node,
            // because both trees show the same company's accounts.
            ctrlNivelOrigen.Click_AltaDespues += (s, a) => {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelDestino, (ss, aa) => {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelOrigen.Click_BajaDespues += (s, a) => {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelDestino, (ss, aa) => {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelOrigen.Click_CambioDespues += (s, a) => {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelDestino, (ss, aa) => {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            // Both trees report their work on this same indicator, so any one operation can show
            // or clear it.
            ctrlNivelOrigen.BussyIndicator = busy_copiado_cuentas;
            // Clicking either tree closes the other tree's context menu, so at most one menu stays
            // open.
            ctrlNivelOrigen.MouseLeftButtonDown += (s, a) => {
                ctrlNivelDestino.CerrarContextMenu();
            };
            ctrlNivelOrigen.MouseRightButtonDown += (s, a) => {
                ctrlNivelDestino.CerrarContextMenu();
            };
            ctrlNivelDestino.ItemSeleccionado += (s, a) => {
                _cuentaDestino = null;
                lblCuentaDestino.Text = "Cuenta Destino: ";
                if (s != null) {
                    _cuentaDestino = (ItemNivel)s;
                    lblCuentaDestino.Text = String.Format("Cuenta Destino: {0}", _cuentaDestino.ToolTipRender);
                }
            };
            ctrlNivelDestino.Click_AltaDespues += (s, a) => {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelOrigen, (ss, aa) => {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelDestino.Click_BajaDespues += (s, a) => {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelOrigen, (ss, aa) => {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelDestino.Click_CambioDespues += (s, a) => {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelOrigen, (ss, aa) => {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelDestino.BussyIndicator = busy_copiado_cuentas;
            ctrlNivelDestino.MouseLeftButtonDown += (s, a) => {
                ctrlNivelOrigen.CerrarContextMenu();
            };
            ctrlNivelDestino.MouseRightButtonDown += (s, a) => {
                ctrlNivelOrigen.CerrarContextMenu();
            };
            // Marking the press handled stops it from reaching the page-level MouseLeftButtonDown
            // handler below; the copy itself runs on button release.
            btnCopiar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCopiar.MouseLeftButtonUp += (s, a) => {
                MetodoCopiar();
            };
            // Choosing another company reloads both trees for that company; account ids selected
            // for the previous company may remain in the fields until a new selection fires.
            cboEmpresas.ElementoSeleccionado += (s, a) => {
                RecargarCuentas(cboEmpresas.SelectedId);
            };
            MouseLeftButtonDown += (s, a) => { ctrlNivelOrigen.CerrarContextMenu(); ctrlNivelDestino.CerrarContextMenu(); };
            MouseRightButtonDown += (s, a) => { ctrlNivelOrigen.CerrarContextMenu(); ctrlNivelDestino.CerrarContextMenu(); };
        }
        #endregion

        #region FUNCIONES

        private void CambiarCuenta_Loaded(object sender, RoutedEventArgs e) {
            if (!_loaded) {
                // The initial load waits for the request manager's FormComplete and uses the
                // connection's company.
                PaginaBase.RequestManager.FormComplete += (s, a) => {
                    RecargarCuentas(_principal.DatosConexion.idEmpresa);
                };
                PaginaBase.EsCatalogo = false;
                PaginaBase.MostrarBotonImprimir = false;
                PaginaBase.AyudaPagina = "Ayuda08-24Contabilidad-CambiarCuentaContable.htm";
                _loaded = true;
            }
        }

        /// <summary>
        /// Loads the trees in sequence: the destination reload starts only inside the origin's
        /// callback, and the busy indicator is cleared only after the destination finishes. It is
        /// set busy right after the chain starts.
        /// </summary>
        private void RecargarCuentas(Int32 idEmpresa) {
            cboEmpresas.SelectedId = idEmpresa;
            ctrlNivelOrigen.IdEmpresa = idEmpresa;
            ctrlNivelOrigen.Recargar((ss, aa) => {
                ctrlNivelDestino.IdEmpresa = idEmpresa;
                ctrlNivelDestino.Recargar((sss, aaa) => {
                    busy_copiado_cuentas.IsBusy = false;
                });
            });
            busy_copiado_cuentas.IsBusy = true;
        }

        /// <summary>
        /// Remembers the selected item before reloading and selects it again once loaded; callback,
        /// if given, then runs with a null sender. Example: with node X selected, X is reselected
        /// after the refresh and then the caller's callback clears the busy indicator.
        /// </summary>
        private void RecargarTreeview(ctrlNivelTree _treeview, EventHandler callback = null) {
            var _itemSeleccionado = _treeview.SelectedItem;
            _treeview.Recargar((ss, aa) => {
                if (_itemSeleccionado != null) {
                    _treeview.SelectItem(_itemSeleccionado);
                }
                if (callback != null) {
                    callback(null, new EventArgs());
                }
            });
        }

        #region EJECUCION DE PROCESO
        /// <summary>
        /// Nothing is sent unless Validaciones accepts both accounts; the request passes the origin
        /// and destination ids to Contabilidad/CambiarCuentaContable.
        /// </summary>
        public void MetodoCopiar() {
            Validaciones((s, a) => {
                busy_copiado_cuentas.IsBusy = true;
                AjaxRequest myRequest = new AjaxRequest() {
                    Uri = "Contabilidad/CambiarCuentaContable",
                    Params = new Dictionary<string, object>(){
                        {"idCuentaOrigen",_cuentaOrigen.Id},
                        {"idCuentaDestino",_cuentaDestino.Id}
                    },
                    AjaxResponse = (sss, aaa) => {
                        busy_copiado_cuentas.IsBusy = false;
                        // The trees are reloaded only after the user closes the alert, destination
                        // first and then origin, with the busy indicator on until the origin
                        // reload's callback.
                        CajaAlerta.Mostrar(String.Format("Se transfirieron los movimientos en pólizas de una cuenta a otra."), enumTipoAlerta.Informacion, callback: (ss, aa) => {
                            RecargarTreeview(ctrlNivelDestino, (rs, ra) => {
                                RecargarTreeview(ctrlNivelOrigen, (rss, raa) => {
                                    busy_copiado_cuentas.IsBusy = false;
                                });
                            });
                            busy_copiado_cuentas.IsBusy = true;
                        });
                    }
                };
                myRequest.Request();
            });
        }
        #endregion
        #endregion

        #region VERIFICACIONES
        /// <summary>
        /// Shows a warning and returns without calling callback when either account is missing; the
        /// origin is checked first, so with neither chosen only the origin warning appears.
        /// </summary>
        public void Validaciones(EventHandler callback = null) {
            if (_cuentaOrigen == null) {
                CajaAlerta.Mostrar("Debe Seleccionar una Cuenta Contable Origen.", enumTipoAlerta.Advertencia);
                return;
            }
            if (_cuentaDestino == null) {
                CajaAlerta.Mostrar("Debe Seleccionar una Cuenta Contable Destino.", enumTipoAlerta.Advertencia);
                return;
            }
            if (callback != null) {
                callback(null, new EventArgs());
            }
        }
        #endregion

        #region PROPIEDADES
        public Principal Principal {
            get {
                return this._principal;
            }
            set {
                this._principal = value;
            }
        }
        /// <summary>
        /// Looks up the ancestor PaginaBase through AdministradorPersistencia on every access; the
        /// result is not cached.
        /// </summary>
        private PaginaBase PaginaBase {
            get {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        #endregion

    }
}

#pragma warning restore 1591
