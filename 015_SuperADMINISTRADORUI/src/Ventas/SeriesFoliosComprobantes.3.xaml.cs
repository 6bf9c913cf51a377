/*
 * Code-behind for the sales series and folios page. The Loaded handler wires every event, the
 * keyboard navigation chain and the combos once, guarded by _cargandoForma. The remaining handlers
 * keep dependent controls in step: PAC options, certificate slots, solicitation settings, reasoned
 * cancellation and the sales-account list. Two of them call the server through AjaxRequest.
 * LimpiarCsd removes a stored certificate entry from the bound SerieFolioDocumento, and
 * CargarGridListadeCuentas fetches accounts for a popup whose close event rewrites
 * txtCuentasdeVentasNormales.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        /// <summary>
        /// Loaded can fire again when the page is re-added to the visual tree, so all wiring sits
        /// behind _cargandoForma. That flag is cleared at the end, which keeps handlers from being
        /// attached twice.
        /// </summary>
        private void SeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // The second tab is selected and then the first, so the page opens on the first tab
            // after the second has been selected once.
            Tab1.SelectedIndex = 1;
            Tab1.SelectedIndex = 0;

            if (_cargandoForma)
            {
                // Upper-cases the bar configuration text whenever the box loses focus; an empty
                // box is left as is.
                this.txtConfigBarra.LostFocus += new RoutedEventHandler((s, a) =>
                {
                    if (!String.IsNullOrEmpty(this.txtConfigBarra.Text))
                    {
                        this.txtConfigBarra.Text = this.txtConfigBarra.Text.ToUpper();
                    }
                });
                this.lblPlugin.Hipervinculo_onClick += new EventHandler(lblPlugin_Hipervinculo_onClick);
                // Leaving the editor marks the button bar as modified, whether or not its content
                // changed.
                this.ctrlEditor.LostFocus += new RoutedEventHandler((s, a) =>
                    {
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    });
                // Both clear buttons blank one certificate slot each: button 1 handles the current
                // certificate fields, and button 2 the previous certificate fields.
                this.btnLimpiar1.Boton_Click += btnLimpiar1_Boton_Click;
                this.btnLimpiar2.Boton_Click += btnLimpiar2_Boton_Click;
                this.chkUtilizarEmpresa.Click += new EventHandler(chkUtilizarEmpresa_Click);
                // The two active-PAC checkboxes behave like a radio pair. Clicking one always
                // leaves it checked and unchecks the other, so clicking an already checked box
                // cannot clear both.
                this.chkPac1Activo.Click += new EventHandler((s, a) =>
                                                              {
                                                                  if (this.chkPac1Activo.IsChecked == false)
                                                                      this.chkPac1Activo.IsChecked = true;
                                                                  this.chkPac2Activo.IsChecked = false;
                                                              });
                this.chkPac2Activo.Click += new EventHandler((s, a) =>
                                                              {
                                                                  if (this.chkPac2Activo.IsChecked == false)
                                                                      this.chkPac2Activo.IsChecked = true;
                                                                  this.chkPac1Activo.IsChecked = false;
                                                              });
                //para que el click no se le pase al border y no se activen los demas tabs
                this.chkValidarPac1.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
                this.chkValidarPac2.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });

                // Validation runs on mouse-up with the PAC number, after the mouse-down handler
                // above has stopped the click from reaching the border.
                this.chkValidarPac1.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => { ValidarDatosPAC(1); });
                this.chkValidarPac2.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => { ValidarDatosPAC(2); });

                // Links the second PAC's combo and credential boxes into the focus chain after the
                // first PAC's password, in both directions.
                this.txtContraseñaPAC.ControlSiguiente = this.cboPAC2;
                this.cboPAC2.ControlAnterior = this.txtContraseñaPAC;
                this.cboPAC2.ControlSiguiente = this.txtUsuarioPAC2;
                this.txtUsuarioPAC2.ControlAnterior = this.cboPAC2;
                this.txtUsuarioPAC2.ControlSiguiente = this.txtContraseñaPAC2;
                this.txtContraseñaPAC2.ControlAnterior = this.txtUsuarioPAC2;
                // One search-service instance is captured by the category key-down lambda below
                // and reused for every key press.
                var sbg = new ServiciosBusquedaGenerica();
                this.cboPAC.ElementoSeleccionado += new EventHandler(cboPAC_ElementoSeleccionado);
                this.cboPAC2.ElementoSeleccionado += new EventHandler(cboPAC2_ElementoSeleccionado);
                // Places txtNumeroRegistros between txtTiposComprobantes and cboFormatoImpresion
                // in both navigation directions.
                this.txtNumeroRegistros.ControlAnterior = this.txtTiposComprobantes;
                this.txtTiposComprobantes.ControlSiguiente = this.txtNumeroRegistros;
                this.cboFormatoImpresion.ControlAnterior = this.txtNumeroRegistros;
                this.txtNumeroRegistros.ControlSiguiente = this.cboFormatoImpresion;

                this.txtcategorias.Hipervinculo_onClick += new EventHandler(txtcategorias_Hipervinculo_onClick);
                this.txtcategorias.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
                                                               {
                                                                   // Each key press in the categories box is passed to
                                                                   // FiltrarBusqueda for CategoriaArticulo, searching
                                                                   // on the "Clave" field.
                                                                   sbg.FiltrarBusqueda(a.Key,
                                                                                       typeof (CategoriaArticulo),
                                                                                       txtcategorias, true, null,
                                                                                       "Clave", 0, "", false, "", "",
                                                                                       null, "");
                                                               });
                this.txtNombre.LostFocus += new RoutedEventHandler(txtNombre_LostFocus);
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.PaginaBase.btnImprimir_onClick += new EventHandler(SeriesFoliosComprobantes_btnImprimir_onClick);
                this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(SeriesFoliosComprobantes_btnNuevo_onClickNormal);
                this.txtCuentasdeVentasNormales.Hipervinculo_onClick += new EventHandler(txtCuentasdeVentasNormales_Hipervinculo_onClick);
                this.chkImprimirEnTiquetera.Click += new EventHandler(chkImprimirEnTiquetera_Click);
                this.chkRazonar.Click += new EventHandler(chkRazonar_Click);
                // Everything in this block depends on the hosting page: the solicitation handlers,
                // the help page name, the fiscal-section focus chain and the combo load.
                if (this.PaginaBase != null)
                {
                    this.cboTiposComprobantes.ElementoSeleccionado += new EventHandler(cboTiposComprobantes_ElementoSeleccionado);
                    this.chkGeneraSolicitud.Click += new EventHandler(chkGeneraSolicitud_Click);

                    this.PaginaBase.AyudaPagina = "Ayuda02-03Ventas-Series-Folios-Comprobantes-Ventas.htm";

                    this.cboRegimen.ControlSiguiente = this.txtEnviarCliente;
                    this.txtCuentasdeVentasNormales.ControlSiguiente = this.txtRazonadoCancelacion;
                    this.txtRazonadoCancelacion.ControlSiguiente = this.cboImpuestoTrasladado;
                    this.cboImpuestoTrasladado.ControlAnterior = this.txtEnviarCliente;
                    this.txtEnviarCliente.ControlAnterior = this.cboRegimen;
                    // txtEnviarCliente skips the sales-accounts box in the focus chain when that
                    // box is disabled, going straight to txtRazonadoCancelacion.
                    if (this.txtCuentasdeVentasNormales.Habilitar)
                    {
                        this.txtEnviarCliente.ControlSiguiente = this.txtCuentasdeVentasNormales;
                    }
                    else
                    {
                        this.txtEnviarCliente.ControlSiguiente = this.txtRazonadoCancelacion;
                    }
                    cargarCombos();
                    this.cboTipoTiquetera.Visibility = Visibility.Visible;
                    // The authorization date picker rejects future dates, capped at the moment the
                    // page loaded.
                    this.cFFechaAutorizacion.FechaMaxima = DateTime.Now;
                }
                // The last issued folio is editable only for users with
                // ModificaUltimoFolioEmitido. Only then does moving forward from it need custom
                // focus handling.
                if (PaginaPrincipal.PermisosUsuario.ModificaUltimoFolioEmitido)
                {
                    this.txtUltimofolioAsignado.IsEnabled = true;
                    this.txtUltimofolioAsignado.OnControlAdelante += new EventHandler((ss, aa) =>
                    {
                        // If the certificate tabs are not blocked, focus goes to the current
                        // certificate's start date. Otherwise the third tab (index 2) is opened
                        // and the motto box takes focus.
                        if (this.BloqueodeTabsCertificados.Visibility == Visibility.Collapsed)
                        {
                            this.cFVigenteDesdeCS.Foco();
                        }
                        else
                        {
                            this.Tab1.SelectedIndex = 2;
                            this.txtLema.Foco();
                        }
                    });
                }
                _cargandoForma = false;
            }
        }

        private void txtConfigBarra_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens the plugin download in a new browser window through JavaScript eval, because the
        /// hyperlink has no target of its own.
        /// </summary>
        void lblPlugin_Hipervinculo_onClick(object sender, EventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"http://www.descargas.example/ARCHIVOS/SADMIN2019/ImpresionDirectaSetup.zip\")");
        }

        private void chkUtilizarEmpresa_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Required flags are cleared before blanking, so the emptied previous-certificate fields
        /// do not fail required validation; LimpiarCsd(2) then removes the stored entry with
        /// Consecutivo 2.
        /// </summary>
        private void btnLimpiar2_Boton_Click(object sender, EventArgs e)
        {
            txtContraseñaClavePrivadaCertificadosAnterior.EsObligatorio = false;
            txtRutaClavePrivadaAnterior.EsObligatorio = false;
            txtRutaCertificadoAnterior.EsObligatorio = false;
            cFVigenteDesdeCA.EsObligatorio = false;
            cFVigenteHastaCA.EsObligatorio = false;
            txtContraseñaClavePrivadaCertificadosAnterior.Text = "";
            txtRutaClavePrivadaAnterior.Text = "";
            txtRutaCertificadoAnterior.Text = "";
            cFVigenteDesdeCA.Text = "";
            cFVigenteHastaCA.Text = "";
            LimpiarCsd(2);
        }

        /// <summary>
        /// Same as the second clear button, but for the current-certificate fields and the HistCSD
        /// entry with Consecutivo 1.
        /// </summary>
        private void btnLimpiar1_Boton_Click(object sender, EventArgs e)
        {
            txtContraseñaClavePrivadaCertificadosVigente.EsObligatorio = false;
            txtRutaClavePrivadaVigente.EsObligatorio = false;
            txtRutaCertificadoVigente.EsObligatorio = false;
            cFVigenteDesdeCS.EsObligatorio = false;
            cFVigenteHastaCS.EsObligatorio = false;
            txtContraseñaClavePrivadaCertificadosVigente.Text = "";
            txtRutaClavePrivadaVigente.Text = "";
            txtRutaCertificadoVigente.Text = "";
            cFVigenteDesdeCS.Text = "";
            cFVigenteHastaCS.Text = "";
            LimpiarCsd(1);
        }

        /// <summary>
        /// Finds the first HistCSD entry whose Consecutivo equals posicion and deletes it on the
        /// server by Id. The entry leaves the local list only inside the response callback. A null
        /// list does nothing, and so does no match. An entry with Id 0 or less is never sent to the
        /// server and stays in the list, and only the busy indicator is reset.
        /// </summary>
        private void LimpiarCsd(int posicion)
        {
            if (((SerieFolioDocumento)Pmanager.Entidad).HistCSD != null)
            {
                busy_series_folios_comprobantes_ventas.IsBusy = true;
                var indice = 0;
                var posEliminar = -1;
                // A linear scan records the index of the first match. For example, with
                // Consecutivo values [2, 1] and posicion 1, posEliminar becomes 1.
                foreach (var csd in ((SerieFolioDocumento)Pmanager.Entidad).HistCSD)
                {
                    if (csd.Consecutivo == posicion)
                    {
                        posEliminar = indice;
                        break;
                    }
                    indice++;
                }
                if ((posEliminar < 0))
                {
                    busy_series_folios_comprobantes_ventas.IsBusy = false;
                    return;
                }
                // The index found above is captured by the callback. If HistCSD changed before the
                // response arrived, RemoveAt would use that stale position.
                var idCsd = ((SerieFolioDocumento)Pmanager.Entidad).HistCSD[posEliminar].Id;
                if (idCsd > 0)
                    new AjaxRequest
                        {
                            Uri = "Ventas/LimpiarCsd",
                            Params = new Dictionary<string, object> {{"idCsd", idCsd}},
                            AjaxResponse = (s, a) =>
                                           {
                                               busy_series_folios_comprobantes_ventas.IsBusy = false;
                                               ((SerieFolioDocumento) Pmanager.Entidad).HistCSD.RemoveAt(posEliminar);
                                           }
                        }.Request(null, null);
                else
                    busy_series_folios_comprobantes_ventas.IsBusy = false;
            }
        }

        /// <summary>
        /// PAC id 4 on the second PAC shows its asynchronous-cancellation checkbox. Any other id
        /// unchecks it before hiding it, so a hidden box never stays checked.
        /// </summary>
        void cboPAC2_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboPAC2.SelectedId == 4)
            {
                this.chkNoCancelaAsincrono2.Visibility = Visibility.Visible;
            }
            else
            {
                this.chkNoCancelaAsincrono2.IsChecked = false;
                this.chkNoCancelaAsincrono2.Visibility = Visibility.Collapsed;
            }
        }

        void cboTiposComprobantes_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads the series combo, filtered by the selected company, branch and receipt type.
            // Once loaded, it focuses the series combo with the argument 100.
            this.cboSerie.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId +
                                   "and entidad.Sucursal.Id = " + cboSucursales.SelectedId +
                                   " and entidad.TipoComprobante = " + cboTiposComprobantes.SelectedId,
                                   (s, a) => { cboSerie.Foco(100); }, null, "0");
        }

        /// <summary>
        /// Checking solicitation generation enables its four dependent controls. Unchecking
        /// disables them and clears the type, the series id and text, and the e-mail list;
        /// chkRestarNoSurtidos is only disabled, not reset.
        /// </summary>
        private void chkGeneraSolicitud_Click(object sender, EventArgs e)
        {
            if (this.chkGeneraSolicitud.IsChecked)
            {
                this.chkRestarNoSurtidos.IsEnabled =
                this.cboTiposComprobantes.IsEnabled = this.cboSerie.IsEnabled = this.txtCorreosSolicitudes.IsEnabled = true;
            }
            else
            {
                this.cboTiposComprobantes.SelectedId = 0;
                this.cboSerie.SelectedId = 0;
                this.cboSerie.Text = "";
                this.txtCorreosSolicitudes.Text = "";
                this.chkRestarNoSurtidos.IsEnabled = this.cboTiposComprobantes.IsEnabled =
                this.cboSerie.IsEnabled = this.txtCorreosSolicitudes.IsEnabled = false;
            }
        }

        void txtcategorias_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ServiciosCatalogoGenerico.MostrarCatalogo(typeof (CategoriaArticulo), null, null, "", null, "");
        }

        /// <summary>
        /// PAC id 3 uses a single access key instead of user and password. Those two boxes are
        /// hidden and made optional, and test data is unchecked and locked.
        /// </summary>
        void cboPAC_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboPAC.SelectedId == 3)
            {
                this.chkUsarDatosPruebaPAC.IsChecked = false;
                chkUsarDatosPruebaPAC.IsEnabled = false;
                this.txtClaveAccesoPAC.Visibility = Visibility.Visible;
                this.txtUsuarioPAC.EsObligatorio = false;
                this.txtContraseñaPAC.EsObligatorio = false;
                this.txtUsuarioPAC.Visibility = Visibility.Collapsed;
                this.txtContraseñaPAC.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.chkUsarDatosPruebaPAC.IsEnabled = true;
                this.txtUsuarioPAC.Visibility = Visibility.Visible;
                this.txtContraseñaPAC.Visibility = Visibility.Visible;
                this.txtClaveAccesoPAC.Visibility = Visibility.Collapsed;
                // With any other PAC, user and password are required only when chkUtilizarEmpresa
                // is not checked. A null IsChecked counts as not checked here.
                if (!(this.chkUtilizarEmpresa.IsChecked == true))
                {
                    this.txtUsuarioPAC.EsObligatorio = true;
                    this.txtContraseñaPAC.EsObligatorio = true;
                }
                else
                {
                    this.txtUsuarioPAC.EsObligatorio = false;
                    this.txtContraseñaPAC.EsObligatorio = false;
                }
            }

            // Mirrors the second PAC: id 4 shows the asynchronous-cancellation checkbox, and other
            // ids uncheck and hide it.
            if (cboPAC.SelectedId == 4)
            {
                this.chkNoCancelaAsincrono.Visibility = Visibility.Visible;
            }
            else
            {
                this.chkNoCancelaAsincrono.IsChecked = false;
                this.chkNoCancelaAsincrono.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// When ticket printing is checked, the ticket-printer type combo becomes the last control
        /// in the navigation chain instead of the checkbox. Unchecking leaves both flags as they
        /// were.
        /// </summary>
        private void chkImprimirEnTiquetera_Click(object sender, EventArgs e)
        {
            if (this.chkImprimirEnTiquetera.IsChecked)
            {
                this.chkImprimirEnTiquetera.EsUltimoControl = !this.chkImprimirEnTiquetera.IsChecked;
                this.cboTipoTiquetera.EsUltimoControl = this.chkImprimirEnTiquetera.IsChecked;
            }
        }

        private void txtCuentasdeVentasNormales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            CargarGridListadeCuentas();
        }

        /// <summary>
        /// Loads all sales accounts and marks those already in the entity's comma-separated
        /// CuentaVentasNormales. It keeps only accounts whose type Clave is 5110 and shows them in
        /// the popup. The request shows the page's busy indicator while it runs.
        /// </summary>
        void CargarGridListadeCuentas()
        {
            ListaCuentaVenta _lista = new ListaCuentaVenta(), _listaLimpia = new ListaCuentaVenta();
            new AjaxRequest
                {
                    Uri = "Ventas/ObtenerListadeCuentasdeVentas",
                    AjaxResponse = (s, a) =>
                                       {
                                           _lista = (ListaCuentaVenta) JsonManager.ConvertJsonToObject(typeof (ListaCuentaVenta), a.Result);
                                           // The selection is read from the DataContext of
                                           // LayoutRoot_Fuente, not from the text box. For
                                           // example, "401,402," splits into "401", "402" and "",
                                           // and the empty piece is skipped by the check below.
                                           string[] _listaCuentasSeleccionadas = ((SerieFolioDocumento) this.LayoutRoot_Fuente.DataContext).CuentaVentasNormales.Split(',');
                                           for (int i = 0; i <= _listaCuentasSeleccionadas.Length - 1; i++)
                                           {
                                               foreach (CuentaVenta _cuentaVenta in _lista)
                                               {
                                                   // Each stored key is parsed as an int and matched by
                                                   // Clave. The first matching account is marked
                                                   // Seleccionada, and the inner loop stops there.
                                                   if ((!string.IsNullOrEmpty(_listaCuentasSeleccionadas.GetValue(i).ToString()))
                                                       && (_cuentaVenta.Clave == int.Parse(_listaCuentasSeleccionadas.GetValue(i).ToString())))
                                                   {
                                                       _cuentaVenta.Seleccionada = true;
                                                       break;
                                                   }
                                               }
                                           }
                                           // Filtering happens after marking, so selected accounts
                                           // of other types are dropped from the popup.
                                           foreach (var cv in _lista)
                                           {
                                               if (cv.TipoCuentaVenta.Clave == 5110)
                                                   _listaLimpia.Add(cv);
                                           }
                                           var _popup = new PopupCuentasdeVentasdeSeriesyFolios(_listaLimpia);
                                           _popup.Show();
                                           // The close handler is attached after Show. The popup
                                           // passes its result back as the sender argument.
                                           _popup.popup_cerrar += new EventHandler(csf_popup_cerrar);
                                       }
                }.Request(this.busy_series_folios_comprobantes_ventas, null);
        }

        /// <summary>
        /// The popup reports an object array as sender: element 0 is a boolean flag as text, and
        /// element 1 is the edited ListaCuentaVenta. A null sender or a false flag changes nothing.
        /// </summary>
        void csf_popup_cerrar(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Object[] _retorno = (Object[]) sender;
                bool pGuardado = Convert.ToBoolean(_retorno[0].ToString());
                if (pGuardado)
                {
                    ListaCuentaVenta _lista = (ListaCuentaVenta)_retorno[1];
                    string _listaCuentas = string.Empty;
                    // Builds the comma-separated keys of the selected accounts, each followed by a
                    // comma. For example, keys 401 and 402 give "401,402,".
                    foreach (CuentaVenta _cuentaventa in _lista)
                    {
                        if (_cuentaventa.Seleccionada == true)
                        {
                            _listaCuentas += _cuentaventa.Clave.ToString()+",";
                        }
                    }
                    if(_listaCuentas.Length >0)
                    {
                        // Drops the trailing comma ("401,402," becomes "401,402"). The button bar
                        // is flagged as modified only if this differs from the current text,
                        // ignoring surrounding spaces.
                        _listaCuentas = _listaCuentas.Substring(0, _listaCuentas.Length - 1);
                        if(this.txtCuentasdeVentasNormales.Text.Trim() != _listaCuentas.Trim())
                        {
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        }
                        this.txtCuentasdeVentasNormales.Text = _listaCuentas;
                    }
                    else
                    {
                        // An empty selection is not accepted. The alert's callback reloads the
                        // account list and reopens the popup, so the user must choose again.
                        CajaAlerta.Mostrar("Debe seleccionar al menos una cuenta",
                                                   enumTipoAlerta.Deshabilitado, enumTipoSecuenciaBotones.Cancelar_Aceptar,(s, a) =>
                                                                                       { CargarGridListadeCuentas(); },
                                                   "");
                    }
                }
            }
        }

        private void chkRazonar_Click(object sender, EventArgs e)
        {
            HabilitarRazonado();
        }

        /// <summary>
        /// Toggles the reason list, the send-to-customer box and the reasoned-cancellation box
        /// together. Unchecking also clears all three texts, so stale values are not kept.
        /// </summary>
        private void HabilitarRazonado()
        {
            if (chkRazonar.IsChecked)
            {
                this.txtrazones.IsEnabled = true;
                this.txtEnviarCliente.IsEnabled = true;
                this.txtRazonadoCancelacion.IsEnabled = true;
            }
            else
            {
                this.txtrazones.IsEnabled = false;
                this.txtrazones.Text = "";
                this.txtEnviarCliente.IsEnabled = false;
                this.txtEnviarCliente.Text = "";
                this.txtRazonadoCancelacion.IsEnabled = false;
                this.txtRazonadoCancelacion.Text = "";
            }
        }

        /// <summary>
        /// Resets _decodificada before building the new entity, so the new record does not inherit
        /// that state from the previous one.
        /// </summary>
        private void SeriesFoliosComprobantes_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            _decodificada = false;
            InicializarNuevaEntidad(sender);
        }
    }
}
