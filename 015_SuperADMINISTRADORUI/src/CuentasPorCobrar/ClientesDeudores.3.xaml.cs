/*
 * Handles the UI events of the debtor-clients page. It validates and searches client keys, applies
 * RFC and CURP rules by person type and client class, and warns about duplicate names through AJAX
 * calls to CuentasPorCobrar endpoints. It also drives keyboard navigation of the client drop-down
 * list, opens the consignee, address, generic-information, options and print popups, and writes
 * captured values back to the Cliente held in Pmanager.Entidad and LayoutRoot_Fuente.DataContext.
 * Shared flags (abrirCopiarConsignado, _aplicoSeleccion, _configAbierta, _nombreRepetido) gate
 * repeated requests, searches and popups across these handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos.Core;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ClientesDeudores : PaginaBase
    {
        /// <summary>
        /// Asks the server to create a consignee from the current client. The abrirCopiarConsignado
        /// flag makes clicks while a request is pending do nothing.
        /// </summary>
        private void lblCopiarClienteConsignado_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (this.abrirCopiarConsignado)
            {
                // The flag is cleared before the request and set back to true inside the AJAX
                // response, so repeated clicks cannot start parallel requests.
                this.abrirCopiarConsignado = false;
                // An Id of 0 is treated as an unsaved client, so the page alerts instead of
                // calling the server.
                if (ClienteActual.Id == 0)
                {
                    CajaAlerta.Mostrar("Primero debe grabar el Cliente.", enumTipoAlerta.Informacion);
                }
                else
                {
                    var result = new AjaxRequest
                    {
                        Uri = "CuentasPorCobrar/CrearConsignadoDesdeCliente",
                        Params = new Dictionary<string, object>() { { "idCliente", ClienteActual.Id } },
                        AjaxResponse = (s, a) =>
                        {
                            // The flag is re-enabled before the result is parsed, so the link
                            // works again whether the server reports success or failure.
                            abrirCopiarConsignado = true;
                            // The JSON body becomes a ServerResult. On success its message is the
                            // consignee text shown in txtConsignado, and ObtenerConsignados then
                            // reloads the list. On failure the message is shown as a warning.
                            var r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (r.success == true)
                            {
                                this.txtConsignado.Text = r.message;
                                this.ObtenerConsignados();
                            }
                            else
                            {
                                CajaAlerta.Mostrar(r.message, enumTipoAlerta.Advertencia);
                            }
                        }
                    };
                    result.Request();
                }
            }
        }

        /// <summary>
        /// Runs when the client combo loses focus. It searches again only when the client key,
        /// company or branch differs from the values remembered at the last search.
        /// </summary>
        private void cboCliente_LostFocus(object sender, RoutedEventArgs e)
        {
            // Empty text is ignored entirely, so clearing the combo never triggers a search.
            if (cboCliente.Text != "")
            {
                Boolean ok = true;

                // Non-numeric input is discarded. The text and ValorAnterior are both restored to
                // the current client's Clave, and ok = false prevents any search.
                if (!Tools.IsNumeric(cboCliente.Text))
                {
                    cboCliente.Text = "";
                    cboCliente.ValorAnterior = cboCliente.Text = (ClienteActual.Clave).ToString();
                    ok = false;
                }

                if (ok == true)
                {
                    if (cboCliente.ValorAnterior != null)
                    {
                        // A null ValorAnterior on company or branch falls back to the current
                        // text, so it counts as unchanged. Example: the client stays "12" but the
                        // branch text goes from "1" to "2", so the condition is true and a search
                        // runs.
                        if ((cboEmpresas.ValorAnterior == null ? cboEmpresas.Text : cboEmpresas.ValorAnterior.ToString()) != cboEmpresas.Text ||
                        (cboSucursales.ValorAnterior == null ? cboSucursales.Text : cboSucursales.ValorAnterior.ToString()) != cboSucursales.Text ||
                        cboCliente.ValorAnterior.ToString() != cboCliente.Text
                        )
                        {
                            // Storing the current company and branch as previous values stops the
                            // next lost-focus with the same values from searching again.
                            cboEmpresas.ValorAnterior = cboEmpresas.Text;
                            cboSucursales.ValorAnterior = cboSucursales.Text;
                            // When _aplicoSeleccion is true, a pick from the list already loaded
                            // the client, so BuscarClienteCabecera-style re-searching here is
                            // skipped via BuscarCliente not being called.
                            if (_aplicoSeleccion == false)
                            {
                                this.BuscarCliente(null, false);
                            }
                        }
                    }
                    else
                    {
                        // With no remembered client value, any numeric key triggers a search,
                        // again unless a list selection was already applied.
                        if (_aplicoSeleccion == false) { this.BuscarCliente(null, false); }
                    }
                }
            }
        }
        private void cboMetodoPago_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Classes 2 and 4 force the fixed 13-character RFC value. Any other class removes that
        /// value if it is still present.
        /// </summary>
        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboClase.SelectedId == 2 || cboClase.SelectedId == 4)
            {
                txtRFC.Longitud = 13;
                txtRFC.Text = "XEXX010101000";
            }
            else
            {

                if (txtRFC.Text == "XEXX010101000")
                {
                    // When leaving that value, person type 2 also gets its RFC length reduced to
                    // 12 before the field is cleared.
                    if (cmbTipoPersona.SelectedId == 2) { txtRFC.Longitud = 12; }
                    txtRFC.Text = "";
                }
            }

        }

        /// <summary>
        /// Moving forward from a non-empty RFC runs BuscarRFC with the selected company and branch.
        /// An empty RFC cancels the normal navigation and opens the address window instead.
        /// </summary>
        private void txtRFC_OnControlAdelante(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtRFC.Valor))
            {
                this.BuscarRFC(txtRFC.Valor, cboEmpresas.SelectedId, cboSucursales.SelectedId, false);
            }
            else
            {
                txtRFC.CancelarNavegacion = true;
                txtDomicilio.MostrarVentanaDireccion();
            }
        }

        private void txtCURP_OnControlAdelante(object sender, EventArgs e)
        {
            txtDomicilio.MostrarVentanaDireccion();
        }

        /// <summary>
        /// On a next-navigation key, sends the name from nombreRepetidoPersona, the company, the
        /// branch and the current client's Id to the server. The reply is pipe-delimited: field 0
        /// is "true" when the check ran, field 2 is "true" for a duplicate, and field 1 describes
        /// the existing record. Any other field-0 value moves focus to txtNombreTimbrar.
        /// </summary>
        private void txtNombre_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Declared outside the lambdas so the alert callback can fill it with the selected
            // company's name.
            var nombre = "";
            if (Tools.teclaNavegacionSiguiente(e))
            {
                var n = nombreRepetidoPersona();
                var result = new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/BuscarRFCNombreClientePorEmpresaSucursalSL",
                    Params = new Dictionary<string, object>() { { "RFCCliente", "" }, { "idEmpresa", cboEmpresas.SelectedId }, { "idSucursal", cboSucursales.SelectedId }, { "nombreCliente", n }, { "idCliente", ((Cliente)Pmanager.Entidad).Id } },
                    AjaxResponse = (s, a) =>
                    {
                        if ((a.Result).Split('|')[0] == "true")
                        {
                            if ((a.Result).Split('|')[2] == "true")
                            {
                                // When _nombreRepetido is "false", a duplicate is only warned
                                // about and focus returns to the name. Otherwise the user is asked
                                // whether to continue.
                                if (_nombreRepetido == "false")
                                {
                                    string mensaje = "El Nombre del Cliente ya existe en el registro: ";
                                    string mensajeUsuario = (a.Result).Split('|')[1];
                                    // Only the text before the first '?' in field 1 is appended to
                                    // the message.
                                    string resultado = mensaje + mensajeUsuario.Split('?')[0];
                                    CajaAlerta.Mostrar(resultado, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) =>
                                    {
                                        // For the company name checked here, focus returns to the
                                        // name only while the general tab is selected. For every
                                        // other company it always returns.
                                        nombre = (((ConsultaGenerica)cboEmpresas.SelectedItem).Nombre);
                                        if (nombre.Equals("COMERCIAL EJEMPLO"))
                                        {
                                            if (tabGenerales.IsSelected)
                                            { txtNombre.Foco(70); }
                                        }
                                        else
                                        {
                                            txtNombre.Foco(70);
                                        }
                                    });

                                }
                                else
                                {
                                    string mensaje = "El Nombre del Cliente ya existe en el registro: ";
                                    string mensajeUsuario = (a.Result).Split('|')[1];
                                    string resultado = mensaje + mensajeUsuario.Split('?')[0] + "\n \n" + "Desea continuar ?";
                                    CajaAlerta.Mostrar(resultado, enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNoCancelar, (ss, aa) =>
                                    {
                                        // A "No" answer returns to the name field. Any other
                                        // answer moves on through cambiarTab, provided a parent
                                        // tab control exists.
                                        if (ss.ToString() == "No")
                                        {
                                            this.txtNombre.Foco(70);
                                        }
                                        else
                                        {
                                            if (this.tabPadre != null)
                                            {
                                                this.cambiarTab();
                                            }
                                        }
                                    });
                                }
                            }
                        }
                        else { txtNombreTimbrar.Foco(0); }

                    }
                };
                // Sent through the page's RequestManager rather than with a plain Request() call.
                result.Request(null, this.RequestManager);
            }
        }

        /// <summary>
        /// A non-empty selection stores the item's Nombre as the client's Addenda and shows the
        /// help label. Empty text fully resets the combo's id, item and text and hides the label.
        /// </summary>
        private void cboAddenda_ElementoSeleccionado(object sender, EventArgs e)
        {

            if (cboAddenda.Text != "")
            {
                ((Cliente)this.Pmanager.Entidad).Addenda = ((ConsultaGenerica)cboAddenda.SelectedItem).Nombre;
                this.lblAyudaAddenda.Visibility = Visibility.Visible;
            }
            else
            {
                cboAddenda.SelectedId = 0;
                cboAddenda.SelectedItem = null;
                cboAddenda.Text = "";
                this.lblAyudaAddenda.Visibility = Visibility.Collapsed;
            }

        }

 
        /// <summary>
        /// Every key press runs the generic search filter on "Clave", and its callback loads the
        /// header client.
        /// </summary>
        private void txtClienteCabecera_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            new ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(Cliente), txtClienteCabecera, false, (s, a) =>
            {
                BuscarClienteCabecera(true);
            }, "Clave");

            // A value of "" or "0" is treated as no header client. The bar is re-enabled for
            // editing, the field and label are cleared, and ClienteCabecera is set to null.
            if (txtClienteCabecera.Valor != "" && txtClienteCabecera.Valor != "0")
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    BuscarClienteCabecera(true);

                }
            }
            else
            {
                this.PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                txtClienteCabecera.Text = "";
                lblNombreCabecera.Text = "";
                ClienteActual.ClienteCabecera = null;
            }
        }

        /// <summary>
        /// F2 opens the generic SQL client search. While the drop-down list is open, arrow and page
        /// keys move its selection and Enter applies it.
        /// </summary>
        private void cboCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key).Equals(Key.F2))
            {
                string filtro = "";
                // When both catalog ids are 0, the filter uses the selected company and branch.
                // Otherwise it uses the catalog ids, except that the vendor-restricted filter
                // always uses the combos plus the logged user's id.
                if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                {
                    if (this._restringirPorVendedor && this.PaginaPrincipal.PermisosUsuario.EsVendedor)
                    {
                        // Example: company 3, branch 1 and user 7 give " and (cliente.idEmpresa =
                        // 3 and cliente.idSucursal = 1 and  cliente.idVendedorAsignado=7 )".
                        filtro = string.Format(" and (cliente.idEmpresa = {0} and cliente.idSucursal = {1} and  cliente.idVendedorAsignado={2} )",
                            cboEmpresas.SelectedId, cboSucursales.SelectedId, this.PaginaPrincipal._datosConexion.idUsuario);
                    }
                    else
                    {
                        filtro = string.Format(" and (cliente.idEmpresa = {0} and cliente.idSucursal = {1})", cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    }
                }
                else
                {
                    if (this._restringirPorVendedor && this.PaginaPrincipal.PermisosUsuario.EsVendedor)
                    {
                        filtro = string.Format(" and (cliente.idEmpresa = {0} and cliente.idSucursal = {1} and  cliente.idVendedorAsignado={2} )",
                            cboEmpresas.SelectedId, cboSucursales.SelectedId, this.PaginaPrincipal._datosConexion.idUsuario);
                    }
                    else
                    {
                        filtro = string.Format(" and (cliente.idEmpresa = {0} and cliente.idSucursal = {1})", _idEmpresaObtieneCatalogo, _idSucursalObtieneCatalogo);
                    }
                }

                ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(Pmanager, "Cuenta Por Cobrar - Clientes", "", null, filtro);
            }
            else if ((e.Key.Equals(Key.Escape) || e.Key.Equals(Key.Up) || e.Key.Equals(Key.PageUp)))
            {
                if (this.listaClientes.IsOpen == true && (e.Key.Equals(Key.Up)))
                {
                    // CancelarNavegacion keeps focus in the combo so the key only moves the list
                    // selection. Up stops at index 0.
                    this.cboCliente.CancelarNavegacion = true;
                    if (this.lstItems.SelectedIndex > 0)
                    {
                        this.lstItems.SelectedIndex = this.lstItems.SelectedIndex - 1;
                    }
                    return;
                }
                else if (this.listaClientes.IsOpen == true && (e.Key.Equals(Key.PageUp)))
                {
                    this.cboCliente.CancelarNavegacion = true;
                    // PageUp moves five items up, clamped at 0. Index 8 goes to 3, and index 3
                    // goes to 0. With no selection (-1), nothing moves.
                    if (this.lstItems.SelectedIndex >= 0)
                    {
                        if ((this.lstItems.SelectedIndex - 5) >= 0)
                        {
                            this.lstItems.SelectedIndex = this.lstItems.SelectedIndex - 5;
                        }
                        else
                        {
                            this.lstItems.SelectedIndex = 0;
                        }
                    }
                    return;
                }
            }
            else if ((e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down) || e.Key.Equals(Key.Tab)) || e.Key.Equals(Key.PageDown))
            {
                if (this.listaClientes.IsOpen == true && (e.Key.Equals(Key.Down)))
                {
                    this.cboCliente.CancelarNavegacion = true;
                    // Down stops at the last item, using the count of the ItemsSource cast to
                    // IList<ConsultaGenericaBasica>.
                    if (this.lstItems.SelectedIndex < ((IList<ConsultaGenericaBasica>)this.lstItems.ItemsSource).Count - 1)
                    {
                        this.lstItems.SelectedIndex = this.lstItems.SelectedIndex + 1;
                    }
                    return;
                }
                else if (this.listaClientes.IsOpen == true && (e.Key.Equals(Key.PageDown)))
                {
                    this.cboCliente.CancelarNavegacion = true;
                    if (this.lstItems.SelectedIndex >= 0)
                    {
                        // PageDown moves five items down, clamped to the last item. With 10 items,
                        // index 2 goes to 7 and index 7 goes to 9.
                        if ((this.lstItems.SelectedIndex + 5) <= (this.lstItems.Items.Count - 1))
                        {
                            this.lstItems.SelectedIndex = this.lstItems.SelectedIndex + 5;
                        }
                        else
                        {
                            this.lstItems.SelectedIndex = this.lstItems.Items.Count - 1;
                        }
                    }
                    return;
                }
                else if (this.listaClientes.IsOpen == true && (e.Key.Equals(Key.Enter)))
                {
                    // Enter applies the selected item's ClaveNombre. Tab, or any key while the
                    // list is closed, takes no action here.
                    this.AplicaSeleccionCliente(((ConsultaGenericaBasica)this.lstItems.SelectedItem).ClaveNombre);
                }
            }
        }

        /// <summary>
        /// When the chosen payment condition has an Extra value, it is parsed as an int and passed
        /// to mensajeTipoCliente. A null item or a null Extra does nothing.
        /// </summary>
        private void cboCondicionPago_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (((ConsultaGenerica)((ComboText)sender).SelectedItem) != null)
            {
                if (((ConsultaGenerica)((ComboText)sender).SelectedItem).Extra != null)
                {
                    this.mensajeTipoCliente(int.Parse(((ConsultaGenerica)((ComboText)sender).SelectedItem).Extra), "");
                }
            }
        }

        /// <summary>
        /// A saved client (Id &gt; 0) opens the consignee window, and focus returns to the
        /// consignee text when it closes. Otherwise an alert sends focus back to the client combo.
        /// </summary>
        private void lblConsignadoA_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (((Cliente)Pmanager.Entidad).Id > 0)
            {
                var v = new ctrlConsignadoaDatos(((Cliente)Pmanager.Entidad).Id, false) { TipoConsignado = enumTipoConsignado.Cliente };
                v.Show();
                v.Closed += (s, a) => { 
                    this.txtConsignado.Foco(100); 
                };
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de seleccionar un Cliente.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                {
                    cboCliente.Foco(100);
                });
            }
        }

        /// <summary>
        /// Before capture opens, the control gets the client's InformacionGenerica, or a new empty
        /// one when that is null, plus the button bar and Pmanager.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            this.txtInformacionGenerica.EntidadInformacionGenerica = ((Cliente)this.LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((Cliente)this.LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                this.txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }
            this.txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
            this.txtInformacionGenerica.Ap = this.Pmanager;
        }

        /// <summary>
        /// The accepted information arrives as the sender and replaces the client's
        /// InformacionGenerica.
        /// </summary>
        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Cliente)this.LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        private void txtDomicilio_AntesAbrirCaptura(object sender, System.EventArgs e)
        {
            // Hands the client's current address and the button bar to the address control before
            // it opens. The accepted Direccion is written back in txtDomicilio_Aceptar_Click.
            this.txtDomicilio.EntidadDireccion = ((Cliente)this.LayoutRoot_Fuente.DataContext).Direccion;
            this.txtDomicilio.Barra = this.PaginaBase.ObtenerBarraBotones();
        }

        /// <summary>
        /// After the address is stored, the company name checked here moves to the vendor tab,
        /// focusing the payment condition only if that tab was already selected. Other companies
        /// focus the button bar through a one-shot 500 ms timer.
        /// </summary>
        private void txtDomicilio_Aceptar_Click(object sender, System.EventArgs e)
        {
            ((Cliente)this.LayoutRoot_Fuente.DataContext).Direccion = (Direccion)sender;
            var _nombreEmpresa = "";
            _nombreEmpresa = ((ConsultaGenerica)this.cboEmpresas.SelectedItem).Nombre;
            if (_nombreEmpresa.Equals("COMERCIAL EJEMPLO"))
            {
                if (tabVendedorTrabajador.IsSelected)
                {
                    cboCondicionPago.Foco(70);
                }
                tabVendedorTrabajador.IsSelected = true;
            }
            else
            {
                Tools.TimerUnaSolaVez(500, (a, s) =>
                {
                    this.PaginaBase.ObtenerBarraBotones().Focus();
                    this.PaginaBase.ObtenerBarraBotones().EnviarFoco();
                });
            }
        }

        /// <summary>
        /// On the general tab, forward navigation from the short name is cancelled and focus jumps
        /// to the RFC.
        /// </summary>
        private void txtNomCorto_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (Tools.teclaNavegacionSiguiente(e))
            {
                if (((TabItem)this.tabPadre.SelectedItem).Name == "tabGenerales")
                {

                    this.txtNomCorto.CancelarNavegacion = true;
                    this.txtRFC.Foco(70);
                }
            }
        }

        /// <summary>
        /// For person type 1, once the RFC has 4 or more characters, CURP is enabled only if
        /// Tools.EsPersonaFisica accepts it and is cleared otherwise. An empty RFC disables and
        /// clears CURP, and 1 to 3 characters leave it unchanged.
        /// </summary>
        private void txtRFC_CajaTexto_TextChanged(object sender, EventArgs e)
        {
                if (cmbTipoPersona.SelectedId == 1)
                {
                    string valor = (sender).ToString();
                    if (valor.Length >= 4)
                    {
                        if (Tools.EsPersonaFisica(valor))
                        {
                            txtCURP.IsEnabled = true;
                        }
                        else
                        {
                            txtCURP.IsEnabled = false;
                            txtCURP.Text = "";
                        }
                    }
                    else if (valor.Length.Equals(0))
                    {
                        txtCURP.IsEnabled = false;
                        txtCURP.Text = "";
                    }
                }
                else
                {
                    // For other person types, typing exactly "XEXX" or "XAXX" widens the RFC
                    // length to 13.
                    string valor1 = (sender).ToString();
                    if ((valor1.Length == 4 && valor1 == "XEXX") ||
                        (valor1.Length == 4 && valor1 == "XAXX"))
                    {
                        txtRFC.Longitud = 13;
                    }
                }
        }

        /// <summary>
        /// _configAbierta stops a second options popup from opening. Its callback clears the flag
        /// and reloads clients for the company and branch selected at that moment.
        /// </summary>
        private void ClientesDeudores_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            if (!this._configAbierta)
            {
                this._configAbierta = true;
                var idEmpresa = cboEmpresas.SelectedId;
                var idSucursal = cboSucursales.SelectedId;
                new PopupClienteOpciones(idEmpresa, idSucursal, (a, s) =>
                {
                    this._configAbierta = false;
                    IniciarClientes(cboEmpresas.SelectedId, cboSucursales.SelectedId, 0);
                }).Show();
            }
        }

        /// <summary>
        /// The print popup opens with formats disabled when the user has the
        /// NoActualizarOpcionesCredito permission. With no PaginaPrincipal, formats stay enabled.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, System.EventArgs e)
        {
            var abrirFormatos = true;
            if (this.PaginaPrincipal != null && this.PaginaPrincipal.PermisosUsuario.NoActualizarOpcionesCredito)
            {
                abrirFormatos = false;
            }
            new PopupImpresionClientes(abrirFormatos, null).Show();
        }
    }
}
