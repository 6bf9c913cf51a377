/*
 * Lets the user pick a source account and a destination account in two account trees loaded for
 * the same company, then asks the server to copy the source's subaccounts under the destination.
 * Both trees share one busy indicator. An add, delete or change in one tree reloads the other tree
 * and keeps its selection, and clicking either tree or the page closes the open context menus.
 * Copying runs Validaciones first, which calls back only when both accounts are chosen and share a
 * level. When the user closes the result alert, the destination tree reloads, then the origin
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Data;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad.Utilerias
{
    public partial class CopiadoCuentas : PaginaBase
    {
        /// <summary>
        /// Guards the Loaded handler so its subscription and page settings happen once, even if
        /// Loaded is raised again.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Current selections, null until the matching tree reports an item; MetodoCopiar reads
        /// their Id only after Validaciones has confirmed both are set.
        /// </summary>
        private ItemNivel _cuentaOrigen;
        private ItemNivel _cuentaDestino;
        private Principal _principal;

        public CopiadoCuentas(Principal principal)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(CopiadoCuentas_Loaded);
            _loaded = false;

            _principal = principal;

            // The field and label are cleared first, so a null sender leaves no stale account and
            // the label shows only its prefix.
            ctrlNivelOrigen.ItemSeleccionado += (s, a) =>
            {
                _cuentaOrigen = null;
                lblCuentaOrigen.Text = "Cuenta Origen: ";
                if (s != null)
                {
                    _cuentaOrigen = (ItemNivel)s;
                    lblCuentaOrigen.Text = string.Format("Cuenta Origen: {0}", _cuentaOrigen.ToolTipRender);
                }
            };
            // Both trees are given the same company in RecargarCuentas, so an edit here reloads
            // the destination tree; the busy flag drops only in the reload callback.
            ctrlNivelOrigen.Click_AltaDespues += (s, a) =>
            {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelDestino, (ss, aa) =>
                    {
                        busy_copiado_cuentas.IsBusy = false;
                    });
            };
            ctrlNivelOrigen.Click_BajaDespues += (s, a) =>
            {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelDestino, (ss, aa) =>
                {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelOrigen.Click_CambioDespues += (s, a) =>
            {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelDestino, (ss, aa) =>
                {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            // Both trees get this same indicator, so either tree's work shows on the one overlay.
            ctrlNivelOrigen.BussyIndicator = busy_copiado_cuentas;
            // A press inside one tree closes the other tree's context menu, so only one menu stays
            // open.
            ctrlNivelOrigen.MouseLeftButtonDown += (s, a) => 
                {
                    ctrlNivelDestino.CerrarContextMenu();
                };
            ctrlNivelOrigen.MouseRightButtonDown += (s, a) => 
                {
                    ctrlNivelDestino.CerrarContextMenu();
                };

            ctrlNivelDestino.ItemSeleccionado += (s, a) =>
            {
                _cuentaDestino = null;
                lblCuentaDestino.Text = "Cuenta Destino: ";
                if (s != null)
                {
                    _cuentaDestino = (ItemNivel)s;
                    lblCuentaDestino.Text = string.Format("Cuenta Destino: {0}", _cuentaDestino.ToolTipRender);
                }
            };
            ctrlNivelDestino.Click_AltaDespues += (s, a) =>
            {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelOrigen, (ss, aa) =>
                {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelDestino.Click_BajaDespues += (s, a) =>
            {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelOrigen, (ss, aa) =>
                {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelDestino.Click_CambioDespues += (s, a) =>
            {
                busy_copiado_cuentas.IsBusy = true;
                RecargarTreeview(ctrlNivelOrigen, (ss, aa) =>
                {
                    busy_copiado_cuentas.IsBusy = false;
                });
            };
            ctrlNivelDestino.BussyIndicator = busy_copiado_cuentas;
            ctrlNivelDestino.MouseLeftButtonDown += (s, a) => 
            {
                ctrlNivelOrigen.CerrarContextMenu();
            };
            ctrlNivelDestino.MouseRightButtonDown += (s, a) => 
            {
                ctrlNivelOrigen.CerrarContextMenu();
            };
            // Marking the press handled stops it bubbling to ancestor handlers such as the
            // page-level one below; the copy itself runs on release.
            btnCopiar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCopiar.MouseLeftButtonUp += (s, a) => { MetodoCopiar(); };
            // Choosing a company reloads both trees for that company's id.
            cboEmpresas.ElementoSeleccionado += (s, a) => { RecargarCuentas(cboEmpresas.SelectedId); };
            MouseLeftButtonDown += (s,a) => { ctrlNivelOrigen.CerrarContextMenu(); ctrlNivelDestino.CerrarContextMenu(); };
            MouseRightButtonDown += (s, a) => { ctrlNivelOrigen.CerrarContextMenu(); ctrlNivelDestino.CerrarContextMenu(); };
        }

        private void CopiadoCuentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == false)
            {
                // Once the form completes, both trees load for the company in the current
                // connection data.
                PaginaBase.RequestManager.FormComplete += (s, a) => { RecargarCuentas(_principal.DatosConexion.idEmpresa); };

                PaginaBase.EsCatalogo = false;
                PaginaBase.MostrarBotonImprimir = false;
                PaginaBase.AyudaPagina = "Ayuda08-18Contabilidad-CopiadoCuentas.htm";
                _loaded = true;
            }
        }

        /// <summary>
        /// Origin reloads first and destination only in its callback, so the two loads run in
        /// sequence; the busy flag is raised after the chain starts and lowered only when the
        /// destination finishes.
        /// </summary>
        private void RecargarCuentas(int idEmpresa)
        {
            cboEmpresas.SelectedId = idEmpresa;
            ctrlNivelOrigen.IdEmpresa = idEmpresa;
            ctrlNivelOrigen.Recargar((ss, aa) =>
                {
                    ctrlNivelDestino.IdEmpresa = idEmpresa;
                    ctrlNivelDestino.Recargar((sss, aaa) =>
                    {
                        busy_copiado_cuentas.IsBusy = false;
                    });
                    
                });
            busy_copiado_cuentas.IsBusy = true;
        }

        /// <summary>
        /// The selected item is captured before the reload and reselected afterwards, so a user who
        /// had account X selected still has X selected. The optional callback then runs with a null
        /// sender.
        /// </summary>
        private void RecargarTreeview(ctrlNivelTree _treeview, EventHandler callback = null)
        {
            ItemNivel _itemSeleccionado = _treeview.SelectedItem;
            _treeview.Recargar((ss, aa) =>
            {
                if (_itemSeleccionado != null)
                {
                    _treeview.SelectItem(_itemSeleccionado);
                }

                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            });
        }

        public void MetodoCopiar()
        {
            // Nothing is sent unless Validaciones succeeds, so both account fields are non-null
            // when their Ids are read below.
            Validaciones((s, a) =>
                {
                    busy_copiado_cuentas.IsBusy = true;
                    new AjaxRequest()
                    {
                        Uri = "Contabilidad/CopiadoSubCuentas",
                        Params = new Dictionary<string, object>()
                        {
                            {"idCuentaPadreOrigen", _cuentaOrigen.Id},
                            {"idCuentaPadreDestino", _cuentaDestino.Id}
                        },
                        AjaxResponse = (sss, aaa) =>
                        {
                            busy_copiado_cuentas.IsBusy = false;
                            // The copied count arrives as text in the message field.
                            // Convert.ToInt32 parses it and "#,##0" groups its digits with the
                            // culture's separator, for example 1234 becomes "1,234" under a
                            // comma-grouping culture.
                            ServerResult d = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);

                            CajaAlerta.Mostrar(string.Format("Se copiaron {0} Cuentas Contables.", Convert.ToInt32(d.message).ToString("#,##0"))
                                , enumTipoAlerta.Information, enumTipoSecuenciaBotones.Horizontal,
                                (ss, aa) =>
                                {
                                    // After the alert closes, destination reloads and then origin
                                    // in its callback. The busy flag stays on until both finish.
                                    RecargarTreeview(ctrlNivelDestino, (rs, ra) => 
                                        {
                                            RecargarTreeview(ctrlNivelOrigen, (rss, raa) =>
                                                {
                                                    busy_copiado_cuentas.IsBusy = false;
                                                });
                                        });
                                    busy_copiado_cuentas.IsBusy = true;

                                });
                        }
                    }.Request();
                });
        }

        /// <summary>
        /// Checks run in order and only the first failure shows an alert. For example, an origin at
        /// level 3 and a destination at level 2 give the "same level" message, and the callback
        /// never runs.
        /// </summary>
        public void Validaciones(EventHandler callback = null)
        {
            if (_cuentaOrigen == null)
            {
                CajaAlerta.Mostrar("Debe Seleccionar una Cuenta Contable Origen.", enumTipoAlerta.Fail, enumTipoSecuenciaBotones.Horizontal);
            }
            else if (_cuentaDestino == null)
            {
                CajaAlerta.Mostrar("Debe Seleccionar una Cuenta Contable Destino.", enumTipoAlerta.Fail, enumTipoSecuenciaBotones.Horizontal);
            }
            else if (_cuentaOrigen.NumeroNivel != _cuentaDestino.NumeroNivel)
            {
                CajaAlerta.Mostrar("Las Cuentas deben ser del mismo nivel.", enumTipoAlerta.Fail, enumTipoSecuenciaBotones.Horizontal);
            }
            else
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Resolves the PaginaBase that AdministradorPersistencia.ObtenerPadre returns for this
        /// page on every access. The Loaded handler sets that object's flags and help page and
        /// subscribes to its RequestManager.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                object _pbase = AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
                return (PaginaBase)_pbase;
            }
        }
    }
}
