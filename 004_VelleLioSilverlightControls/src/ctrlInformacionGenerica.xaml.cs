/*
 * A popup that lets the user edit any object, bound as the DataContext of LayoutRoot_Fuente, and
 * keeps a copy of that object made when the popup is built. The accept button sets _esAceptar and
 * runs FuncionAceptar. That method compares the edited object with the copy, and on a change it
 * refreshes the button bar and flags the persistence manager. Closing by any other route puts the
 * copy back and still runs FuncionAceptar, so Aceptar_Click fires either way, with the entity as
 * sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Controles;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlInformacionGenerica : Popup
    {
        public ctrlInformacionGenerica(object entidadInformacionGenerica, BarraBotones barraBotones = null, AdministradorPersistencia pManager = null)
        {
            InitializeComponent();
            _entidadInformacionGenerica = entidadInformacionGenerica;
            _barraBotones = barraBotones;
            _pManager = pManager;
            // This copy is both the comparison baseline in FuncionAceptar and the object restored
            // when the popup is closed without accepting.
            _entidadInformacionGenericaInicial = Tools.Clonar(entidadInformacionGenerica);
            Loaded += ctrlInformacionGenerica_Loaded;
            KeyDown += ctrlInformacionGenerica_KeyDown;
            Tecla_Rapida += ctrlInformacionGenerica_KeyDown;
            Closed += ctrlInformacionGenerica_Closed;
        }

        private void ctrlInformacionGenerica_Closed(object sender, EventArgs e)
        {
            // Here _esAceptar is false, so FuncionAceptar skips the bar and manager updates and
            // only raises Aceptar_Click with the restored copy and sets DialogResult.
            if (!_esAceptar)
            {
                _entidadInformacionGenerica = _entidadInformacionGenericaInicial;
                FuncionAceptar();
            }
        }

        private void ctrlInformacionGenerica_Loaded(object sender, RoutedEventArgs e)
        {
            LayoutRoot_Fuente.DataContext = _entidadInformacionGenerica;
            // The one-shot 1500 ms timer moves focus to the accept button after the popup has
            // loaded.
            Tools.TimerUnaSolaVez(1500, (s, a) =>
            {
                btnAceptar.Focus();
            });
        }

        private void ctrlInformacionGenerica_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private object _entidadInformacionGenerica;

        private object _entidadInformacionGenericaInicial;
        private BarraBotones _barraBotones;
        private AdministradorPersistencia _pManager;
        private bool _esAceptar;
        /// <summary>
        /// Starting with an empty delegate lets FuncionAceptar invoke the event without a null
        /// check.
        /// </summary>
        public event EventHandler Aceptar_Click = delegate { };
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = true;
            FuncionAceptar();
        }

        private void FuncionAceptar()
        {
            // The bar and manager are touched only when the compared objects differ, so accepting
            // with no edits just raises the event.
            if (!Tools.CompararObjetos(_entidadInformacionGenerica.GetType(), _entidadInformacionGenericaInicial, _entidadInformacionGenerica))
            {
                if (_barraBotones != null && _esAceptar)
                {
                    _barraBotones.ModificarBarra();
                    Tools.TimerUnaSolaVez(500, (ss, aa) =>
                    {
                        _barraBotones.EnviarFoco();
                    });
                }

                if (_pManager != null && _esAceptar)
                {
                    // An empty cajaFecha3 makes the manager call OcultarBaja before the entity is
                    // flagged as modified.
                    if (string.IsNullOrEmpty(cajaFecha3.Text))
                    {
                        _pManager.OcultarBaja();
                    }

                    if (_pManager != null)
                    {
                        _pManager.ModificarEntidad = true;
                    }
                }
            }
            Aceptar_Click(_entidadInformacionGenerica, new EventArgs());
            this.DialogResult = true;
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAceptar_Boton_KeyDown(object sender, EventArgs e)
        {
            if (((KeyEventArgs)sender).Key.Equals(Key.Escape))
            {
                // Escape on either button cancels that button's own navigation and moves focus
                // back to cajaFecha3.
                btnAceptar.CancelarNavegacion = true;
                cajaFecha3.Foco();
            }
        }

        private void btnCancelar_Boton_KeyDown(object sender, EventArgs e)
        {
            if (((KeyEventArgs)sender).Key.Equals(Key.Escape))
            {
                btnCancelar.CancelarNavegacion = true;
                cajaFecha3.Foco();
            }
        }
    }
}
