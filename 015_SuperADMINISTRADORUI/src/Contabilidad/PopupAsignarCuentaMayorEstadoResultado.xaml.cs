/*
 * Lets the user type or look up the key of a level-1 ledger account for one company and assign it
 * to the item the popup was opened with. Saving is a chain of steps: the typed key must parse as
 * an integer, it is resolved to a CuentaContable through a service call, and then an AJAX request
 * assigns that account to the item. On success the response message, Base64-encoded JSON, is
 * turned back into an ItemConfigEdoRes and passed to DespuesAsignarCuenta listeners. The user is
 * then asked whether to assign another account. The busy indicator is turned on when saving starts
 * and cleared on each outcome shown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
	public partial class PopupAsignarCuentaMayorEstadoResultado : Popup
	{
        #region Propiedades
        private ItemConfigEdoRes _itemSeleccionado;
        private int _idEmpresa;
        #endregion

        #region Constructor
        public PopupAsignarCuentaMayorEstadoResultado(ItemConfigEdoRes itemSeleccionado, int idEmpresa)
        {
            InitializeComponent();
            // Focus is set through a 100 ms one-shot timer after Loaded, not directly in the
            // handler.
            this.Loaded += new RoutedEventHandler(PopupAsignarCuentaMayorEstadoResultado_Loaded);
            _itemSeleccionado = itemSeleccionado;
            _idEmpresa = idEmpresa;
            #region Eventos
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            ServiciosBusquedaGenerica ctrlBuscar = new ServiciosBusquedaGenerica();
            // Every key press in the key box is handed to the generic search, which decides from
            // the key whether to run a lookup.
            txtCuentaMayor.CajaTexto_KeyDown += (s, a) => {
                BuscarCuentaMayor(a.Key);
            };
            // The press is marked handled so it does not bubble further up the element tree; the
            // search itself runs on release.
            btnBuscar.MouseLeftButtonDown += (s, a) => {
                a.Handled = true;
            };
            btnBuscar.MouseLeftButtonUp += (s, a) =>
            {
                // The button simulates the F2 key so it takes the same path as a keyboard lookup.
                BuscarCuentaMayor(Key.F2);
            };
            btnAceptar.Boton_Click += (s, a) =>
            {
                MetodoGuardar();
            };
            #endregion
        }
        void PopupAsignarCuentaMayorEstadoResultado_Loaded(object sender, RoutedEventArgs e)
        {
            Tools.TimerUnaSolaVez(100, (s, a) => { txtCuentaMayor.Foco(); });
        }
        #endregion

        #region Events
        public event EventHandler DespuesAsignarCuenta;
        #endregion

        #region Methods
        private void BuscarCuentaMayor(Key _key)
        {
            ServiciosBusquedaGenerica ctrlBuscar = new ServiciosBusquedaGenerica();

            // The filter limits the lookup to level-1 accounts of this company, for example
            // _idEmpresa 5 gives "obj.Empresa.Id=5 and obj.NumeroNivel=1"; the result is placed in
            // txtCuentaMayor and matched by Clave.
            ctrlBuscar.FiltrarBusqueda(_key, typeof(CuentaContable), txtCuentaMayor, false, null, "Clave", 1, string.Format("obj.Empresa.Id={0} and obj.NumeroNivel=1", _idEmpresa), false);
        }
        private void MetodoGuardar()
        {
            int n = 0;
            busy_cuenta_mayor.IsBusy = true;
            // A key such as "12A" or an empty box fails to parse and goes to the "Indique una
            // Clave Valida" alert below, with no service call.
            if (int.TryParse(txtCuentaMayor.Text, out n))
            {
                // Asynchronous call; the callback receives the matching account, or null when no
                // level-1 account has that key for the company.
                ServiciosCuentaContable.ObtenerCuentaContableMayorPorClave(_idEmpresa, n, (ss, aa) =>
                {
                    if (ss != null)
                    {

                        CuentaContable r = (CuentaContable)ss;
                        // tipoEntidad is the item's enum type sent as an int, and subCuentas is
                        // the checkbox's nullable state.
                        AjaxRequest ajax = new AjaxRequest
                        {
                            Uri = "Contabilidad/AsignarCuentaRubroSubRubro",
                            Params = new Dictionary<string, object> { 
                                    { "tipoEntidad", (int)_itemSeleccionado.Tipo }, 
                                    { "idPadre", _itemSeleccionado.Id },  
                                    { "idCuenta", r.Id},  
                                    { "subCuentas", chkSubCuentas.IsChecked}   
                            },
                            AjaxResponse = (sss, aaa) =>
                            {
                                busy_cuenta_mayor.IsBusy = false;
                                // The raw response text is deserialized as a ServerResult; its
                                // success flag selects the branch.
                                ServerResult rr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);
                                if (rr.success)
                                {
                                    txtCuentaMayor.Text = "";
                                    #region Evento
                                    // On success the message field carries the updated item as
                                    // Base64 JSON, which is decoded and then deserialized.
                                    ItemConfigEdoRes vvv = (ItemConfigEdoRes)JsonManager.ConvertJsonToObject(typeof(ItemConfigEdoRes), Security.Base64Decode(rr.message));
                                    // Listeners get the updated item as the sender, not this
                                    // popup.
                                    if (this.DespuesAsignarCuenta != null) this.DespuesAsignarCuenta(vvv, new EventArgs());
                                    #endregion
                                    string mensaje = "¿Deseas Asignar otra Cuenta Contable?";
                                    enumTipoAlerta tipo = enumTipoAlerta.Advertencia;
                                    enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones._Si___No;

                                    enumTipoBotonAlerta? botonCerrarVentana = enumTipoBotonAlerta._Si;
                                    EventHandler accionMostrar = (s, a) =>
                                    {
                                        var resultado = (enumTipoBotonAlerta)s;
                                        // "Yes" clears the box and keeps the popup open for
                                        // another assignment; any other button closes it.
                                        if (resultado == enumTipoBotonAlerta._Si)
                                        {
                                            txtCuentaMayor.Text = "";
                                            txtCuentaMayor.Foco(100);

                                        }
                                        else this.Close();
                                    };
                                    var w = CajaAlerta.Mostrar(mensaje, tipo, secuenciaBotones, accionMostrar, "", botonCerrarVentana: botonCerrarVentana);

                                }
                                else
                                {
                                    string mensaje = "Error al Asignar.";
                                    enumTipoAlerta tipo = enumTipoAlerta.Error;
                                    enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones._Aceptar;
                                    // After a failed assignment the popup stays open and focus
                                    // returns to the key box so the user can retry.
                                    EventHandler accionMostrar = (ssss, aaaa) => { txtCuentaMayor.Foco(100); };
                                    var w = CajaAlerta.Mostrar(mensaje, tipo, secuenciaBotones, accionMostrar, "");
                                }

                            }
                        };
                        ajax.Request();
                    }
                    else
                    {
                        // The account lookup returned null, so no assignment request is sent and
                        // the spinner is cleared here.
                        busy_cuenta_mayor.IsBusy = false;
                        string mensaje_ = "No se Encontró la Cuenta que indico, favor de verificar.";
                        enumTipoAlerta tipo_ = enumTipoAlerta.Error;
                        enumTipoSecuenciaBotones secuenciaBotones_ = enumTipoSecuenciaBotones._Aceptar;
                        EventHandler accionMostrar_ = (sss, aaa) => { txtCuentaMayor.Foco(100); };
                        var w_ = CajaAlerta.Mostrar(mensaje_, tipo_, secuenciaBotones_, accionMostrar_, "");
                    }


                });

            }
            else
            {
                busy_cuenta_mayor.IsBusy = false;
                string mensaje = "Indique una Clave Valida.";
                enumTipoAlerta tipo = enumTipoAlerta.Error;
                enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones._Aceptar;
                EventHandler accionMostrar = (ss, aa) => { txtCuentaMayor.Foco(100); };
                var w = CajaAlerta.Mostrar(mensaje, tipo, secuenciaBotones, accionMostrar, "");
            }
        }
        #endregion
    }
}
