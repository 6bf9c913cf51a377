/*
 * Edits one contact in a popup whose layout is bound to the contact object, keeping a clone made
 * at construction as a baseline. Accepting sets a flag and runs FuncionAceptar. Closing without
 * accepting swaps in the clone and then also runs FuncionAceptar. So Aceptar_Click fires on both
 * paths, and only the flag decides whether the optional button bar is told about a change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using Divelements.SilverlightTools;
using Microsoft.Maps.MapControl;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlContacto : Popup
    {
        bool _esAceptar = false;
        object _contactoOriginal;
        object _entidadContacto;
        BarraBotones _barraBotones = null;

        public ctrlContacto(object entidadContacto, int numeroContacto, BarraBotones barraBotones = null)
        {
            // Inicia Propiedades del Control
            InitializeComponent();

            _entidadContacto = entidadContacto;
            // The clone serves two purposes: it is the copy handed back on cancel, and it is the
            // baseline that FuncionAceptar compares against.
            _contactoOriginal = Tools.Clonar(entidadContacto);
            _barraBotones = barraBotones;

            this.Titulo = "Información del Contacto " + numeroContacto.ToString();

            this.Loaded += new RoutedEventHandler(ctrlContacto_Loaded);
            this.KeyDown += new KeyEventHandler(ctrlContacto_KeyDown);
            this.Closed += new EventHandler(ctrlContacto_Closed);
            this.Tecla_Rapida += new EventHandler<KeyEventArgs>(ctrlContacto_KeyDown);
        }



        void ctrlContacto_Loaded(object sender, RoutedEventArgs e)
        {
            this.LayoutRoot_Fuente.DataContext = _entidadContacto;
            // Focus moves to the accept button once, 1500 ms after loading, not at once.
            Tools.TimerUnaSolaVez(1500, delegate(object s, EventArgs a)
            {
                this.btnAceptar.Focus();
            });

        }

        public object EntidadContacto
        {
            get { return _entidadContacto; }
            set { _entidadContacto = value;  }
        }

        void ctrlContacto_Closed(object sender, EventArgs e)
        {
            // Only a close without accepting does this; the bound object keeps its edits, but
            // Aceptar_Click then receives the clone.
            if (!_esAceptar)
            {
                _entidadContacto = _contactoOriginal;
                this.FuncionAceptar();
            }
        }


        public event EventHandler Aceptar_Click;

        private void boton1_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = true;
            this.FuncionAceptar();
        }

        void ctrlContacto_KeyDown(object sender, KeyEventArgs e)
        {
        }


        private void FuncionAceptar()
        {
            // The bar is marked modified only when the object differs from the clone and the
            // accept path was taken; the cancel path reaches here with the flag false.
            if (!Tools.CompararObjetos(_entidadContacto.GetType(), _contactoOriginal, _entidadContacto))
            {
                if (_barraBotones != null && _esAceptar) _barraBotones.ModificarBarra();
            }
            if (Aceptar_Click != null)
            {
                // The event's sender is the contact object (possibly the clone), not the popup.
                Aceptar_Click(_entidadContacto, new EventArgs());
            }
            this.DialogResult = true;
        }

        private void btnAceptar_Boton_KeyDown(object sender, EventArgs e)
        {
            // Escape on the accept button cancels its navigation and returns focus to the name
            // field.
            if ((sender as KeyEventArgs).Key.Equals(Key.Escape))
            {
                this.btnAceptar.CancelarNavegacion = true;
                this.txtNombre.Foco();
            }
        }



        private void boton1_Boton_Click_1(object sender, EventArgs e)
        {
            // Cancel only closes; the Closed handler restores the clone and raises the event.
            this.Close();
        }

        private void boton1_Boton_KeyDown(object sender, EventArgs e)
        {
            if ((sender as KeyEventArgs).Key.Equals(Key.Escape))
            {
                this.btnCancelar.CancelarNavegacion = true;
                this.txtNombre.Foco();
            }
        }


    }
}
