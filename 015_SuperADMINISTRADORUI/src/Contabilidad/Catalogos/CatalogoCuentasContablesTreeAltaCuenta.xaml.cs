/*
 * Shows a popup that creates a new account beneath a selected tree node. When it loads, it
 * displays the parent node's tooltip text and asks the service for the next free key, which fills
 * the key box. The key is checked when the box loses focus and again before saving. A key is
 * accepted only if it parses as a positive integer and the service finds no existing account name
 * for it under the same company and parent. Saving sends the account as Base64-encoded JSON,
 * raises DespuesGuardarCuenta with the node returned by the server, and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos
{
    public partial class CatalogoCuentasContablesTreeAltaCuenta : Popup
    {
        #region variables
        /// <summary>
        /// Parent node. If its Tipo is Cuenta, its Id becomes the new account's parent and the
        /// level is its NumeroNivel plus one. For any other type, the parent id is 0 and the level
        /// is 1.
        /// </summary>
        private ItemNivel _itemPadre;
        #endregion
        public CatalogoCuentasContablesTreeAltaCuenta(ItemNivel itemPadre,int maxLongitud)
        {
            InitializeComponent();
            _itemPadre = itemPadre;
            Loaded += CatalogoCuentasContablesTreeAltaCuenta_Loaded;
            btnAceptar.Boton_Click += (s, a) => MetodoGuardar();
            btnCancelar.Boton_Click += (s, a) => Close();
            txtClave.LostFocus += (s, a) => ValidaClave();
            // maxLongitud caps how many characters the key box accepts.
            txtClave.Longitud = maxLongitud;
        }
        void CatalogoCuentasContablesTreeAltaCuenta_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            lblLineaPadre.Text = _itemPadre.ToolTipRender;
            BuscarClaveSiguiente();
        }
        #region eventos
        public event EventHandler DespuesGuardarCuenta;
        #endregion

        #region metodos
        private void BuscarClaveSiguiente()
        {
            busy_alta_cuenta.IsBusy = true;
            // The parent id follows the same rule as saving, so the key suggested here belongs to
            // the scope where the account will be created.
            ServiciosCuentaContable.BuscarClaveSiguiente(_itemPadre.IdEmpresa, _itemPadre.Tipo == enumTipoNivel.Cuenta ? _itemPadre.Id : 0, (s, a) =>
            {
                busy_alta_cuenta.IsBusy = false;
                txtClave.Text = s.ToString();
                // Focus is set through a 100 ms one-shot timer after the key text has been filled
                // in.
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                    txtClave.Foco();
                });
            });
        }
        private void MetodoGuardar()
        {
            // The callback runs only when the key is free, and it receives the parsed integer key
            // as its sender.
            ValidaClave((sa, cv) =>
            {
                // Nothing is sent unless ValidarControles on the busy container returns true.
                if (Tools.ValidarControles(busy_alta_cuenta))
                {
                    // Unboxes the key that ValidaClave passed as sender, rather than parsing the
                    // text again.
                    int claveTxt = (int)sa;
                    CuentaContableCombo c = new CuentaContableCombo
                    {
                        Id = 0,
                        Clave = claveTxt,
                        Nombre = txtNombre.Text,
                        IdEmpresa = _itemPadre.IdEmpresa,
                        IdPadre = _itemPadre.Tipo == enumTipoNivel.Cuenta ? _itemPadre.Id : 0,
                        NumeroNivel = _itemPadre.Tipo == enumTipoNivel.Cuenta ? _itemPadre.NumeroNivel + 1 : 1,
                    };
                    AjaxRequest r = new AjaxRequest();
                    r.Uri = "Contabilidad/AltaCuentaContableTree";
                    r.Params = new Dictionary<string, object> { { "strCuentaCombo", Security.Base64Encode(JsonManager.ConvertObjectToJSON(c)) } };
                    r.AjaxResponse = (s, a) =>
                    {
                        busy_alta_cuenta.IsBusy = false;
                        // If the request fails, the event is not raised and the popup stays open,
                        // so the user can retry.
                        if (a.Error == null)
                        {
                            ItemNivel item = (ItemNivel)JsonManager.ConvertJsonToObject(typeof(ItemNivel), a.Result);
                            // si lo capturo bien
                            if (DespuesGuardarCuenta != null)
                            {
                                // The sender is the new tree node deserialized from the response,
                                // so subscribers can insert it directly.
                                DespuesGuardarCuenta(item, new EventArgs());
                            }
                            Close();
                        }
                    };
                    r.Request();
                }
            });
        }
        /// <summary>
        /// The LostFocus handler calls this without a callback, so in that case it only shows
        /// alerts. MetodoGuardar supplies a callback to continue the save.
        /// </summary>
        private void ValidaClave(EventHandler callBack = null)
        {
            int claveTxt = 0;
            bool isInt = int.TryParse(txtClave.Text, out claveTxt);
            if (isInt)
            {
                if (claveTxt > 0)
                {
                    int idEmpresa = _itemPadre.IdEmpresa;
                    int idPadre = _itemPadre.Tipo == enumTipoNivel.Cuenta ? _itemPadre.Id : 0;
                    int clave = claveTxt;
                    ServiciosCuentaContable.BuscarNombreCuentaPorClave(idEmpresa, idPadre, clave, (ss, aa) =>
                    {
                        // A returned name longer than one character means the key is already
                        // taken. A result of length 0 or 1 counts as free.
                        if (ss.ToString().Length > 1)
                        {
                            CajaAlerta.Mostrar("Ya existe una Cuenta con esa Clave: " + ss.ToString() + ".", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => txtClave.Foco(100));
                        }
                        else
                        {
                            // si esta bien ejecuto el resto del metodo
                            if (callBack != null)
                            {
                                callBack(claveTxt, new EventArgs());
                            }
                        }
                    });
                }
                else
                {
                    // A key of zero or a negative key gets the same alert as non-numeric text, and
                    // focus returns to the key box after 100 ms.
                    CajaAlerta.Mostrar("Clave no valida", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => txtClave.Foco(100));
                }
            }
            else
            {
                CajaAlerta.Mostrar("Clave no valida", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (sss, aaa) => txtClave.Foco(100));
            }
        }
        #endregion
    }
}
