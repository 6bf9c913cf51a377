/*
 * A popup where an authorizing user of one branch enters a password to approve a movement,
 * optionally checking a discount limit. On Loaded the combo is filled with that branch's users who
 * have an authorization password. Accept compares the password and limits with tokens of the
 * chosen item's Extra text. Closed then reports the outcome through CerroVentana.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{

    public partial class PopupContrasenaMovimiento : Popup
    {
        private int _idSucursal;
        /// <summary>
        /// Stays false unless an accept path sets it just before Close, so every other way of
        /// closing reports a refusal.
        /// </summary>
        private bool _esAceptar = false;
        private bool _validarDescuento;
        private bool _esClientePublicoGeneral;
        /// <summary>
        /// Only read when _validarDescuento is true, and compared against one of the user's limits.
        /// </summary>
        private decimal _porcentajeDescuentoRequerido;

        /// <summary>
        /// The sender is an object array holding whether the user accepted and the combo text, so
        /// handlers must cast it.
        /// </summary>
        public event EventHandler CerroVentana;
        public PopupContrasenaMovimiento(int idsucursal, bool validarDescuento = false,decimal porcentajeDescuentoRequerido=0,bool esClientePublicoGeneral=false)
        {
            InitializeComponent();

            this._idSucursal = idsucursal;
            this._validarDescuento = validarDescuento;
            this._porcentajeDescuentoRequerido = porcentajeDescuentoRequerido;
            this._esClientePublicoGeneral = esClientePublicoGeneral;
            
            this.Loaded += new RoutedEventHandler(PopupContrasenaMovimiento_Loaded);
            this.Closed += new EventHandler(PopupContrasenaMovimiento_Closed);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (cboUsuario.SelectedId > 0)
            {
                // Extra is split on single spaces. Token 0 must equal the string GetMd5String
                // returns for the typed password. Token 1 is the general limit and token 2 is the
                // limit for a general-public client.
                string usrte = ((dynamic)cboUsuario.SelectedItem).Extra.Split(' ')[0];
                var pssws = txtContrasena.Text;
                if(! string.IsNullOrEmpty(pssws))
                {
                    if (MD5.GetMd5String(pssws) == usrte)
                    {
                        if (!_validarDescuento)
                        {
                            _esAceptar= true;
                            this.Close();
                        }
                        else
                        {
                            string permiso = ((dynamic)cboUsuario.SelectedItem).Extra.Split(' ')[1];

                            string descuentoPermitido = ((dynamic)cboUsuario.SelectedItem).Extra.Split(' ')[2];

                            // Example with Extra "h 10 5" and 8 required: a general-public client
                            // checks 5 against 8 and is refused, while any other client checks 10
                            // against 8 and is accepted.
                            if (_esClientePublicoGeneral)
                            {

                                if (decimal.Parse(descuentoPermitido) >= _porcentajeDescuentoRequerido)
                                {
                                    _esAceptar = true;
                                    this.Close();
                                }
                                else
                                {
                                    // On refusal the password is cleared and focus goes back to
                                    // the combo, so the user can pick another authorizer.
                                    CajaAlerta.Mostrar("El usuario no tiene permiso para dar ese descuento: " + _porcentajeDescuentoRequerido.ToString("0.00"), enumTipoAlerta.ErrorInformacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) =>
                                    {
                                        txtContrasena.Text = "";
                                        cboUsuario.Foco(1);
                                    });
                                }
                            }
                            else if (decimal.Parse(permiso) >= _porcentajeDescuentoRequerido)
                            {
                                _esAceptar = true;
                                this.Close();
                            }
                            else
                            {
                                 
                                CajaAlerta.Mostrar("El usuario no tiene permiso para dar ese descuento: " + _porcentajeDescuentoRequerido.ToString("0.00"), enumTipoAlerta.ErrorInformacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) =>
                                {
                                    txtContrasena.Text = "";
                                    cboUsuario.Foco(1);
                                });
                            }
                             
                        }
                        
                    } 
                    else
                    {
                        CajaAlerta.Mostrar("Contraseña incorrecta, verifique.", enumTipoAlerta.ErrorInformacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) =>
                        {
                            txtContrasena.Foco(0);
                        });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe de indicar la contraseña.", enumTipoAlerta.ErrorInformacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) =>
                    {
                        txtContrasena.Foco(0);
                    });
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe de indicar un usuario que autoriza.", enumTipoAlerta.ErrorInformacion, enumTipoSecuenciaBotones.SoloAceptar, (s, a) =>
                {
                    cboUsuario.Foco(0);
                });
            }
        }

        void PopupContrasenaMovimiento_Closed(object sender, EventArgs e)
        {
            // Runs on every close, including the automatic close when no authorizers exist, with
            // the flag still false on those paths.
            CerroVentana(new object[] { _esAceptar, cboUsuario.Text }, new EventArgs());
        }

        void PopupContrasenaMovimiento_Loaded(object sender, RoutedEventArgs e)
        {
            // The filter keeps users of _idSucursal whose ContrasenaAut is neither empty nor null,
            // so only users able to pass the password check are listed.
            cboUsuario.Recargar(
                   string.Format("entidad.SucursalPertenece.Id = {0} and entidad.ContrasenaAut != '' and entidad.ContrasenaAut is not null ", _idSucursal),
                   (s, a) =>
                   {
                       // With an empty list the popup cannot be accepted, so it tells the user and
                       // closes after Accept.
                       if (((dynamic)cboUsuario.ItemsSource).Count == 0)
                       {
                           CajaAlerta.Mostrar("No se encontraron Usuarios que autoricen, consulte al Administrador del Sistema.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SoloAceptar, (x, y) => { this.Close(); });
                           return;
                       }
                       cboUsuario.Foco(0);
                   }, null, cboUsuario.PropiedadesExtras);
        }
    }
}
