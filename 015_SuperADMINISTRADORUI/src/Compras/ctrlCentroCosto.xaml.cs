/*
 * A popup for choosing an accounting account and a cost center through two level-selector
 * controls. On accept it checks that each required choice is a last-level entry, meaning it has no
 * children. It then raises aceptarCentrodeCosto with the printable lines of both selectors and
 * collapses itself. Picking an account sends a server lookup whose response sets esUltimoNivel,
 * and the accept handler reads that flag later. Callers can set _idCuentaContable before the
 * control loads to preselect an account, call ReiniciarEstructura to reload the selectors for a
 * company and branch, and call AjusteTamaño to lay out one or both selectors.
 */
using VelleLio.Silverlight.Base;
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Costos;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlCentroCosto : UserControl
    {
        /// <summary>
        /// Raised with the boolean enviarFoco as the sender rather than this control.
        /// </summary>
        public event EventHandler cancelarCentrodeCosto;
        /// <summary>
        /// Raised with an object[] sender holding two strings: the cost center line first, then the
        /// account line. A selector that is not visible contributes an empty string.
        /// </summary>
        public event EventHandler aceptarCentrodeCosto;
        public bool CuentaContableObligatoria { get { return _cuentaContableObligatoria; } set { _cuentaContableObligatoria = value; } }
        public bool CentrodeCostosObligatorio { get { return _centrodeCostosObligatorio; } set { _centrodeCostosObligatorio = value; } }
        bool _cuentaContableObligatoria = true;

        /// <summary>
        /// Read only in the Loaded handler, so it must be set before the control loads. Zero means
        /// no account is preselected.
        /// </summary>
        public int _idCuentaContable = 0;

        CuentaContable _cuentaContableCab;

        /// <summary>
        /// Updated only by the response to an account lookup. It stays at its current value until
        /// that asynchronous reply arrives.
        /// </summary>
        public bool esUltimoNivel = false;
        /// <summary>
        /// False by default, so the accept button skips the cost center check unless a caller turns
        /// it on.
        /// </summary>
        bool _centrodeCostosObligatorio = false;
        public ctrlCentroCosto()
        {
            InitializeComponent();
            controlNivelCentroCostoctr.AutoCargar = true;
            // Focus chain: leaving the last cost center level moves focus to the accept button.
            controlNivelCentroCostoctr.PerdioFocoUltimoNivel += delegate
            {
                btnAceptar.Foco();
            };

            this.Loaded += new RoutedEventHandler(ctrlConversiones_Loaded);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);

            ctrlNivelCuentactr.ElementoSeleccionado += new EventHandler(ctrlNivelCuentactr_ElementoSeleccionado);
            // Leaving the last account level goes to the cost center selector when it is shown,
            // otherwise straight to accept.
            ctrlNivelCuentactr.PerdioFocoUltimoNivel += delegate
            {
                if (controlNivelCentroCostoctr.Visibility == System.Windows.Visibility.Visible) controlNivelCentroCostoctr.Foco(150);
                else
                    btnAceptar.Foco();
            };
        }

        void ctrlNivelCuentactr_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (ctrlNivelCuentactr.ObtenerIdSeleccionado() == 0)
            {
                ctrlNivelCuentactr.ObtenerLineaPorId(0);
                return;
            }

            AjaxRequest consulta = new AjaxRequest
            {
                Uri = "Contabilidad/ObtenerCuentaContable",
                Params =
                {
                    {"id", ctrlNivelCuentactr.ObtenerIdSeleccionado()}
                },

                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _cuentaContableCab = (CuentaContable)JsonManager.ConvertJsonToObject(typeof(CuentaContable), a.Result);
                    // An account counts as last level when NumeroHijos is 0. For example, 0
                    // children sets true and 3 children sets false.
                    esUltimoNivel = _cuentaContableCab.NumeroHijos == 0 ? true : false;
                }
            };

            consulta.Request();
        }

        void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {
            
            if (_idCuentaContable != 0)
            {
                ctrlNivelCuentactr.AsignarNivelEdicion(_idCuentaContable, 0, false, delegate { }, false);
            }

        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            CancelarCentrodeCosto(true);
            Visibility = Visibility.Collapsed;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The cost center check runs inside the callback of ObtenerObjetoNivelPorId. The
            // account check below runs as soon as that call returns and does not wait for the
            // callback. If neither flag is set, the click raises nothing and the control stays
            // visible.
            if (CentrodeCostosObligatorio)
            {
                controlNivelCentroCostoctr.ObtenerObjetoNivelPorId(controlNivelCentroCostoctr.ObtenerIdSeleccionado(), delegate(object ss, EventArgs aa)
                {
                    // A null lookup result leaves the control open and shows no alert.
                    if (ss != null)
                    {
                        var _centrocosto = (CentroCosto)ss;
                        if (_centrocosto.NumeroHijos == 0)
                        {
                            if (aceptarCentrodeCosto != null) aceptarCentrodeCosto(new object[] { controlNivelCentroCostoctr.Visibility == System.Windows.Visibility.Visible ? controlNivelCentroCostoctr.ObtenerLineaImpresion() : "", ctrlNivelCuentactr.Visibility == System.Windows.Visibility.Visible ? ctrlNivelCuentactr.ObtenerLineaImpresion() : "" }, new EventArgs());
                            Visibility = System.Windows.Visibility.Collapsed;
                            return;
                        }
                        const string text = "Debe seleccionar el Centro de Costos a ultimo Nivel";
                        const enumTipoAlerta enumTipoAlerta = enumTipoAlerta.Atencion;
                        const enumTipoSecuenciaBotones enumTipoSecuenciaBotones = enumTipoSecuenciaBotones.Aceptar;
                        // A cost center that has children is rejected, and focus returns to the
                        // cost center selector once the alert is closed.
                        CajaAlerta.Mostrar(text, enumTipoAlerta, enumTipoSecuenciaBotones, delegate { controlNivelCentroCostoctr.Foco(); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    }
                });
            }
            if (CuentaContableObligatoria)
            {
                // Depends on the earlier asynchronous account lookup. If the user accepts before
                // that reply arrives, the alert is shown.
                if (esUltimoNivel)
                {
                    if (aceptarCentrodeCosto != null) aceptarCentrodeCosto(new object[] { controlNivelCentroCostoctr.Visibility == System.Windows.Visibility.Visible ? controlNivelCentroCostoctr.ObtenerLineaImpresion() : "", ctrlNivelCuentactr.Visibility == System.Windows.Visibility.Visible ? ctrlNivelCuentactr.ObtenerLineaImpresion() : "" }, new EventArgs());
                    Visibility = System.Windows.Visibility.Collapsed;
                    return;
                }
                const string text = "Debe seleccionar la Cuenta a ultimo Nivel";
                const enumTipoAlerta enumTipoAlerta = enumTipoAlerta.Atencion;
                const enumTipoSecuenciaBotones enumTipoSecuenciaBotones = enumTipoSecuenciaBotones.Aceptar;
                CajaAlerta.Mostrar(text, enumTipoAlerta, enumTipoSecuenciaBotones, delegate { ctrlNivelCuentactr.Foco(); }, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
            }

           

        }

        public void ReiniciarEstructura(int idEmpresa, int idSucursal, EventHandler _callBack = null, bool RecarcarCuentas = true, bool recargarCentroCosto = true)
        {
            // Each reload passes the caller's callback on separately. With both flags true,
            // _callBack can run twice, once per selector.
            if (RecarcarCuentas)
            {
                ctrlNivelCuentactr.RecargarNiveles = true;
                ctrlNivelCuentactr.IdEmpresa = idEmpresa;
                ctrlNivelCuentactr.IdSucursal = idSucursal;
                // Only the account selector gets the company and branch filter. For example,
                // idEmpresa 3 and idSucursal 5 give "Empresa.Id=3 and Sucursal.Id=5".
                ctrlNivelCuentactr.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
                ctrlNivelCuentactr.ReiniciarEstructura(delegate(object s, EventArgs a)
                    {
                        if (_callBack != null)
                            _callBack(null, new EventArgs());
                    });
            }
            if (recargarCentroCosto)
            { 
                controlNivelCentroCostoctr.RecargarNiveles = true;
                controlNivelCentroCostoctr.ReiniciarEstructura(delegate(object s, EventArgs a)
                {
                    if (_callBack != null)
                        _callBack(null, new EventArgs());
                });
            }
        }

        public void AjusteTamaño(bool _manejaCuentaContable = true, bool _manejaCentroCosto = true)
        {
            // Uses the narrow 250-pixel layout when either selector is disabled and the 450-pixel
            // layout only when both are in use. The button margins and border width change to
            // match.
            if (!_manejaCentroCosto || !_manejaCuentaContable)
            {
                Width = 250;
                btnAceptar.Margin = new Thickness(56, 0, 0, 4);
                btnCancelar.Margin = new Thickness(150, 0, 0, 4);   
                brdCentroCosto.Width = 248;
            }
            else
            {
                Width = 450;
                btnAceptar.Margin = new Thickness(298, 0, 0, 4);
                btnCancelar.Margin = new Thickness(371, 0, 0, 4);
                brdCentroCosto.Width = 448;
            }
            
            // When only the cost center is used, its label and selector take the account's
            // position so the narrow layout keeps them in view. Otherwise they return to their
            // right-hand spots.
            if (_manejaCentroCosto && !_manejaCuentaContable)
            {
                etqCentro.Margin = etqCuenta.Margin;
                controlNivelCentroCostoctr.Margin = ctrlNivelCuentactr.Margin;
            }
            else
            {
                etqCentro.Margin = new Thickness(231, 22, 0, 0);
                controlNivelCentroCostoctr.Margin = new Thickness(317, 20, 0, 0);
            }
        }

        /// <summary>
        /// Public so callers can raise the cancel event without the control collapsing itself. The
        /// cancel button calls it with true.
        /// </summary>
        public void CancelarCentrodeCosto(bool enviarFoco = true)
        {
            if (cancelarCentrodeCosto != null) cancelarCentrodeCosto(enviarFoco, new EventArgs());
        }
    }
}
