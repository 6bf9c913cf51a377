/*
 * Page for viewing a supplier's payable balances for a chosen company, branch and CXP type, and
 * for recording manual entries against them in a popup. Picking a company or branch clears the
 * supplier. Typing a supplier key or pressing F2 resolves it into `_p` through AsignarProveedor,
 * which then calls BuscarCarteraContabilidadCXPSaldos to fill the grid and totals. A grid row
 * click or the add link calls MostrarVentana, which checks the selections and builds
 * `_itemActual`. The accept button completes that entry, saves it and reloads the balances.
 * `_guardando` blocks a second save while one is pending.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Util.GridEvents;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad.Cartera
{
    public partial class CarteraContabilidadCapturaManual : PaginaBase
    {
        /// <summary>
        /// Cached company and branch ids whose catalogs this branch uses, as returned by
        /// VerificarComparteCatalogos. While both are 0 the server is asked again on each search.
        /// </summary>
        private int _idEmpresaCatalogo;
        private int _idSucursalCatalogo;
        /// <summary>
        /// Currently resolved supplier. Null or Id 0 counts as no supplier, and both MostrarVentana
        /// and BuscarCarteraContabilidadCXPSaldos refuse to proceed in that case.
        /// </summary>
        private ProveedorDTO _p;

        Principal _principal;
        /// <summary>
        /// Entry under edit in the popup. MostrarVentana creates it, and the accept handler fills
        /// in the comprobante, dates and amounts before saving it.
        /// </summary>
        CarteraContabilidadCXP _itemActual;
        /// <summary>
        /// True from the moment a save is dispatched until its callback runs. While it is true,
        /// clicks on accept do nothing.
        /// </summary>
        bool _guardando;

        public CarteraContabilidadCapturaManual(Principal principal)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CarteraContabilidadCapturaManual_Loaded);
            
            _principal = principal;
            _p = null;
            _guardando = false;

            // Branches depend on the company, so the branch list is reloaded for the new company,
            // and the supplier and grid are cleared.
            cboEmpresa.ElementoSeleccionado += (s, a) =>
            {
                cboSucursal.ItemsSource = _principal.ObtenerSucursalesCombo(cboEmpresa.SelectedId, null, false, false);
                cboSucursal.Foco(100);
                limpiar();
            };

            cboSucursal.ElementoSeleccionado += (s, a) =>
            {
                limpiar();
                txtProveedor.Foco(100);
            };

            txtProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtProveedor_CajaTexto_KeyDown);
            txtProveedor.LostFocus += new RoutedEventHandler(txtProveedor_LostFocus);

            txtProveedor.ControlSiguiente = gridSaldos;
            gridSaldos.TipoEntidadCaptura = typeof(CarteraContabilidadCXPSaldo);
            gridSaldos.TipoEntidadCapturaLista = typeof(ListaCarteraContabilidadCXPSaldo);
            gridSaldos.FuenteDatos = new ListaCarteraContabilidadCXPSaldo();
            gridSaldos.RenglonClic += new EventHandler(gridSaldos_RenglonClic);

            popupAbonar.Visibility = Visibility.Collapsed;
            btnPopupAceptar.Boton_Click += (s, a) =>
            {
                if (!_guardando)
                {
                    // A comprobante is required. The alert returns focus to that box, and nothing
                    // is saved.
                    if (string.IsNullOrEmpty(popupTxtComprobante.Text))
                    {
                        CajaAlerta.Mostrar("Debe Indicar un Comprobante", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                        {
                            popupTxtComprobante.Foco(100);
                        });
                        return;
                    }

                    // Keeps only the date part of the picker's value. The same day is used for
                    // both Fecha and FechaVencimiento.
                    DateTime f = new DateTime(popupFechaFactura.Fecha.Value.Year, popupFechaFactura.Fecha.Value.Month, popupFechaFactura.Fecha.Value.Day);
                    _itemActual.Factura = popupTxtComprobante.Text;
                    _itemActual.Concepto = popupTxtConcepto.Text;
                    _itemActual.Fecha = f;
                    _itemActual.FechaVencimiento = f;
                    // A read-only comprobante means the popup was opened from an existing grid
                    // row, so the amount goes to ImporteCargo. A typed comprobante puts it in
                    // ImporteAbono instead. For example, a row with Factura "A1" and a saldo of
                    // 500 saves ImporteCargo 500 and ImporteAbono 0.
                    _itemActual.ImporteCargo = popupTxtComprobante.EsSoloLectura ? Convert.ToDecimal(popupTxtImporte.Text) : 0;
                    _itemActual.ImporteAbono = popupTxtComprobante.EsSoloLectura ? 0 : Convert.ToDecimal(popupTxtImporte.Text);

                    // The callback closes the popup, reloads the supplier's balances so the new
                    // entry is reflected, and returns focus to the supplier box.
                    ServiciosCapturaPoliza.GuardarActualizarCarteraContabilidadCXP(_itemActual, (ss, aa) =>
                        {
                            _guardando = false;
                            popupAbonar.Visibility = Visibility.Collapsed;
                            BuscarCarteraContabilidadCXPSaldos((sss, aaa) =>
                            {
                                txtProveedor.Foco(100);
                            });

                        });
                    _guardando = true;
                }
                
            };
            btnPopupCancelar.Boton_Click += (s, a) =>
            {
                popupAbonar.Visibility = Visibility.Collapsed;
            };
            imgPopupSalir.MouseLeftButtonDown += (s, a) =>
            {
                // The press is marked handled so it does not bubble to parent elements. The popup
                // closes on the button release.
                a.Handled = true;
            };
            imgPopupSalir.MouseLeftButtonUp += (s, a) =>
            {
                popupAbonar.Visibility = Visibility.Collapsed;
            };
            lnkAgregarComprobante.Hipervinculo_onClick += (s, a) =>
            {
                MostrarVentana();
            };
            lnkReprocesarSaldos.Hipervinculo_onClick += (s, a) =>
            {
                // The busy indicator is shown while the server reprocesses the balances. It is
                // cleared when the call returns, and then the grid is reloaded.
                busy_captura_manual.IsBusy = true;
                ServiciosCapturaPoliza.ReprocesarSaldosCXP((ss, aa) =>
                {
                    busy_captura_manual.IsBusy = false;
                    BuscarCarteraContabilidadCXPSaldos((sss, aaa) =>
                    {
                    });
                });
            };
        }

        void CarteraContabilidadCapturaManual_Loaded(object sender, RoutedEventArgs e)
        {
            // Defaults the combos to the company and branch of the current connection.
            cboEmpresa.ItemsSource = _principal.ListaEmpresasCombo;
            cboSucursal.ItemsSource = _principal.ObtenerSucursalesCombo(_principal.DatosConexion.idEmpresa, null, false, false);

            cboEmpresa.SelectedId = _principal.DatosConexion.idEmpresa;
            cboSucursal.SelectedId = _principal.DatosConexion.idSucursal;
            txtProveedor.Foco(100);

            PaginaBase.AyudaPagina = "Ayuda08-19Contabilidad-SaldosMovimientosManuales.htm";

            PaginaBase.EsCatalogo = false;
            // Once the form finishes loading, focus goes to the CXP type. If exactly one type
            // exists, it is selected automatically and focus moves on to the supplier.
            PaginaBase.RequestManager.FormComplete += (s, a) =>
            {
                cboTipoCXP.Foco(50);
                if (cboTipoCXP.ListaItems != null && cboTipoCXP.ListaItems.Count == 1)
                {
                    cboTipoCXP.SeleccionarPrimerItem();
                    txtProveedor.Foco(100);
                }
            };
            // Changing the CXP type reloads the balances. The reload is a no-op until a company
            // and a supplier are also set.
            cboTipoCXP.ElementoSeleccionado += (s, a) =>
            {
                BuscarCarteraContabilidadCXPSaldos((ss, aa) =>
                {

                });
            };

        }

        /// <summary>
        /// Hides the inherited type name. On every access it looks up the nearest PaginaBase
        /// ancestor of this control through AdministradorPersistencia.ObtenerPadre.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        #region Eventos
        void txtProveedor_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.F2))
            {
                BusquedaGenerica();
            }
        }
        void txtProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            // Looks the supplier up only when the text is non-empty and differs from the previous
            // value. This avoids repeating a lookup every time focus leaves an unchanged box.
            if (txtProveedor.Text != txtProveedor.ValorAnterior.ToString() && !string.IsNullOrEmpty(txtProveedor.Text))
            {
                EventHandler callback = (s, a) =>
                {
                };
                // An empty key makes BuscarProveedor read the key from the text box.
                BuscarProveedor("", callback);
            }
        }
        void gridSaldos_RenglonClic(object sender, EventArgs e)
        {
            // Waits 100 ms before acting. The sender carries the click kind as an int, and only
            // enumTiposClick.ClicClick opens the popup, prefilled with that row's invoice and
            // balance.
            Tools.TimerUnaSolaVez(100, (ss, aa) =>
            {
                if (((int)sender).Equals((int)enumTiposClick.ClicClick))
                {
                    CarteraContabilidadCXPSaldo f = (CarteraContabilidadCXPSaldo) gridSaldos.ItemSeleccionado;
                    MostrarVentana(f.Factura, f.Saldo);
                }
            });
        }
        #endregion Eventos

        void MostrarVentana(string factura="", decimal saldo = 0)
        {
            // Checks run in this order: company, CXP type, then supplier. The first one missing
            // shows an alert that refocuses its control. The branch is not checked.
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe indicar una Empresa", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                {
                    cboEmpresa.Foco(100);
                });
                return;
            }

            if (cboTipoCXP.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe indicar una Cuenta de CXP", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                {
                    cboTipoCXP.Foco(100);
                });
                return;
            }

            if (_p == null)
            {
                CajaAlerta.Mostrar("Debe indicar un Proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                {
                    txtProveedor.Foco(100);
                });
                return;
            }

            if (_p.Id == 0)
            {
                CajaAlerta.Mostrar("Debe indicar un Proveedor", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                {
                    txtProveedor.Foco(100);
                });
                return;
            }

            // Today's date with no time part, used as both the default date and the due date.
            DateTime nuevaFecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            _itemActual = new CarteraContabilidadCXP()
            {
                Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId },
                Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId },
                Proveedor = new ProveedorDTO { Id = _p.Id },
                CarteraContabilidadCXPTipo = new CarteraContabilidadCXPTipo { Id = cboTipoCXP.SelectedId },
                Fecha = nuevaFecha,
                FechaVencimiento = nuevaFecha,
                Factura = factura,
                ImporteAbono = saldo,
                Automatica = false
            };

            // With an invoice, the comprobante becomes read-only and focus goes to the concept.
            // Otherwise the comprobante stays editable and receives focus.
            popupAbonar.Visibility = Visibility.Visible;
            popupTxtComprobante.Text = factura;
            popupTxtComprobante.EsSoloLectura = !string.IsNullOrEmpty(factura);
            popupFechaFactura.Fecha = nuevaFecha;
            // The amount is shown with grouping and two decimals. For example, 1234.5 becomes
            // 1,234.50 under a culture that uses a comma for grouping.
            popupTxtImporte.Valor = saldo.ToString("#,##0.00");
            popupTxtImporte.Text = saldo.ToString("#,##0.00");
            popupTxtConcepto.Text = "";
            if (string.IsNullOrEmpty(factura)) popupTxtComprobante.Foco(100);
            else popupTxtConcepto.Foco(100);
        }
        #region Funciones

        /// <summary>
        /// Clears the supplier text, its name and `_p`, and empties the grid, which resets both
        /// totals to zero.
        /// </summary>
        private void limpiar()
        {
            txtProveedor.Text = "";
            lblNombreProveedor.Text = "";
            _p = null;
            AsignarGrid(new ListaCarteraContabilidadCXPSaldo());
        }

        /// <summary>
        /// Asks the server, keyed by the selected branch, which company and branch catalogs to use.
        /// The reply must be two integers separated by "|". For example, "3|0" stores 3 and 0.
        /// Because one id is nonzero, later calls skip the request. The callback runs whether the
        /// values come from the server or from the cache.
        /// </summary>
        private void VerificarComparteCatalogos(EventHandler callback = null)
        {
            if (_idEmpresaCatalogo == 0 && _idSucursalCatalogo == 0)
            {
                AjaxRequest cmdx = new AjaxRequest()
                {
                    Uri = "Configuracion/VerificarComparteCatalogos",
                    Params = new Dictionary<string, object>() { 
                        { "idSucursal", cboSucursal.SelectedId}
                    },
                    AjaxResponse = (s, a) =>
                    {
                        string[] rr = a.Result.Split('|');
                        _idEmpresaCatalogo = int.Parse(rr[0]);
                        _idSucursalCatalogo = int.Parse(rr[1]);
                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    }
                };

                cmdx.Request();
            }
            else
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }
        }

        private void BusquedaGenerica()
        {
            VerificarComparteCatalogos((vs, va) =>
            {
                // A nonzero catalog id overrides the combo selection. For example, with catalog
                // ids 3|0 and combos set to company 5, branch 7, the condition is "obj.Empresa.Id
                // = 3 and obj.Sucursal.Id = 7".
                int idemp = _idEmpresaCatalogo > 0 ? _idEmpresaCatalogo : cboEmpresa.SelectedId;
                int idsuc = _idSucursalCatalogo > 0 ? _idSucursalCatalogo : cboSucursal.SelectedId;
                string condicion = "obj.Empresa.Id = " + idemp + " and obj.Sucursal.Id = " + idsuc;
                string strValorBuscado = txtProveedor.Valor;

                var o = new ServiciosBusquedaGenerica();

                // Opens the F2 search over Proveedor, filtered by that condition and seeded with
                // the current text. Only a non-null selection is applied, and it then triggers a
                // balance reload.
                o.FiltrarBusqueda(Key.F2, typeof(Proveedor), txtProveedor, false, (ss, aa) =>
                {
                    if (ss != null)
                    {
                        Proveedor p = (Proveedor)ss;
                        txtProveedor.Text = p.Clave.ToString();
                        AsignarProveedor(p, (sss, aaa) =>
                            {
                                BuscarCarteraContabilidadCXPSaldos((bs, ba) => { });
                            });
                    }
                }, "Clave", 0, condicion, false, "", "",
                    null, strValorBuscado);
            });


        }

        /// <summary>
        /// Parses the key from the argument or from the text box. A positive key is looked up on
        /// the server for the selected company and branch. Anything else, such as "abc", 0 or a
        /// negative number, falls back to the generic search.
        /// </summary>
        private void BuscarProveedor(string claveProveedor = "", EventHandler callback = null)
        {
            string valor = string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor;
            int clave = 0;
            int.TryParse(valor, out clave);

            if (clave > 0)
            {
                AjaxRequest cmd = new AjaxRequest()
                {
                    Uri = "CuentasPorPagar/ObtenerProveedorPorClaveEmpresaSucursalSL",
                    Params = new Dictionary<string, object>() { 
                        { "claveProveedor", string.IsNullOrEmpty(claveProveedor) ? txtProveedor.Text : claveProveedor},
                        { "empresa", cboEmpresa.SelectedId },
                        { "sucursal", cboSucursal.SelectedId }
                    },
                    AjaxResponse = (s, a) =>
                        {
                            // An empty reply means no supplier with that key exists for this
                            // company and branch.
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                Proveedor p = (Proveedor)JsonManager.ConvertJsonToObject(typeof(Proveedor), a.Result);
                                AsignarProveedor(p, (ss, aa) =>
                                {
                                    BuscarCarteraContabilidadCXPSaldos((sss, aaa) =>
                                    {
                                        if (callback != null)
                                        {
                                            callback(null, new EventArgs());
                                        }
                                    });
                                });
                            }
                            else
                            {
                                lblNombreProveedor.Text = string.Empty;
                                CajaAlerta.Mostrar("No existe el Proveedor indicado.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                                {
                                    // Clearing ValorAnterior makes the lost-focus check fire again
                                    // even if the user retypes the same key.
                                    txtProveedor.ValorAnterior = string.Empty;
                                    txtProveedor.Text = string.Empty;
                                    txtProveedor.Foco();
                                });
                            }
                        }
                };

                cmd.Request();
            }
            else
            {
                BusquedaGenerica();
            }
        }

        private void AsignarProveedor(Proveedor p, EventHandler callback = null)
        {
            // `_p` is copied before the name is unescaped, so `_p.Nombre` keeps the raw server
            // text.
            _p = new ProveedorDTO()
            {
                Id = p.Id,
                Clave = p.Clave,
                Nombre = p.Nombre,
                Rfc = p.Rfc
            };
            // Converts the placeholder tokens in the name back to "&" and "+" for display.
            p.Nombre = p.Nombre.Replace("_ampersam_", "&").Replace("ESTEESUNMAS", "+");

            // A null Baja means the supplier is active. Only then are the text and label filled
            // and the callback invoked, with the RFC passed as the sender.
            if (p.InformacionGenerica.Baja == null)
            {
                txtProveedor.Text = p.Clave.ToString();
                // Shows "[RFC] Name", or only the name when there is no RFC.
                lblNombreProveedor.Text = (p.Rfc != null ? string.Format("[{0}] ", p.Rfc) : "") + p.Nombre;
                if (callback != null)
                {
                    callback(p.Rfc, new EventArgs());
                }
            }
            else
            {
                lblNombreProveedor.Text = string.Empty;
                CajaAlerta.Mostrar("El Proveedor indicado esta dado de Baja.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                {
                    txtProveedor.ValorAnterior = string.Empty;
                    txtProveedor.Text = string.Empty;
                    txtProveedor.Foco();
                });
            }
        }

        private void AsignarGrid(ListaCarteraContabilidadCXPSaldo list)
        {
            // Replaces the grid data and recomputes the totals: the number of rows and the sum of
            // Saldo. An empty list shows "0" and "0.00".
            gridSaldos.FuenteDatos = list;
            txtTotalComprobantes.Text = list.Count().ToString("#,##0");
            txtTotalSaldo.Text = list.Select(f => f.Saldo).Sum().ToString("#,##0.00");
        }

        void BuscarCarteraContabilidadCXPSaldos(EventHandler callback)
        {
            // The callback is invoked directly and must not be null. When any prerequisite is
            // missing, it runs immediately and the grid is left untouched.
            if (cboEmpresa.SelectedId == 0)
            {
                callback(null, new EventArgs());
                return;
            }

            if (cboTipoCXP.SelectedId == 0)
            {
                callback(null, new EventArgs());
                return;
            }

            if (_p == null)
            {
                callback(null, new EventArgs());
                return;
            }

            if (_p.Id == 0)
            {
                callback(null, new EventArgs());
                return;
            }

            // On response, the busy indicator is turned off, the returned list is shown and the
            // callback runs.
            ServiciosCapturaPoliza.BuscarCarteraContabilidadCXPSaldos(cboEmpresa.SelectedId, cboSucursal.SelectedId, _p.Id, cboTipoCXP.SelectedId, (s, a) =>
            {
                busy_captura_manual.IsBusy = false;
                ListaCarteraContabilidadCXPSaldo list = (ListaCarteraContabilidadCXPSaldo)s;
                AsignarGrid(list);
                callback(null, new EventArgs());
            }, 1);
            // These lines run right after the request is dispatched. The grid is emptied and the
            // busy indicator stays on until the response arrives.
            AsignarGrid(new ListaCarteraContabilidadCXPSaldo());
            busy_captura_manual.IsBusy = true;
        }

        #endregion
    }
}
