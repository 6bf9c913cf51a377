/*
 * Collects the user authorization for a sale, purchase, inventory movement or physical inventory
 * movement. The constructor stores the object it receives together with a clone of it. Once
 * RequestManager raises FormComplete, the popup fills the user, date and time fields and binds the
 * form. It then loads the authorizing users from the server and sets focus. On close, accepting
 * writes the chosen user id into the live object, and cancelling hands back the clone; either way
 * the outcome reaches the caller through CerrarAutorizacion.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteAutorizacion : Popup
    {
        /// <summary>
        /// Each kind of document has a pair of fields: the instance the caller passed in, which
        /// accepting edits in place, and the clone made in the constructor, which cancelling
        /// returns. Only the pair that matches the runtime type is set.
        /// </summary>
        Venta _venta;
        Venta _ventaOriginal;

        Compra _compra;
        Compra _compraOriginal;

        MovimientoInventario _movInv;
        MovimientoInventario _movInvOriginal;

        MovimientosInventarioFisico _movInvFisico;
        MovimientosInventarioFisico _movInvFisicoOriginal;

        /// <summary>
        /// Only the two button handlers set this flag, and they set it before Close. Any other way
        /// of closing leaves it false, so the Closed handler treats that as a cancel.
        /// </summary>
        Boolean _esAceptar;
        Boolean _enviarFocoUsuariElabora;
        String _strConElabora;
        String _strConAutoriza;
        Int32 _idUsuarioSesion;
        String _mensajeFoco = "";

        public PopupComprobanteAutorizacion(Object comprobante, Boolean enviarFocoUsuariElabora, String strConElabora, String strConAutoriza, Boolean habilitarUsuarioElabora = false, string mensajeFoco = "", int idUsuarioSesion = 0, Boolean esError = false)
        {
            InitializeComponent();

            // The error layout narrows the popup and moves both buttons to fit the smaller width.
            if (esError)
            {
                this.Width = 339;

                btnAceptar.Margin = new Thickness(145, 27, 398, 0);
                btnCancelar.Margin = new Thickness(237, 27, 303, 0);
                this.UpdateLayout();
            }

            // Filling the form waits for this event, not for the constructor, because the handler
            // reads controls and loads data from the server.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

            // Matching uses the exact type, so a subclass matches none of the branches. If nothing
            // matches, every document field stays null, and closing the popup raises no event.
            if (comprobante.GetType().Equals(typeof(Venta)))
            {
                _venta = (Venta)comprobante;

                // Only sales relabel this field, because for a sale the "actualizo" controls show
                // cancellation data.
                fsCancelado.Etiqueta = "Cancelado Por";

                // The clone is made before anything can change the sale, so it keeps the state the
                // caller passed in.
                _ventaOriginal = Tools.Clonar<Venta>((Venta)comprobante);
            }
            else if (comprobante.GetType().Equals(typeof(Compra)))
            {
                _compra = (Compra)comprobante;
                _compraOriginal = Tools.Clonar<Compra>((Compra)comprobante);
            }
            else if (comprobante.GetType().Equals(typeof(MovimientoInventario)))
            {
                _movInv = (MovimientoInventario)comprobante;
                _movInvOriginal = Tools.Clonar<MovimientoInventario>((MovimientoInventario)comprobante);
            }
            else if (comprobante.GetType().Equals(typeof(MovimientosInventarioFisico)))
            {
                _movInvFisico = (MovimientosInventarioFisico)comprobante;
                _movInvFisicoOriginal = Tools.Clonar<MovimientosInventarioFisico>((MovimientosInventarioFisico)comprobante);
            }

            _enviarFocoUsuariElabora = enviarFocoUsuariElabora;
            _idUsuarioSesion = idUsuarioSesion;
            _strConElabora = strConElabora;
            _strConAutoriza = strConAutoriza;
            this._mensajeFoco = mensajeFoco;

            // One flag enables or disables both the elabora user combo and its password box.
            cboUsuarioElabora.Habilitar = habilitarUsuarioElabora;
            txtContrasenaUsuarioElabora.Habilitar = habilitarUsuarioElabora;

            this.Loaded += new RoutedEventHandler(PopupComprobanteAutorizacion_Loaded);
            this.Closed += new EventHandler(PopupComprobanteAutorizacion_Closed);

            // Both buttons only record the choice and close the popup. All result handling happens
            // in the Closed handler.
            btnCancelar.Boton_Click += (s, a) => 
            {
                _esAceptar = false;
                this.Close();
            };

            btnAceptar.Boton_Click += (s, a) => 
            {
                _esAceptar = true;
                this.Close();
            };
        }

        #region Eventos y delegados

        /// <summary>
        /// The sender is an object array: the document, the elabora password, the autoriza
        /// password, and a Boolean that is true on accept. The EventArgs is always empty.
        /// </summary>
        public event EventHandler CerrarAutorizacion;

        #endregion

        #region Eventos

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The work is deferred by 500 ms through Tools.TimerUnaSolaVez, so it starts after the
            // form has completed.
            Tools.TimerUnaSolaVez(500, (sen, arg) =>
            {
                if (_venta != null)
                {
                    // These three controls are unmapped and filled by hand from the sale's
                    // cancellation user, date and time, instead of from the bound properties.
                    cboUsuarioActualizo.PropiedadMapeo = "";
                    txtFechaUsuarioActualizo.PropiedadMapeo = "";
                    txtHoraUsuarioActualizo.PropiedadMapeo = "";

                    if (_venta.UsuarioCancela != null)
                    {
                        cboUsuarioActualizo.SelectedId = _venta.UsuarioCancela.Id;
                    }

                    if (_venta.FechaCancelacion != null)
                    {
                        txtFechaUsuarioActualizo.Text = _venta.FechaCancelacion.Value.ToString("dd/MM/yyyy");
                    }

                    if (_venta.HoraCancelacion != null)
                    {
                        txtHoraUsuarioActualizo.Text = _venta.HoraCancelacion.Value.ToString("HH:mm:ss");
                    }

                    // The autoriza date and time both come from UsuarioAutorizaHora. The date uses
                    // dd/MM/yyyy and the time uses the 24-hour HH:mm:ss format.
                    if (_venta.UsuarioAutorizaHora != null)
                    {
                        txtFechaUsuarioAutoriza.Text = _venta.UsuarioAutorizaHora.Value.ToString("dd/MM/yyyy");
                    }

                    if (_venta.UsuarioAutorizaHora != null)
                    {
                        txtHoraUsuarioAutoriza.Text = _venta.UsuarioAutorizaHora.Value.ToString("HH:mm:ss");
                    }

                    this.LayoutRoot_Fuente.DataContext = _venta;
                }
                else
                {
                    // Every non-sale case binds _compra, which is null for both inventory movement
                    // types.
                    this.LayoutRoot_Fuente.DataContext = _compra;
                }

                // Users are requested first, but the request is asynchronous, so AsignarHoras runs
                // before the response arrives.
                ObtenerUsuariosAutorizan();
                AsignarHoras();
            });
        }

        void PopupComprobanteAutorizacion_Loaded(object sender, RoutedEventArgs e)
        {
            // Prefills both password boxes with the strings given to the constructor.
            txtContrasenaUsuarioAutoriza.Text = _strConAutoriza;
            txtContrasenaUsuarioElabora.Text = _strConElabora;
        }

        void PopupComprobanteAutorizacion_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                // The user is written only when one is selected (id above zero). Without a
                // selection the document is left unchanged, but the event is still raised as an
                // accept.
                if (cboUsuarioAutoriza.SelectedId > 0)
                {
                    if (_venta != null)
                    {
                        _venta.UsuarioAutoriza = new UsuarioDTO { Id = cboUsuarioAutoriza.SelectedId };
                    }
                    else if (_compra != null)
                    {
                        _compra.UsuarioAutoriza = new UsuarioDTO { Id = cboUsuarioAutoriza.SelectedId };
                    }
                    else if (_movInv != null)
                    {
                        // For both inventory movement types the authorizing user is stored as
                        // UsuarioElimina, not as UsuarioAutoriza.
                        _movInv.UsuarioElimina = new UsuarioDTO { Id = cboUsuarioAutoriza.SelectedId };
                    }
                    else if (_movInvFisico != null)
                    {
                        _movInvFisico.UsuarioElimina = new UsuarioDTO { Id = cboUsuarioAutoriza.SelectedId };
                    }

                }

                if (CerrarAutorizacion != null)
                {
                    if (_venta != null)
                    {
                        // The passwords are read from the text boxes at close time, so they
                        // include any edits made after the prefill.
                        CerrarAutorizacion(new Object[] { _venta, txtContrasenaUsuarioElabora.Text, txtContrasenaUsuarioAutoriza.Text, true }, new EventArgs());
                    }
                    else if (_compra != null)
                    {
                        CerrarAutorizacion(new Object[] { _compra, txtContrasenaUsuarioElabora.Text, txtContrasenaUsuarioAutoriza.Text, true }, new EventArgs());
                    }
                    else if (_movInv != null)
                    {
                        CerrarAutorizacion(new Object[] { _movInv, txtContrasenaUsuarioElabora.Text, txtContrasenaUsuarioAutoriza.Text, true }, new EventArgs());
                    }
                    else if (_movInvFisico != null)
                    {
                        CerrarAutorizacion(new Object[] { _movInvFisico, txtContrasenaUsuarioElabora.Text, txtContrasenaUsuarioAutoriza.Text, true }, new EventArgs());
                    }
                }
            }
            else
            {
                if (CerrarAutorizacion != null)
                {
                    // Cancelling returns the clone with empty passwords and false, so the caller
                    // gets the document as it was before the popup, not the live instance.
                    if (_ventaOriginal != null)
                    {
                        CerrarAutorizacion(new Object[] { _ventaOriginal, "", "", false }, new EventArgs());
                    }
                    else if (_compraOriginal != null)
                    {
                        CerrarAutorizacion(new Object[] { _compraOriginal, "", "", false }, new EventArgs());
                    }
                    else if (_movInvOriginal != null)
                    {
                        CerrarAutorizacion(new Object[] { _movInvOriginal, "", "", false }, new EventArgs());
                    }
                    else if (_movInvFisicoOriginal != null)
                    {
                        CerrarAutorizacion(new Object[] { _movInvFisicoOriginal, "", "", false }, new EventArgs());
                    }
                }
            }
        }

        private void ObtenerUsuariosAutorizan()
        {
            new AjaxRequest()
            {
                // Company and branch ids come only from a sale. For every other document type both
                // are sent as 0.
                Uri = "Ventas/ObtenerUsuariosAutorizan",
                Params = new Dictionary<string, object>()
                { 
                    { "idUsuario", _idUsuarioSesion }, 
                    { "idEmpresa", (_venta != null ? _venta.Empresa.Id : 0) }, 
                    { "idSucursal", (_venta != null ? _venta.Sucursal.Id : 0) }
                },
                AjaxResponse = (s, a) =>
                {
                    var ListaAutorizan = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);

                    // An empty result leaves the combo's current ItemsSource in place.
                    if (ListaAutorizan.Count > 0)
                    {
                        this.cboUsuarioAutoriza.ItemsSource = ListaAutorizan;
                    }

                    // Focus is set only after the user list arrives, with a 500 ms delay. It goes
                    // to the elabora password when the constructor asked for that, and otherwise
                    // to the autoriza combo.
                    if (_enviarFocoUsuariElabora)
                    {
                        txtContrasenaUsuarioElabora.Foco(500);
                    }
                    else
                    {
                        cboUsuarioAutoriza.Foco(500);
                    }
                }
            }.Request();
        }

        private void AsignarHoras()
        {
            // A sale fills the autoriza and elabora times, and a purchase also fills the actualizo
            // time. Inventory movements leave all time fields untouched.
            if (_venta != null)
            {
                if (_venta.UsuarioAutorizaHora != null)
                {
                    txtHoraUsuarioAutoriza.Text = _venta.UsuarioAutorizaHora.Value.ToString("HH:mm:ss");
                }

                if (_venta.UsuarioElaboraHora != null)
                {
                    txtHoraUsuarioElabora.Text = _venta.UsuarioElaboraHora.Value.ToString("HH:mm:ss");
                }

            }
            else if (_compra != null)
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

        #endregion
    }
}
