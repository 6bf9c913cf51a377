/*
 * Asks for an access key and passes it to the Empresas object for verification. If the key is
 * accepted, it applies the demo configuration through that same object and closes; if not, it
 * shows an error alert and returns focus to the key box. Ctrl+C proceeds and Ctrl+N cancels.
 * Cancelling closes the popup and then raises Cancelar_Click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupValidarClaveAcceso : Popup
    {
        /// <summary>
        /// Checks the key and applies the configuration. It is null when the constructor gets no
        /// argument, and then FuncionProceder does nothing.
        /// </summary>
        private Empresas _empresas;
        
        public PopupValidarClaveAcceso(Empresas empresas = null) : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            _empresas = empresas;
            this.Loaded += new RoutedEventHandler(PopupValidarClaveAcceso_Loaded);
            this.KeyDown += new KeyEventHandler(PopupValidarClaveAcceso_KeyDown);
            // The same handler listens on both KeyDown and Tecla_Rapida, so the shortcuts work
            // whichever event delivers the key.
            this.Tecla_Rapida += new EventHandler<KeyEventArgs>(PopupValidarClaveAcceso_KeyDown);

        }

        void PopupValidarClaveAcceso_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.C:
                    // Modifiers is compared for equality, so Control must be the only modifier
                    // held: Ctrl+Shift+C is ignored.
                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        e.Handled = true;
                        FuncionProceder();
                    }
                    break;
                case Key.N:
                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        e.Handled = true;
                        FuncionCancelar();
                    }
                    break;
            }
        }

        void PopupValidarClaveAcceso_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, the key box is filled with fixed text and then focused through Foco with
            // the value 700.
            txtClave.Text = "CLAVE_DEMO_PLACEHOLDER";
            txtClave.Foco(700);
        }


        public void AplicarConfiguracionDemo(bool aplicar)
        {
            _empresas.AplicarConfiguracionDemo(aplicar);
            this.Close();
        }

        #region Botones
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            FuncionProceder();
        }
        private void FuncionProceder()
        {
            if (_empresas != null)
            {
                // The callback's sender is the verification result as a boxed bool. True applies
                // the demo configuration, which also closes the popup.
                _empresas.VerificarClaveAccesoSalir(txtClave.Text, (s, a) =>
                {
                    if ((bool)s)
                    {
                        AplicarConfiguracionDemo(true);
                    }
                    else
                    {

                        string mensaje = Etiquetas.ClaveAccesoIncorrecta;
                        VelleLio.Silverlight.Controls.enumTipoAlerta tipo = VelleLio.Silverlight.Controls.enumTipoAlerta.Error;
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones secuencia = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar;
                        EventHandler accionAlerta = null;

                        if (accionAlerta == null)
                        {
                            accionAlerta = (se, ar) =>
                            {
                                // Runs when the user accepts the error alert, so the user can type
                                // the key again.
                                txtClave.Foco(0);
                            };
                        }

                        CajaAlerta.Mostrar(mensaje, tipo, secuencia, accionAlerta);
                    }
                });
            }
        }

        #endregion

        #region Boton Cancelar
        public event EventHandler Cancelar_Click;
        private void button1_Boton_Click(object sender, EventArgs e)
        {
            FuncionCancelar();
        }
        private void FuncionCancelar()
        {
            // The popup closes before the event is raised, so subscribers run after it is gone.
            this.Close();
            if (Cancelar_Click != null)
            {
                Cancelar_Click(this, new EventArgs());
            }
        }
        #endregion

    }
}
