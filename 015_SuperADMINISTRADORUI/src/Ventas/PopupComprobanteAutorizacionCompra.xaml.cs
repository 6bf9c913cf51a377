/*
 * Asks for the users who elaborate and authorize a purchase or an inventory movement, optionally
 * with their passwords, and reports the outcome to the caller through CerrarAutorizacion. The
 * document is held twice: the live object, which acceptance edits, and a clone, which cancelling
 * reports back unchanged. Every close, by either button, runs the Closed handler, which chooses
 * between the accepted and the cancelled report by _esAceptar. With tipo 2 the popup instead
 * authorizes a purchase on the server and closes only when the server answers "true". Data
 * binding, the authorizer list and the time boxes are filled after RequestManager signals form
 * completion.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Net;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteAutorizacionCompra : Popup
    {
        /// <summary>
        /// Only one of the three live/original pairs is set, chosen by the exact runtime type of
        /// the document passed in; with any other type all stay null and closing raises no event.
        /// </summary>
        private Compra _compra = null;
        private Compra _compraOriginal = null;

        private MovimientoInventario _movInv = null;
        private MovimientoInventario _movInvOriginal = null;
        
        private MovimientosInventarioFisico _movInvFisico = null;
        private MovimientosInventarioFisico _movInvFisicoOriginal = null;

        /// <summary>
        /// Tells the Closed handler whether the popup ended through Accept; each button sets it
        /// before closing.
        /// </summary>
        private bool _esAceptar = false;
        
        private bool _enviarFocoUsuariElabora = false;
        private string _mensajeFoco = "";
        private string _strConElabora = "";
        private string _strConAutoriza = "";
        private int _idUsuarioSesion = 0;
        /// <summary>
        /// 1 is the plain capture mode; 2 switches Accept to a server-side authorization of the
        /// purchase.
        /// </summary>
        private int _tipo = 1;

        public PopupComprobanteAutorizacionCompra(Object comprobante, bool enviarFocoUsuariElabora, string strConElabora, string strConAutoriza, bool habilitarUsuarioElabora = false, string mensajeFoco = "", int idUsuarioSesion = 0, bool esError = false, int tipo = 1)
        {            
            InitializeComponent();

            _tipo = tipo;

            // The error layout narrows the popup and repositions both buttons before the first
            // layout pass.
            if (esError)
            {
                this.Width = 339;
                btnAceptar.Margin = new Thickness(145, 27, 398, 0);
                btnCancelar.Margin = new Thickness(237, 27, 303, 0);
                UpdateLayout();
            }

            if (_tipo == 2)
            {
                btnAceptar.Texto = "Autorizar";
            }

            // Subscribes to a static RequestManager event; the delayed binding and data loading in
            // the handler start from there rather than from Loaded.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            if ((comprobante.GetType().Equals(typeof(Compra))))
            {
                _compra = (Compra)comprobante;
                // The clone keeps the document as it arrived, so a cancel can hand back values
                // untouched by later edits to the live object.
                _compraOriginal = Tools.Clonar<Compra>((Compra)comprobante);
            }
            else  if ((comprobante.GetType().Equals(typeof(MovimientoInventario))))
            {
                _movInv = (MovimientoInventario)comprobante;
                _movInvOriginal = Tools.Clonar<MovimientoInventario>((MovimientoInventario)comprobante);
            }
            else if ((comprobante.GetType().Equals(typeof(MovimientosInventarioFisico))))
            {
                _movInvFisico = (MovimientosInventarioFisico)comprobante;
                _movInvFisicoOriginal = Tools.Clonar<MovimientosInventarioFisico>((MovimientosInventarioFisico)comprobante);
            }
            
            _enviarFocoUsuariElabora = enviarFocoUsuariElabora;
            _idUsuarioSesion = idUsuarioSesion;
            _strConElabora = strConElabora;
            _strConAutoriza = strConAutoriza;
            _mensajeFoco = mensajeFoco;
            
            // The elaborating user's combo and password box are editable only when the caller asks
            // for it.
            cboUsuarioElabora.Habilitar = habilitarUsuarioElabora;
            txtContrasenaUsuarioElabora.Habilitar = habilitarUsuarioElabora;

            this.Loaded += new RoutedEventHandler(PopupComprobanteAutorizacion_Loaded);            
            this.Closed += new EventHandler(PopupComprobanteAutorizacion_Closed);
            btnCancelar.Boton_Click += new EventHandler((s, a) => {
                _esAceptar=false;
                this.Close();
            });
            btnAceptar.Boton_Click += new EventHandler((s, a) =>
            {
                _esAceptar = true;
                // In authorization mode _esAceptar is already true, so a later close by any path
                // other than Cancel runs clicAceptar.
                if (_tipo == 2)
                {
                    // The request is sent only with a non-empty password and a selected user (id
                    // other than 0); the password travels as its MD5 hash.
                    if (!string.IsNullOrEmpty(txtContrasenaUsuarioAutoriza.Text) && cboUsuarioAutoriza.SelectedId != 0)
                    {
                        AjaxRequest ajax = new AjaxRequest();
                        ajax.Uri = "Compras/ActualizarEstadoAutorizado";
                        ajax.Params = new Dictionary<string, object>()
                        {
                            { "contraseña", !string.IsNullOrEmpty(txtContrasenaUsuarioAutoriza.Text) ? MD5.GetMd5String(txtContrasenaUsuarioAutoriza.Text) : "" },
                            { "idUsuario", cboUsuarioAutoriza.SelectedId },
                            { "idCompra", _compra.Id }
                        };
                        ajax.AjaxResponse = new UploadStringCompletedEventHandler((ss, aa) =>
                        {
                            // Only the exact text "true" closes the popup; any other answer shows
                            // the message and keeps it open for another try.
                            if (aa.Result == "true")
                            {
                                this.Close();
                            }
                            else
                            {
                                CajaAlerta.Mostrar("Debe de Capturar el Usuario autoriza y la contraseña, para poder autorizar.",
                                    enumTipoAlerta.Info, enumTipoSecuenciaBotones.Cancelar, null, "",
                                    "_Aceptar", "_Si", "_No", "_Cancelar");
                            }
                        });
                        ajax.Request();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe de Capturar el Usuario autoriza y la contraseña, para poder autorizar.",
                            enumTipoAlerta.Info, enumTipoSecuenciaBotones.Cancelar, null, "",
                            "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
                else
                {
                    this.Close();
                }
            });           
        }
        #region properties

        /// <summary>
        /// Raised with an object[] as sender: the document, the elaborating password, the
        /// authorizing password and a flag that is true for acceptance, false for cancel.
        /// </summary>
        public event EventHandler CerrarAutorizacion;

        #endregion

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Runs once after a 500 delay; the fuente layout is bound to _compra, which is null
            // when the document is an inventory movement.
            Tools.TimerUnaSolaVez(500, new EventHandler((sen, arg) =>
            {
                LayoutRoot_Fuente.DataContext = _compra;

                ObtenerUsuariosAutorizan();
                
                AsignarHoras();
            }));
        }

        void PopupComprobanteAutorizacion_Loaded(object sender, RoutedEventArgs e)
        {
            txtContrasenaUsuarioAutoriza.Text = _strConAutoriza;
            txtContrasenaUsuarioElabora.Text = _strConElabora;
        }

        /// <summary>
        /// Each close lands here, so the caller is notified from one place whichever button was
        /// pressed.
        /// </summary>
        void PopupComprobanteAutorizacion_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                clicAceptar();
            }
            else
            {
                if (CerrarAutorizacion != null)
                {
                    // On cancel the clone is reported with empty passwords and false, checking
                    // purchase, then movement, then physical movement.
                    if (_compraOriginal != null)
                    {
                        CerrarAutorizacion(new object[] { _compraOriginal, "", "", false }, new EventArgs());
                    }
                    else  if (_movInvOriginal != null)
                    {
                        CerrarAutorizacion(new object[] { _movInvOriginal, "", "", false }, new EventArgs());
                    }
                    else if (_movInvFisicoOriginal != null)
                    {
                        CerrarAutorizacion(new object[] { _movInvFisicoOriginal, "", "", false }, new EventArgs());
                    }
                }
            }

        }

        /// <summary>
        /// Stamps the selected authorizer onto the live document, then reports it with both typed
        /// passwords and true.
        /// </summary>
        void clicAceptar()
        {
            if (cboUsuarioAutoriza.SelectedId > 0)
            {
                if (_compra != null)
                {
                    // A purchase records the user as its authorizer, while both inventory
                    // documents record the same choice as UsuarioElimina.
                    _compra.UsuarioAutoriza = new UsuarioDTO() { Id = cboUsuarioAutoriza.SelectedId };
                }
                else if (_movInv != null)
                {
                    _movInv.UsuarioElimina = new UsuarioDTO() { Id = cboUsuarioAutoriza.SelectedId };
                }
                else if (_movInvFisico != null)
                {
                    _movInvFisico.UsuarioElimina = new UsuarioDTO() { Id = cboUsuarioAutoriza.SelectedId };
                }
            }
            if (CerrarAutorizacion != null)
            {
                if (_compra != null)
                {
                    // In authorization mode the server call already handled the purchase, so no
                    // acceptance event is raised for it.
                    if (_tipo == 2)
                    {
                        return;
                    }
                    CerrarAutorizacion(new object[] { _compra, txtContrasenaUsuarioElabora.Text, txtContrasenaUsuarioAutoriza.Text, true }, new EventArgs());
                }
                else if (_movInv != null)
                {
                    CerrarAutorizacion(new object[] { _movInv, txtContrasenaUsuarioElabora.Text, txtContrasenaUsuarioAutoriza.Text, true }, new EventArgs());
                }
                else if (_movInvFisico != null)
                {
                    CerrarAutorizacion(new object[] { _movInvFisico, txtContrasenaUsuarioElabora.Text, txtContrasenaUsuarioAutoriza.Text, true }, new EventArgs());
                }
                
            }
        }

        private void ObtenerUsuariosAutorizan()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Compras/ObtenerUsuariosAutorizan";
            // The first request is filtered by the session user's id; only an empty result
            // triggers the second, parameterless source.
            ajax.Params = new Dictionary<string, object>() { { "idUsuario", _idUsuarioSesion } };
            ajax.AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
            {
                var resultado = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                if (resultado.Count > 0)
                {
                    cboUsuarioAutoriza.ItemsSource = resultado;
                }
                else
                {
                    AjaxRequest ajax2 = new AjaxRequest();
                    ajax2.Uri = "Compras/ObtenerUsuariosAutorizanSQL";
                    ajax2.AjaxResponse = new UploadStringCompletedEventHandler((ass, ssa) =>
                    {
                        var resultado2 = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), ssa.Result);
                        // The fallback list is assigned even when it is also empty.
                        cboUsuarioAutoriza.ItemsSource = resultado2;
                        if (_enviarFocoUsuariElabora)
                        {
                            txtContrasenaUsuarioElabora.Foco(500);
                        }
                        else
                        {
                            cboUsuarioAutoriza.Foco(500);
                        }
                    });
                    ajax2.Request();
                }

                // Focus is set after the first response in either case and again when the fallback
                // answers, both after a 500 delay; the second call decides the final focus.
                if (_enviarFocoUsuariElabora)
                {
                    txtContrasenaUsuarioElabora.Foco(500);
                }
                else
                {
                    cboUsuarioAutoriza.Foco(500);
                }
            });
            ajax.Request();
        }

        /// <summary>
        /// Only a purchase shows times; each time box is filled only when its time exists,
        /// formatted as 24-hour time, e.g. 14:05:09.
        /// </summary>
        private void AsignarHoras()
        {
            if (_compra != null)
            {
                if (_compra.UsuarioAutorizaHora != null)
                {
                    txtHoraUsuarioAutoriza.Text = _compra.UsuarioAutorizaHora.Value.ToString("HH:mm:ss");
                }
                if (_compra.UsuarioElaboraHora != null)
                {
                    txtHoraUsuarioElabora.Text = _compra.UsuarioElaboraHora.Value.ToString("HH:mm:ss");
                }
                if (_compra.UsuarioActualizoHora != null)
                {
                    txtHoraUsuarioActualizo.Text = _compra.UsuarioActualizoHora.Value.ToString("HH:mm:ss");
                }
            }
        }
    }
}
