/*
 * Popup that loads a photography configuration from the server into LayoutRoot_Fuente's
 * DataContext and a grid of quality articles, lets the user edit it, and posts it back as JSON.
 * The constructor only stores the company, branch and user ids. Loaded wires the buttons and grid
 * events and fetches the key capture mask. Loading itself starts when the shared RequestManager
 * raises FormComplete. In the grid, ending an edit in column 0 looks up an article by key, while
 * columns 2 and 3 write an inventory account and a quality qualifier into the selected row.
 * Aceptar copies combos and text boxes into the configuration, sends it and closes the popup on
 * the response.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupConfiguracionFotografia : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Filled asynchronously by the callback registered in Loaded; until then it keeps its
        /// initial value. BusquedaArticuloGrid passes it to ArmarClaveFromMascara to format a typed
        /// key.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Set when an article lookup starts and cleared in that lookup's response or alert
        /// callbacks, so a second column 0 edit while one lookup is pending does nothing.
        /// </summary>
        private bool _buscandoArticulo;
        /// <summary>
        /// _idEmpresa and _idSucusal are sent as the empresa and sucursal parameters of the article
        /// lookup.
        /// </summary>
        private int _idEmpresa;
        private int _idSucusal;
        private int _idUsaurio;

        /// <summary>
        /// The default of 0 lets the popup be built without ids; nothing but storing the values
        /// happens before Loaded.
        /// </summary>
        public PopupConfiguracionFotografia(int idEmpresa = 0, int idSucursal = 0, int idUsuario = 0)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupConfiguracionBalance_Loaded);
            _idEmpresa = idEmpresa;
            _idSucusal = idSucursal;
            _idUsaurio = idUsuario;
        }

        /// <summary>
        /// Subscriptions are made here, so they are added again each time Loaded fires for this
        /// instance.
        /// </summary>
        private void PopupConfiguracionBalance_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnAceptar.Boton_Click += (s, a) =>
            {
                GuardarConfiguracionesFotografia();
            };

            this.btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
            // Configuration loading is not started here; it waits for FormComplete, whose handler
            // calls ObtenerConfiguracionesFotografia.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            this.chkSeccionOtros.Click += new EventHandler(chkSeccionOtros_Click);
            // Tells the grid which row and list types to create. GuardarConfiguracionesFotografia
            // casts ObtenerListaDatos to ListaArticuloCalidadFotografia, so the list type here
            // must match that cast.
            this.gridProductosCalidad.TipoEntidadCaptura = typeof(ArticuloCalidadFotografia);
            this.gridProductosCalidad.TipoEntidadCapturaLista = typeof(ListaArticuloCalidadFotografia);
            this.gridProductosCalidad.ControlAnterior = this.cboUnidadMedidaInventario;
            this.gridProductosCalidad.EditorKeyDown += new System.Windows.Input.KeyEventHandler(gridProductosCalidad_EditorKeyDown);
            this.gridProductosCalidad.DespuesEliminarRegistro += new EventHandler(gridProductosCalidad_DespuesEliminarRegistro);
            this.gridProductosCalidad.FinEdicionCelda += new EventHandler(gridProductosCalidad_FinEdicionCelda);
            this.gridProductosCalidad.InicioEdicion += new EventHandler(gridProductosCalidad_InicioEdicion);
            this.gridProductosCalidad.GotFocus += new RoutedEventHandler(gridProductosCalidad_GotFocus);
            this.gridProductosCalidad.FinEdicionRenglon += new EventHandler(gridProductosCalidad_FinEdicionRenglon);

            // The mask arrives as the callback's sender and is stored as its string form.
            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                this._mascaraCapturaClave = send.ToString();   
            });
        }

        /// <summary>
        /// Checked hides the Otros tab and unchecked shows it, the same rule
        /// ObtenerConfiguracionesFotografia applies from IncluirControlCompras on load.
        /// </summary>
        private void chkSeccionOtros_Click(object sender, EventArgs e)
        {
            if (chkSeccionOtros.IsChecked == true)
            {
                tabOtros.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                tabOtros.Visibility = System.Windows.Visibility.Visible;
            }
        }

        void gridProductosCalidad_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Each FormComplete reloads the configuration from the server and replaces the DataContext
        /// and grid source.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ObtenerConfiguracionesFotografia();
        }

        /// <summary>
        /// Combos with SelectedId 0 mean no selection and become null references. A nonzero id
        /// becomes a new object carrying only that Id. The whole DataContext is then serialized, so
        /// values edited through bindings travel along with those set here.
        /// </summary>
        void GuardarConfiguracionesFotografia()
        {
            busy_config_balance.IsBusy = true;

            // Precondition: ObtenerConfiguracionesFotografia must already have set the
            // DataContext, otherwise this cast has nothing to work on.
            var conf = (ConfiguracionesFotografia)LayoutRoot_Fuente.DataContext;

            var idUnidadMedida = cboUnidadMedidaInventario.SelectedId;
            var idMonedaPrecio = cboMonedadelPrecio.SelectedId;

            // For example, a SelectedId of 5 gives UnidadMedida { Id = 5 }; no other unit fields
            // are filled in.
            if (idUnidadMedida != 0)
            {
                conf.UnidadMedidaInventario = new UnidadMedida { Id = idUnidadMedida };
            }
            else
            {
                conf.UnidadMedidaInventario = null;
            }

            if (idMonedaPrecio != 0)
            {
                conf.MonedaDelPrecio = new Moneda { Id = idMonedaPrecio };
            }
            else
            {
                conf.MonedaDelPrecio = null;
            }

            // An empty grid is sent as a null list rather than an empty one.
            if (gridProductosCalidad.ObtenerListaDatos().Count > 0)
            {
                ((ConfiguracionesFotografia)LayoutRoot_Fuente.DataContext).ArticulosCalidad = (ListaArticuloCalidadFotografia)this.gridProductosCalidad.ObtenerListaDatos();
            }
            else
            {
                ((ConfiguracionesFotografia)LayoutRoot_Fuente.DataContext).ArticulosCalidad = null;
            }

            conf.ProveedorEnt = this.txtProveedorEnt.Text;
            conf.ArticuloEnt = this.txtArticuloEnt.Text;
            conf.ProveedorVic = this.txtProveedorVic.Text;
            conf.ArticuloVic = this.txtArticuloVic.Text;
            conf.TipoComprobanteMatPrim = this.txtTipoComprobante.Text;
            conf.ArticuloMatPrim = this.txtArticuloMatPrim.Text;
            conf.ClienteMatPri = this.txtClienteMatPrim.Text;
            conf.OtrosTextoEtiquetaSeccion = this.txtEtiquetaParaSeccion.Text;

            // Unlike unit and currency, Plazo and NumeroPlazo are left as loaded when the combo is
            // 0 or the text box is empty, so the server values are kept.
            if (this.cmbPlazos.SelectedId != 0)
            {
                conf.Plazo = new Plazo { Id = this.cmbPlazos.SelectedId };
            }

            if (!string.IsNullOrEmpty(this.txtNumeroPlazos.Text))
            {
                // int.Parse throws FormatException on non-numeric text such as "3a", so this box
                // is expected to hold digits only.
                conf.NumeroPlazo = int.Parse(this.txtNumeroPlazos.Text);
            }

            // Se envían los datos al servidor
            string Datos = JsonManager.ConvertObjectToJSON(this.LayoutRoot_Fuente.DataContext);

            // The JSON goes in the configuracionFoto parameter; the response body is not read.
            new AjaxRequest
            {
                Uri = "Contabilidad/GuardarConfiguracionesFotografia",
                Params = new Dictionary<string, object>
                {
                    {"configuracionFoto",Datos}
                },
                AjaxResponse = (s, a) =>
                               {
                                   // The busy indicator is cleared and the popup closed only once
                                   // the server answers.
                                   busy_config_balance.IsBusy = false;
                                   this.Close();
                               }
            }.Request();
        }

        /// <summary>
        /// An empty result creates a default ConfiguracionesFotografia, so the rest of the callback
        /// and GuardarConfiguracionesFotografia always find a DataContext of that type.
        /// </summary>
        private void ObtenerConfiguracionesFotografia()
        {
            busy_config_balance.IsBusy = true;

            new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerConfiguracionesFotografia",
                AjaxResponse = (s, a) =>
                               {
                                   busy_config_balance.IsBusy = false;

                                   if (string.IsNullOrEmpty(a.Result))
                                   {
                                       this.LayoutRoot_Fuente.DataContext = new ConfiguracionesFotografia();
                                   }
                                   else
                                   {
                                       this.LayoutRoot_Fuente.DataContext = (ConfiguracionesFotografia)JsonManager.ConvertJsonToObject(typeof(ConfiguracionesFotografia), a.Result);
                                   }

                                   // Each load returns the user to the first tab.
                                   this.tabControl1.SelectedIndex = 0;

                                   ConfiguracionesFotografia config = (ConfiguracionesFotografia)this.LayoutRoot_Fuente.DataContext;

                                   // IncluirControlCompras true hides the Otros tab, matching what
                                   // chkSeccionOtros_Click does when checked.
                                   if (config.IncluirControlCompras)
                                   {
                                       tabOtros.Visibility = System.Windows.Visibility.Collapsed;
                                   }
                                   else
                                   {
                                       tabOtros.Visibility = System.Windows.Visibility.Visible;
                                   }
                                   
                                   // A null list and an empty list both give the grid a fresh
                                   // ListaArticuloCalidadFotografia, so it always has a list of
                                   // the capture type to add rows to.
                                   if (config.ArticulosCalidad != null)
                                   {
                                       if (config.ArticulosCalidad.Count > 0)
                                       {
                                           gridProductosCalidad.FuenteDatos = (System.Collections.IEnumerable)config.ArticulosCalidad;
                                       }
                                       else
                                       {
                                           gridProductosCalidad.FuenteDatos = new ListaArticuloCalidadFotografia();   
                                       }
                                   }
                                   else
                                   {
                                       gridProductosCalidad.FuenteDatos = new ListaArticuloCalidadFotografia();   
                                   }

                                   // Focus moves to the banks checkbox once loading ends.
                                   chkSeccionBancos.Foco(1);
                               }
            }.Request();
        }

        void gridProductosCalidad_InicioEdicion(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a row edit ends, ObtenerListaDatos is called once, 2500 ms later, through a
        /// one-shot timer; its return value is not used here.
        /// </summary>
        private void gridProductosCalidad_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(2500, (se, ar) =>
            {
                gridProductosCalidad.ObtenerListaDatos();
            });
        }

        private void gridProductosCalidad_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns on grid editing only when the grid is disabled; EsEdicion is set before Habilitar.
        /// </summary>
        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            if (!gridProductosCalidad.Habilitar)
            {
                gridProductosCalidad.EsEdicion = true;
                gridProductosCalidad.Habilitar = true;
            }
        }

        /// <summary>
        /// The grid's sender for this event is an Object array that TerminaEdicionCelda unpacks.
        /// </summary>
        private void gridProductosCalidad_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// For this event the sender is the edited column index as a boxed int; the cast fails for
        /// any other type. F2 in column 0 opens the generic ArticuloServicio search, filtered by
        /// Clave, writing into column 0's text box.
        /// </summary>
        private void gridProductosCalidad_EditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.F2)
            {
                if (((int)sender).Equals(0))
                {
                    new ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(ArticuloServicio), (CajaTexto)this.gridProductosCalidad.ObtenerControlColumna(0), false, null, "Clave", 0, "", false, "", "", null, "");
                }
            }
        }

        /// <summary>
        /// sender is Object[] holding the editor control at [0] and the column index at [1],
        /// compared as a string. Column 0 starts the article lookup, 2 sets the inventory account
        /// and 3 sets the quality qualifier; any other column is ignored.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            if (((Object[])sender)[1].ToString() == "0")
            {
                BusquedaArticuloGrid();
            }

            if (((Object[])sender)[1].ToString() == "2")
            {
                UIElement ctrolP = (UIElement)((Object[])sender)[0];
                if (ctrolP.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cmb = (ComboText)ctrolP;
                    if (cmb.SelectedItem != null)
                    {
                        // Items whose runtime type is plain System.Object are skipped, so only
                        // typed combo entries are copied.
                        if (((object)cmb.SelectedItem).GetType().ToString() != "System.Object")
                        {
                            if (this.ObtenerItemSeleccionado().CuentadeInventario == null)
                            {
                                this.ObtenerItemSeleccionado().CuentadeInventario = new SuperADMINISTRADOR.UI.Core.CuentaInventario(int.Parse(Tools.ObtenerValorPropiedad("Id", cmb.SelectedItem, false).ToString()));
                            }

                            // Id, Clave and Nombre are read by name from the selected item through
                            // Tools.ObtenerValorPropiedad, and Id and Clave must parse as int. For
                            // example, an item with Id 12, Clave 1050 and Nombre "Inventario"
                            // gives CuentaInventario(12) with Clave 1050 and Nombre "Inventario".
                            this.ObtenerItemSeleccionado().CuentadeInventario = new SuperADMINISTRADOR.UI.Core.CuentaInventario(int.Parse(Tools.ObtenerValorPropiedad("Id", cmb.SelectedItem, false).ToString()));
                            this.ObtenerItemSeleccionado().CuentadeInventario.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cmb.SelectedItem, false).ToString());
                            this.ObtenerItemSeleccionado().CuentadeInventario.Nombre = Tools.ObtenerValorPropiedad("Nombre", cmb.SelectedItem, false).ToString();
                        }
                    }
                }
            }

            if (((Object[])sender)[1].ToString() == "3")
            {
                UIElement ctrolP = (UIElement)((Object[])sender)[0];
                if (ctrolP.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cmb = (ComboText)ctrolP;
                    if (cmb.SelectedItem != null)
                    {
                        if (((object)cmb.SelectedItem).GetType().ToString() != "System.Object")
                        {
                            if (this.ObtenerItemSeleccionado().CalificadorCalidad == null)
                            {
                                this.ObtenerItemSeleccionado().CalificadorCalidad = new SuperADMINISTRADOR.UI.Core.CalificadordeProductoTerminado { Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cmb.SelectedItem, false).ToString()) };
                            }

                            // Same pattern as column 2, but it builds a
                            // CalificadordeProductoTerminado from Id and then sets its Clave and
                            // Nombre.
                            this.ObtenerItemSeleccionado().CalificadorCalidad = new SuperADMINISTRADOR.UI.Core.CalificadordeProductoTerminado { Id = int.Parse(Tools.ObtenerValorPropiedad("Id", cmb.SelectedItem, false).ToString()) };
                            this.ObtenerItemSeleccionado().CalificadorCalidad.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", cmb.SelectedItem, false).ToString());
                            this.ObtenerItemSeleccionado().CalificadorCalidad.Nombre = Tools.ObtenerValorPropiedad("Nombre", cmb.SelectedItem, false).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The column handlers write into this row, which is the grid's selected item cast to the
        /// capture type.
        /// </summary>
        private ArticuloCalidadFotografia ObtenerItemSeleccionado()
        {
            return (ArticuloCalidadFotografia)gridProductosCalidad.ItemSeleccionado;
        }

        /// <summary>
        /// Looks up the key typed in column 0. A found article is stored on the selected row, its
        /// name goes to column 1, and focus moves to column 2.
        /// </summary>
        private void BusquedaArticuloGrid()
        {
            // Ignores the call while a lookup or its alert is still pending.
            if (!this._buscandoArticulo)
            {
                this._buscandoArticulo = true;
                ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text = ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text.Trim();

                // Column 0's text has already been trimmed, so a key of only spaces counts as
                // empty here.
                if (((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text != "")
                {
                    // A key of "0" is treated as no key and goes to the alerts below; any other
                    // key is first reformatted with the capture mask before it is sent.
                    if (((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text != "0" && ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text != "")
                    {
                        ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text, this._mascaraCapturaClave);

                        this.busy_config_balance.IsBusy = true;

                        // The lookup is scoped by this popup's company and branch ids, with
                        // idCliente 0 and esTraspaso false.
                        new AjaxRequest
                        {
                            Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                            Params = new Dictionary<string, object> {
                                {"clave", ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Text},
                                {"empresa", this._idEmpresa},
                                {"sucursal",this._idSucusal},
                                {"idCliente", 0},
                                {"esTraspaso", false}
                            },
                            AjaxResponse = (s, a) =>
                            {
                                // An empty response means the key was not found. The alert's
                                // callback returns focus to column 0 and clears the flag once the
                                // user accepts.
                                if (!string.IsNullOrEmpty(a.Result))
                                {
                                    ArticuloServicio ArticuloSerA = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);

                                    // A deserialized null leaves the row unchanged, but the flag
                                    // and busy state are still cleared below.
                                    if (ArticuloSerA != null)
                                    {
                                        ObtenerItemSeleccionado().Articulo = ArticuloSerA;
                                        ((Etiqueta)gridProductosCalidad.ObtenerControlColumna(1)).Text = ArticuloSerA.Nombre;
                                    }

                                    this._buscandoArticulo = false;
                                    this.busy_config_balance.IsBusy = false;
                                    ((ComboText)gridProductosCalidad.ObtenerControlColumna(2)).Foco(100);
                                }
                                else
                                {
                                    this.busy_config_balance.IsBusy = false;
                                    CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,(ar, sw) =>
                                    {
                                        ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Foco(100);
                                        this._buscandoArticulo = false;
                                        this.busy_config_balance.IsBusy = false;
                                    });
                                }
                            }
                        }.Request();

                        Tools.TimerUnaSolaVez(500, (snd, argu) =>
                        {
                        });
                    }
                    else
                    {
                        // For a key of "0", the message depends on column 1: text there gives "not
                        // valid", and an empty column 1 gives "must capture a key".
                        if (((CajaTexto)gridProductosCalidad.ObtenerControlColumna(1)).Text != "")
                        {
                            this.busy_config_balance.IsBusy = false;
                            CajaAlerta.Mostrar("La Clave capturada del Artículo/Servicio no es válida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,(ar, sw) =>
                            {
                                ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Foco(100);
                                this._buscandoArticulo = false;
                            });
                        }
                        else
                        {
                            // Column 0 stays disabled while the alert is shown and is re-enabled
                            // and focused in the alert's callback.
                            this.busy_config_balance.IsBusy = false;
                            ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).IsEnabled = false;
                            CajaAlerta.Mostrar("Debe capturar una clave de Artículo/Servicio.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar,(ar, sw) =>
                            {
                                ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).IsEnabled = true;
                                ((CajaTexto)gridProductosCalidad.ObtenerControlColumna(0)).Foco(100);
                                this._buscandoArticulo = false;
                            });
                        }
                    }
                }
            }
        }
    }
}
