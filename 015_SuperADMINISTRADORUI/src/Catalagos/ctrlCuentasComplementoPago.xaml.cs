/*
 * Collects four selections for a payment record: the company's bank and account and the client's
 * bank and account. Setting IdCliente fetches that client's banks from the server. Picking a
 * client bank then fetches that bank's accounts, and picking a company bank reloads its accounts
 * filtered by IdEmpresa. ValidarCuentas checks the chosen account numbers against regex lists
 * picked by a payment-form code, and ObtenerDatos packs the choices into an
 * ObjetoCuentasComplemento. Callers that set ControlAnterior or ControlSiguiente after
 * construction must then call AsignarNavegacion for keyboard navigation to reach the neighbouring
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using Divelements.SilverlightTools;
using Divelements.SilverlightTools.Utilities;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlCuentasComplementoPago : UserControl
    {
        /// <summary>
        /// Used in the company-account filter built by RecargarCuentasBancarias and passed to the
        /// company accounts popup.
        /// </summary>
        private int _idEmpresa;
        private int _idCliente;
        private int _tabIndexInicia;
        private object _controlAnterior;
        private object _controlSiguiente;
        private bool _vertical;
        /// <summary>
        /// Shared by both help popups, so only one help window opens at a time; the popup's Closed
        /// handler sets it back to false.
        /// </summary>
        private bool abriendo;

        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }
        /// <summary>
        /// The setter always reloads, so assigning even the same id clears the client bank and
        /// account lists and their selections.
        /// </summary>
        public int IdCliente { get { return _idCliente; } set { _idCliente = value; CargarBancosCliente(); } }
        
        /// <summary>
        /// The four combos get consecutive indexes in navigation order; for example, 10 gives
        /// company bank 10, company account 11, client bank 12 and client account 13.
        /// </summary>
        public int TabIndexInicia { get { return _tabIndexInicia; } 
            set { _tabIndexInicia = value;
                cboBancoEmpresa.TabIndex = value;
                cboCuentaBancariaEmpresa.TabIndex = value + 1;
                cboBancoCliente.TabIndex = value + 2;
                cboCuentaBancariaCliente.TabIndex = value + 3;
            }
        }

        /// <summary>
        /// These read SelectedId, which the rest of the code sets to 0 to clear a selection and
        /// tests with &gt; 0 to detect one.
        /// </summary>
        public int BancoEmpresa { get { return cboBancoEmpresa.SelectedId;} }
        public int CuentaBancariaEmpresa { get { return cboCuentaBancariaEmpresa.SelectedId; } }
        public int BancoCliente { get { return cboBancoCliente.SelectedId; } }
        public int CuentaBancariaCliente { get { return cboCuentaBancariaCliente.SelectedId; } }
        /// <summary>
        /// Validation and ObtenerDatos use this text for the client account, while for the company
        /// account they read SelectedItem.Extra instead.
        /// </summary>
        public string CuentaBancariaClienteTexto { get { return cboCuentaBancariaCliente.Text; } }
        public string CuentaBancariaEmpresaTexto { get { return cboCuentaBancariaEmpresa.Text; } }

        #region Navegacion
        /// <summary>
        /// Declared dynamic so any neighbouring control exposing ControlAnterior, ControlSiguiente
        /// and Foco can be linked without a shared type.
        /// </summary>
        public dynamic ControlAnterior { get { return _controlAnterior; } set { _controlAnterior = value; } }
        public dynamic ControlSiguiente { get { return _controlSiguiente; } set { _controlSiguiente = value; } }        
        #endregion

        /// <summary>
        /// True stacks the client group under the company group in a 295 by 95 layout with a
        /// 45-high second row; false puts everything in row 0 at 589 by 45 and collapses row 1 to
        /// zero height.
        /// </summary>
        public bool Vertical
        {
            get { return _vertical; }
            set
            {
                _vertical = value;
                if (value)
                {
                    // The chained assignment sizes both the control and its root grid to the same
                    // value.
                    Height = LayoutRoot.Height = 95;
                    Width = LayoutRoot.Width = 295;
                    LayoutRoot.RowDefinitions[1].Height = new GridLength(45);

                    fs1.SetValue(Grid.RowProperty, 1);
                    cboBancoCliente.SetValue(Grid.RowProperty, 1);
                    cboCuentaBancariaCliente.SetValue(Grid.RowProperty, 1);
                    fs1.SetValue(Grid.ColumnProperty, 0);
                    cboBancoCliente.SetValue(Grid.ColumnProperty, 0);
                    cboCuentaBancariaCliente.SetValue(Grid.ColumnProperty, 0);

                    // The ordenante help image and the help label move with the client group, into
                    // column 0 of row 1.
                    imgOrdenante.SetValue(Grid.ColumnProperty, 0);
                    imgOrdenante.SetValue(Grid.RowProperty, 1);                    
                    lblAyuda.SetValue(Grid.ColumnProperty, 0);
                    lblAyuda.SetValue(Grid.RowProperty, 1);

                }
                else
                {
                    Height = LayoutRoot.Height = 45;
                    Width = LayoutRoot.Width = 589;

                    lblAyuda.SetValue(Grid.ColumnProperty, 1);
                    lblAyuda.SetValue(Grid.RowProperty, 0);                    
                    imgOrdenante.SetValue(Grid.ColumnProperty, 1);
                    imgOrdenante.SetValue(Grid.RowProperty, 0);
                    // A zero-height second row hides nothing by itself, so the client group and
                    // help items are moved back into row 0 below.
                    LayoutRoot.RowDefinitions[1].Height = new GridLength(0);
                                        
                    fs1.SetValue(Grid.RowProperty, 0);
                    cboBancoCliente.SetValue(Grid.RowProperty, 0);
                    cboCuentaBancariaCliente.SetValue(Grid.RowProperty, 0);
                    fs1.SetValue(Grid.ColumnProperty, 1);
                    cboBancoCliente.SetValue(Grid.ColumnProperty, 1);
                    cboCuentaBancariaCliente.SetValue(Grid.ColumnProperty, 1);
                }
            }
        }
        /// <summary>
        /// Raised with a null sender after moving forward from an empty company bank has reset the
        /// whole control.
        /// </summary>
        public event EventHandler DespuesLimpiar;        

        public ctrlCuentasComplementoPago()
        {
            InitializeComponent();
            cboBancoEmpresa.ElementoSeleccionado += new EventHandler(cboBancoEmpresa_ElementoSeleccionado);            
            cboBancoCliente.Hipervinculo_onClick += new EventHandler(cboBancoCliente_Hipervinculo_onClick);
            cboBancoCliente.ElementoSeleccionado += new EventHandler(cboBancoCliente_ElementoSeleccionado);
            
            // This linking repeats AsignarNavegacion, and it only takes effect if the neighbours
            // are already set when it runs.
            if (ControlAnterior != null) { cboBancoEmpresa.ControlAnterior = ControlAnterior; ControlAnterior.ControlSiguiente = cboBancoEmpresa; }
            if (ControlSiguiente != null) { cboCuentaBancariaCliente.ControlSiguiente = ControlSiguiente; ControlSiguiente.ControlAnterior = cboCuentaBancariaCliente; }
            // Marking the button-down as handled keeps the press from reaching parent elements;
            // the help opens on button-up.
            imgBeneficiaria.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            imgBeneficiaria.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => { AbrirAyudaBeneficiaria(); });
            imgOrdenante.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => { AbrirAyudaOrdenante(); });
            imgOrdenante.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });

            // The internal chain runs company bank, company account, client bank, client account,
            // the same order as TabIndexInicia and EnviarControlFoco.
            cboBancoEmpresa.ControlSiguiente = cboCuentaBancariaEmpresa;

            cboCuentaBancariaEmpresa.ControlAnterior = cboBancoEmpresa;
            cboCuentaBancariaEmpresa.ControlSiguiente = cboBancoCliente;

            cboBancoCliente.ControlAnterior = cboCuentaBancariaEmpresa;
            cboBancoCliente.ControlSiguiente = cboCuentaBancariaCliente;

            cboCuentaBancariaCliente.ControlAnterior = cboBancoCliente;

            // Moving forward from an empty company bank clears everything. Setting IdCliente to 0
            // first triggers CargarBancosCliente with id 0, so Reiniciar then skips its own client
            // reload. Otherwise the client banks are fetched only if that list is still empty.
            cboBancoEmpresa.OnControlAdelante += new EventHandler((s, a) => 
            {
                if (string.IsNullOrEmpty(cboBancoEmpresa.Text)) {
                    IdCliente = 0;
                    Reiniciar();
                    if (DespuesLimpiar != null) { DespuesLimpiar(null, new EventArgs()); }
                    if (ControlSiguiente != null) { ControlSiguiente.Foco(150); }
                }
                else
                {
                    if (cboBancoCliente.NumeroRegistros == 0) { CargarBancosCliente(); }
                }
            });

            // Opens the company bank-account popup for the current IdEmpresa.
            cboCuentaBancariaEmpresa.Hipervinculo_onClick += new EventHandler((S, a) => { new SuperADMINISTRADOR.UI.Ventas.PopupCuentasBancarias(IdEmpresa).Show(); });
            // The callback reloads the company bank list with the same filter and field argument
            // that Reiniciar uses.
            cboBancoEmpresa.Hipervinculo_onClick += new EventHandler((s, a) => { SuperADMINISTRADOR.UI.Servicios.ServiciosBanco.AbrirCatalogoBancos((x, y) => { cboBancoEmpresa.Recargar("entidad.Tipo=1 and coalesce(entidad.DadoBaja,0) = 0", null, null, "Rfc"); }, false); });
        }

        /// <summary>
        /// Passes false to the help popup, while AbrirAyudaBeneficiaria passes true; both return
        /// early while another help popup is open.
        /// </summary>
        private void AbrirAyudaOrdenante() 
        {
            if (abriendo) { return; }
            abriendo = true;
            var pop = new Catalagos.Ayuda.PopupAyudaPatronesCuentas(false);
            pop.Closed += new EventHandler((ss, aa) => { abriendo = false; });            
            pop.Show();
        }

        private void AbrirAyudaBeneficiaria() 
        {
            if (abriendo) { return; }
            abriendo = true;
            var pop = new Catalagos.Ayuda.PopupAyudaPatronesCuentas(true);
            pop.Closed += new EventHandler((ss, aa) => { abriendo = false; });            
            pop.Show();
        }

        /// <summary>
        /// _abriendoPopup blocks a second catalog while one is open. The catalog is filtered by
        /// Cliente.Id, and its callback clears the flag and reloads the client banks. With no
        /// client, the flag is cleared at once and a warning is shown instead.
        /// </summary>
        private void cboBancoCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendoPopup) { return; }
            _abriendoPopup = true;

            if (IdCliente > 0)
            {
                Servicios.ServiciosCatalogoGenerico.MostrarCatalogo(typeof(Core.CuentaBancariaCliente), null, new EventHandler((ss, aa) => { _abriendoPopup = false; CargarBancosCliente(); }), "Cliente.Id=" + IdCliente, null, "");                
            }
            else { 
                _abriendoPopup = false;
                CajaAlerta.Mostrar("Primero debe de indicar un Cliente.", enumTipoAlerta.Advertencia);
            }
        }

        /// <summary>
        /// An empty Extra on the chosen bank means it has no RFC. The user is then offered the bank
        /// catalog, and the method returns without loading accounts. Otherwise the account
        /// selection is cleared and the accounts for IdCliente and the bank are requested. With no
        /// bank selected, the account list is replaced by an empty one.
        /// </summary>
        private void cboBancoCliente_ElementoSeleccionado(object sender, EventArgs e)
        {
            string rfc;
            if (cboBancoCliente.SelectedId > 0)
            {
                if (cboBancoCliente.SelectedItem != null)
                {
                    rfc = (string)((dynamic)cboBancoCliente.SelectedItem).Extra;
                    if (string.IsNullOrEmpty(rfc))
                    {
                        CajaAlerta.Mostrar("El banco no tiene RFC asignado ¿desea hacerlo en este momento?.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Si_No, new EventHandler((ss, aa) => 
                        {
                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si)) { Servicios.ServiciosBanco.AbrirCatalogoBancos(new EventHandler((x, y) => { cboBancoEmpresa.Recargar("entidad.Tipo=1 and coalesce(entidad.DadoBaja,0) = 0", null, null, "Rfc"); }), false); }
                        }));
                        return;
                    }
                }
                cboCuentaBancariaCliente.SelectedId = 0;
                // The request is asynchronous; the account list is replaced only when the response
                // arrives, and until then it holds whatever it had before.
                var ajax = new AjaxRequest() { Uri = "CuentasPorCobrar/ObtenerCuentasBancariasCliente", Params = new System.Collections.Generic.Dictionary<string, object>() { { "idCliente", IdCliente }, { "idBanco",  cboBancoCliente.SelectedId } }, AjaxResponse = new UploadStringCompletedEventHandler((s, a) => 
                    { 
                        // The JSON reply is parsed into the same list type the combos use as
                        // ItemsSource.
                        ListaConsultaGenerica r = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                        cboCuentaBancariaCliente.ItemsSource = r;
                    })
                };
                ajax.Request();
                return;
            }

            cboCuentaBancariaCliente.SelectedId = 0;
            cboCuentaBancariaCliente.ItemsSource = new ListaConsultaGenerica();
        }

        /// <summary>
        /// Unlike the client handler, this reloads the company accounts before the RFC check, so
        /// they load even when the bank has no RFC.
        /// </summary>
        private void cboBancoEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            string rfc;
            RecargarCuentasBancarias(cboBancoEmpresa.SelectedId);
            if (cboBancoEmpresa.SelectedItem != null) {
                rfc = (string)((dynamic)cboBancoEmpresa.SelectedItem).Extra;
                if (string.IsNullOrEmpty(rfc)) {
                    CajaAlerta.Mostrar("El banco no tiene RFC asignado ¿desea hacerlo en este momento?.", enumTipoAlerta.Advertencia,
                        enumTipoSecuenciaBotones.Si_No, new EventHandler((ss, aa) => 
                        {
                            if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Si)) { Servicios.ServiciosBanco.AbrirCatalogoBancos(new EventHandler((x, y) => {cboBancoEmpresa.Recargar("entidad.Tipo=1 and coalesce(entidad.DadoBaja,0) = 0", null, null, "Rfc"); }), false); }
                        }));
                }
            }
        }

        /// <summary>
        /// Returns true at once for an empty code or one outside the comma-wrapped list. The
        /// delimiters make "03" match ",03,", while "3" fails because ",3," is absent. For each
        /// side, only a selected account is checked. The loop stops at the first matching pattern,
        /// and an empty pattern list leaves the result true. A failure shows one alert whose " Ver
        /// ayuda " button opens the matching help, then returns false without checking the other
        /// side.
        /// </summary>
        public bool ValidarCuentas(string formaPago)
        {
            if (string.IsNullOrEmpty(formaPago)) { return true; }
            string bancarizadas = ",02,03,04,05,28,29,";            
            if (bancarizadas.IndexOf("," + formaPago + ",") == -1) { return true; }

            bool sonValidas = true;
            if (formaPago == "06") {
                cboCuentaBancariaEmpresa.SelectedId = 0;
                cboBancoEmpresa.SelectedId = 0;
            }
            else 
            {
                var patronesBeneficiarioFormasPago = ObtenerPatronBeneficiario(formaPago);
                if (cboCuentaBancariaEmpresa.SelectedId > 0) 
                {
                    foreach (var item in patronesBeneficiarioFormasPago)
                    {
                        Regex rx = new Regex(item);
                        // The company account number is read from SelectedItem.Extra here, not
                        // from the combo text.
                        bool encontrado = rx.IsMatch(cboCuentaBancariaEmpresa.SelectedItem.Extra);
                        sonValidas = encontrado;
                        if (encontrado) { break; }
                    }
                    if (!sonValidas) 
                    {
                        string si_n = " Aceptar "; string no_n = " Ver ayuda "; string msg = "El número de cuenta Beneficiaria: " + cboCuentaBancariaEmpresa.SelectedItem.Extra.ToString() + ", no cumple con el patrón requerido para la forma de pago " + formaPago + ", verifique la ayuda sobre los patrones de cuentas.";                        
                        CajaAlerta.Mostrar(msg, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Si_No, new EventHandler((sss, aaa) => { if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.No)) { AbrirAyudaBeneficiaria(); } }), "", "_Aceptar", si_n, no_n, "_Cancelar");
                        return false;
                    }
                    // Resets to true so the client-side check starts from a pass.
                    sonValidas = true;
                }
            }

            var patronesOrdenanteFormasPago = ObtenerPatronOrdenante(formaPago);
            if (cboCuentaBancariaCliente.SelectedId > 0 ) 
            {
                foreach (var item in patronesOrdenanteFormasPago)
                {
                    Regex rx = new Regex(item);
                    // The client account is matched against its displayed text.
                    bool encontrado = rx.IsMatch(cboCuentaBancariaCliente.Text);
                    sonValidas = encontrado;
                    if (encontrado) { break; }
                }
                if (!sonValidas) 
                {
                    string si_n = " Aceptar "; string no_n = " Ver ayuda "; string msg = "El número de cuenta Ordenante: " + cboCuentaBancariaCliente.Text + ", no cumple con el patrón requerido para la forma de pago " + formaPago + ", verifique la ayuda sobre los patrones de cuentas.";                    
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Si_No, new EventHandler((sss, aaa) => { if (((enumTipoBotonAlerta)sss).Equals(enumTipoBotonAlerta.No)) { AbrirAyudaOrdenante(); } }), "", "_Aceptar", si_n, no_n, "_Cancelar");
                    return false;
                }
            }
            // Only reached with sonValidas true, since every failing path returns false earlier.
            return sonValidas;
        }

        /// <summary>
        /// Each pattern is anchored with ^ and $, so the whole number must match. For "03",
        /// "1234567890" (10 digits) passes, while a 16-digit number fails both patterns and
        /// triggers the error. Codes without a case return an empty array, which ValidarCuentas
        /// treats as valid.
        /// </summary>
        private string[] ObtenerPatronBeneficiario(string formaPago)
        {
            switch (formaPago)
            {
                case "02": //Cheques nominativos
                    // The last pattern accepts 10 to 50 uppercase letters, digits or underscores;
                    // lowercase letters fail because no case-insensitive option is used.
                    return new string[] { "^[0-9]{10,11}$", "^[0-9]{15,16}$", "^[0-9]{18}$", "^[A-Z0-9_]{10,50}$" };
                case "03": //Transferencia Electrónica de Fondos
                    return new string[] {"^[0-9]{10}$","^[0-9]{18}$" };
                case "04": //Tarjeta de Crédito
                case "05": //Monedero Electrónico
                case "28": //Tarjeta de débito
                case "29": //Tarjeta de servicio
                    return new string[] { "^[0-9]{10,11}$", "^[0-9]{15,16}$",  "^[0-9]{18}$", "^[A-Z0-9_]{10,50}$" };
            }
            return new string[] { };
        }

        /// <summary>
        /// These lists differ by code. For "04", a 15-digit number fails because exactly 16 digits
        /// are required, while "29" accepts 15 or 16.
        /// </summary>
        private string[] ObtenerPatronOrdenante(string formaPago)
        {
            switch (formaPago)
            {
                case "02": //Cheques nominativos
                    return new string[] { "^[0-9]{11}$", "^[0-9]{18}$" };
                case "03": //Transferencia Electrónica de Fondos
                    return new string[] {"^[0-9]{10}$","^[0-9]{16}$",  "^[0-9]{18}$" };
                case "04": //Tarjeta de Crédito
                    return new string[] { "^[0-9]{16}$" };
                case "05": //Monedero Electrónico
                    return new string[] { "^[0-9]{10,11}$", "^[0-9]{15,16}$", "^[0-9]{18}$", "^[A-Z0-9_]{10,50}$" };
                case "06": //Dinero Electrónico
                    return new string[] { "^[0-9]{10}$"};
                case "28": //Tarjeta de debito
                    return new string[] { "^[0-9]{16}$" };
                case "29": //Tarjeta de servicio
                    return new string[] { "^[0-9]{15,16}$" };
            }            
            return new string[] { };
        }

        /// <summary>
        /// Selects the company bank whose Nombre property equals the given name.
        /// </summary>
        public void SeleccionarBanco(string nombre) 
        {
            cboBancoEmpresa.SelectByProperty("Nombre", nombre, true);
        }

        /// <summary>
        /// Links this control's first and last combos to the external neighbours in both
        /// directions; call it after setting ControlAnterior or ControlSiguiente.
        /// </summary>
        public void AsignarNavegacion()
        {
            if (ControlAnterior != null)
            {
                cboBancoEmpresa.ControlAnterior = ControlAnterior;
                ControlAnterior.ControlSiguiente = cboBancoEmpresa;
            }
            if (ControlSiguiente != null) 
            {
                cboCuentaBancariaCliente.ControlSiguiente = ControlSiguiente;
                ControlSiguiente.ControlAnterior = cboCuentaBancariaCliente;   
            }            
        }

        /// <summary>
        /// Guards the client bank catalog separately from abriendo, so a help popup and the catalog
        /// do not block each other.
        /// </summary>
        private bool _abriendoPopup = false;

        #region recargar
        /// <summary>
        /// Builds the account filter from the bank id and IdEmpresa. For an id of 0 or less,
        /// nothing is reloaded and the current company account list stays as it is.
        /// </summary>
        private void RecargarCuentasBancarias(int idBanco) {
            if (idBanco > 0)
            {
                cboCuentaBancariaEmpresa.Recargar("entidad.CuentaBanco != '' and entidad.Banco.Id=" + idBanco + " and entidad.Empresa = " + IdEmpresa, new EventHandler((s, a)=>
                { 
                }), null, "CuentaBanco");
            }
        }

        /// <summary>
        /// Both client lists and selections are emptied before the request, so entries from a
        /// previous client are not shown while waiting. Only the bank list is filled here; accounts
        /// load when a bank is selected.
        /// </summary>
        public void CargarBancosCliente() {
            cboBancoCliente.ItemsSource = new ListaConsultaGenerica();
            cboCuentaBancariaCliente.ItemsSource = new ListaConsultaGenerica();
            cboBancoCliente.SelectedId = cboCuentaBancariaCliente.SelectedId = 0;
            var ajax = new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerBancosCliente",
                Params = new System.Collections.Generic.Dictionary<string, object>() { { "idCliente", IdCliente } },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    ListaConsultaGenerica r = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboBancoCliente.ItemsSource = r;
                })
            };
            ajax.Request();
        }
        #endregion

        /// <summary>
        /// Clears all four selections whether enabling or disabling, then applies the same enabled
        /// state to every combo.
        /// </summary>
        public void Habilitar(bool habilita)
        {
            cboCuentaBancariaEmpresa.SelectedId = cboCuentaBancariaCliente.SelectedId = cboBancoCliente.SelectedId = cboBancoEmpresa.SelectedId = 0;
            cboCuentaBancariaEmpresa.Habilitar = cboCuentaBancariaCliente.Habilitar = cboBancoCliente.Habilitar = cboBancoEmpresa.Habilitar = habilita;
        }

        /// <summary>
        /// Resets only the client side; the company bank and account stay selected. The client
        /// banks are re-fetched only when a client is set.
        /// </summary>
        public void ReiniciarBeneficiaria()
        {
            cboCuentaBancariaCliente.ItemsSource = new ListaConsultaGenerica();
            cboBancoCliente.ItemsSource = new ListaConsultaGenerica();

            cboCuentaBancariaCliente.Text = cboBancoCliente.Text = "";
            if (IdCliente > 0) { CargarBancosCliente(); }
        }

        /// <summary>
        /// Empties all lists and texts, reloads the company banks from the server, and re-fetches
        /// the client banks only when IdCliente is above 0.
        /// </summary>
        public void Reiniciar()
        {
            cboCuentaBancariaCliente.ItemsSource = new ListaConsultaGenerica();
            cboBancoCliente.ItemsSource = new ListaConsultaGenerica();
            cboCuentaBancariaEmpresa.ItemsSource = new ListaConsultaGenerica();
            cboBancoEmpresa.SelectedId = 0;

            cboCuentaBancariaEmpresa.Text = cboCuentaBancariaCliente.Text = cboBancoEmpresa.Text = cboBancoCliente.Text = "";
            cboBancoEmpresa.Recargar("entidad.Tipo=1 and coalesce(entidad.DadoBaja,0) = 0", null, null, "Rfc");            
            if (IdCliente > 0) { CargarBancosCliente(); }
        }

        /// <summary>
        /// Positions 0 to 3 follow the navigation order set in the constructor; any other value
        /// does nothing.
        /// </summary>
        public void EnviarControlFoco(int pos)
        {
            switch (pos)
            {
                case 0:
                    cboBancoEmpresa.Foco(5); break;
                case 1:
                    cboCuentaBancariaEmpresa.Foco(5); break;
                case 2:
                    cboBancoCliente.Foco(5); break;
                case 3:
                    cboCuentaBancariaCliente.Foco(5); break;
                default:
                    break;
            }
        }        

        /// <summary>
        /// Returns null when none of the four combos has a selection. Otherwise empty texts become
        /// null, and both account numbers are upper-cased: the company one taken from
        /// SelectedItem.Extra, the client one from the combo text.
        /// </summary>
        public ObjetoCuentasComplemento ObtenerDatos()
        {
            ObjetoCuentasComplemento r = null;
            if (cboBancoEmpresa.SelectedId > 0 || cboCuentaBancariaEmpresa.SelectedId > 0 || cboBancoCliente.SelectedId > 0 || cboCuentaBancariaCliente.SelectedId > 0)
            {
                r = new ObjetoCuentasComplemento();
                r.BancoEmpresa = string.IsNullOrEmpty(cboBancoEmpresa.Text) ? null : cboBancoEmpresa.Text;
                r.BancoEmpresaRfc = cboBancoEmpresa.SelectedItem == null ? null : cboBancoEmpresa.SelectedItem.Extra;
                r.CuentaBancariaEmpresa = cboCuentaBancariaEmpresa.SelectedItem == null ? null : cboCuentaBancariaEmpresa.SelectedItem.Extra.ToString().ToUpper();
                r.BancoCliente = string.IsNullOrEmpty(cboBancoCliente.Text) ? null : cboBancoCliente.Text;
                r.BancoClienteRfc = cboBancoCliente.SelectedItem == null ? null : cboBancoCliente.SelectedItem.Extra;
                r.CuentaBancariaCliente = string.IsNullOrEmpty(cboCuentaBancariaCliente.Text) ? null : cboCuentaBancariaCliente.Text.ToUpper();
            }
            return r;
        }
    }
    
}
