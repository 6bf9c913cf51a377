/*
 * Collects the date of the next client visit, a "visit only" flag and a comment, then reports them
 * when the popup closes. The constructor stores the incoming values, and the Loaded handler copies
 * them into the controls. The accept button runs ValidarDatos, which either shows an alert or
 * closes the popup. Closing always raises CerroVentana and passes the values and an accepted flag
 * as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupVisitaCliente : Popup
    {
        /// <summary>
        /// Hold the values passed to the constructor; the final branch of ValidarDatos overwrites
        /// them with the control contents before closing.
        /// </summary>
        private System.Nullable<DateTime> _fechaProximaVisita = null;
        private bool _fueSoloVisita;
        private bool _esAceptar;
        private string _comentarioVisita;

        public event EventHandler CerroVentana;

        public PopupVisitaCliente(System.Nullable<DateTime> fechaProximaVisita, bool fueSoloVisita, string comentarioVisita)
        {
            InitializeComponent();
            _fechaProximaVisita = fechaProximaVisita;
            _fueSoloVisita = fueSoloVisita;
            _comentarioVisita = comentarioVisita;
            this.Loaded += new RoutedEventHandler(PopupVisitaCliente_Loaded);
            // The sender is an object array in the fixed order accepted, visit-only, date,
            // comment, so subscribers must read by position; _esAceptar stays false when the popup
            // is closed without accepting.
            this.Closed += (s, a) => { CerroVentana(new object[] { _esAceptar, _fueSoloVisita, _fechaProximaVisita, _comentarioVisita }, new EventArgs()); };
            btnAceptar.Boton_Click += (s, a) => { ValidarDatos(); };
        }

        void PopupVisitaCliente_Loaded(object sender, RoutedEventArgs e)
        {
            chkVisita.IsChecked = _fueSoloVisita;
            dtFechaVisita.Fecha = _fechaProximaVisita;
            txtComentarios.Text = _comentarioVisita;
            chkVisita.Foco(0);
        }

        private void ValidarDatos()
        {
            if (string.IsNullOrEmpty(dtFechaVisita.Text))
            {
                // The checks run in order and stop at the first problem, returning focus to the
                // field at fault once the alert is dismissed.
                CajaAlerta.Mostrar("Debe de indicar la fecha de próxima visita", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { dtFechaVisita.Foco(); });
            }
            else if (dtFechaVisita.Fecha.Value < DateTime.Today)
            {
                // The comparison is strict, so today's date passes and only earlier dates are
                // rejected.
                CajaAlerta.Mostrar("Debe de indicar una fecha mayor a la actual.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.Aceptar, (s, a) => { dtFechaVisita.Foco(); });
            }
            else if (string.IsNullOrEmpty(txtComentarios.Text))
            {
                CajaAlerta.Mostrar("No ha agregado ningún comentario, ¿desea continuar?", enumTipoAlerta.Cuestion, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    // The callback's sender is the pressed button; accepting sets _esAceptar and
                    // closes without copying the control values into the fields.
                    if (enumTipoBotonAlerta.Aceptar.Equals(s)) { _esAceptar = true; this.Close(); }
                    else { txtComentarios.Foco(); }
                });
            }
            else
            {
                _esAceptar = true;
                _fueSoloVisita = chkVisita.IsChecked;
                _fechaProximaVisita = dtFechaVisita.Fecha.Value;
                _comentarioVisita = txtComentarios.Text;
                this.Close();
            }
        }
    }
}
