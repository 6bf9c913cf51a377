/*
 * Adds a new account to the accounting catalog, as a child of the selected tree item when that
 * item is a Linea and as a top-level account otherwise. The typed clave must parse as an integer
 * and the controls must pass validation before the account is built and posted. The reply is read
 * back as an ItemCuentaContable, placed one tree level below the parent and passed to
 * DespuesGuardarCuenta subscribers. The user is then asked whether to add another account or close
 * the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos
{
    public partial class CatalogoCuentasContablesCambiarAltaCuentaMayor : Popup
    {

        #region Eventos
        
        /// <summary>
        /// Raised once per saved account, with the new ItemCuentaContable, already given its
        /// NivelTree, as sender.
        /// </summary>
        public event EventHandler DespuesGuardarCuenta;

        #endregion

        #region Variables

        /// <summary>
        /// Tree item the popup was opened from; its Tipo decides whether the new account hangs
        /// under it, and its NivelTree sets the level of the returned item.
        /// </summary>
        ItemCuentaContable _itemPadre;
        
        #endregion
 
        public CatalogoCuentasContablesCambiarAltaCuentaMayor(ItemCuentaContable itemPadre)
        {
            InitializeComponent();

            // Asignaciones
            _itemPadre = itemPadre;

            // Inicializaciones
            this.Loaded += new System.Windows.RoutedEventHandler(CatalogoCuentasContablesCambiarAltaCuentaMayor_Loaded);

            // Enlaces
            btnAceptar.Boton_Click += new System.EventHandler((s, a) => MetodoGuardar());
            btnCancelar.Boton_Click += new System.EventHandler((s, a) => this.Close() );

        }

        void CatalogoCuentasContablesCambiarAltaCuentaMayor_Loaded(object sender, RoutedEventArgs e)
        {
            // Inicializaciones
            lblLineaPadre.Text = _itemPadre.ToolTipRender;

            // Focos
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(100, new EventHandler((s, a) => txtClave.Foco(0)));

        }

        private void MetodoGuardar()
        {
            int _nuevaClave = 0;

            // Text that is not a whole number, such as an empty box or "12a", goes to the else
            // branch and shows an error alert instead of saving.
            if (int.TryParse(txtClave.Text, out _nuevaClave))
            {

                if (VelleLio.Silverlight.Base.Tools.ValidarControles(busy_alta_cuenta))
                {
                    // For a Linea parent with Id 5 and NumeroNivel 2 the account gets IdPadre 5
                    // and NumeroNivel 3; for any other item type it gets IdPadre 0 and NumeroNivel
                    // 1.
                    CuentaContableCombo _cta = new CuentaContableCombo()
                    {
                        Id   = 0 
                        , Clave = _nuevaClave
                        , Nombre = txtNombre.Text
                        , EsDeudora = chkEsDeudora.IsChecked
                        , IdEmpresa = 9999
                        , IdPadre = (_itemPadre.Tipo == enumTipoItemCuentaContable.Linea) ? _itemPadre.Id : 0
                        , NumeroNivel = (_itemPadre.Tipo == enumTipoItemCuentaContable.Linea) ? _itemPadre.NumeroNivel + 1 : 1
                    };

                    // The account is sent as a single Base64 string of its JSON under the
                    // strCuenta parameter.
                    new VelleLio.Silverlight.Base.AjaxRequest()
                    {
                        Uri = "Contabilidad/AltaCuentaContableCatalogoNuevo",
                        Params = new Dictionary<string, object>()
                        {
                            { "strCuenta", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_cta)) }
                        },
                        AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                        {
                            busy_alta_cuenta.IsBusy = false;

                            // When the request reports an error, the busy indicator is cleared but
                            // no message is shown and the popup stays open.
                            if (a.Error == null)
                            {

                                // Asignaciones
                                ItemCuentaContable _item = (ItemCuentaContable)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ItemCuentaContable), a.Result);
                                _item.NivelTree = _itemPadre.NivelTree + 1;

                                // Funciones
                                if (DespuesGuardarCuenta != null) DespuesGuardarCuenta(_item, new EventArgs());

                                // Notificaciones
                                CajaAlerta.Mostrar("¿Desea dar de alta otra Cuenta Contable?", enumTipoAlerta.Question, enumTipoSecuenciaBotones.Three, new System.EventHandler((ss, aa) =>
                                {
                                    // Button B1 keeps the popup open and clears clave and nombre
                                    // for the next entry, leaving the EsDeudora checkbox as it
                                    // was; any other button closes the popup.
                                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.B1)
                                    {
                                        txtClave.Text = "";
                                        txtNombre.Text = "";
                                        txtClave.Foco(100);
                                    }
                                    else
                                    {
                                        this.Close();
                                    }
                                }));


                            }
                        })

                    }.Request(null, null);
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe indicar una clave valida.", enumTipoAlerta.Danger, enumTipoSecuenciaBotones.Zero, new System.EventHandler((ss, aa) => txtClave.Foco(100)));
            }
        }
    }

}
