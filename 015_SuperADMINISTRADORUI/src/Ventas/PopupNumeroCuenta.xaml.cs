/*
 * Lets the user pick an account from a comma-separated string of account names. The constructor
 * builds the combo items, focuses the combo and wires the buttons. Accept insists on a non-empty
 * combo text, closes the popup, then raises CerroVentana with an object array {true, text} as
 * sender. Cancel closes and raises it with {false, ""}, so subscribers read the result from the
 * sender array.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupNumeroCuenta : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;

        public PopupNumeroCuenta(string cuentas)
        {
            InitializeComponent();
            AsignarValoresCombo(cuentas);
            cbo.Foco(10);
            btnAceptar.Boton_Click += delegate 
            {
                if (string.IsNullOrEmpty(cbo.Text))
                {
                    // The popup stays open and focus returns to the combo after the alert is
                    // dismissed.
                    CajaAlerta.Mostrar("Debe de seleccionar una Cuenta.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate { cbo.Foco(50); });
                    return;
                }
                else
                {
                    this.Close();
                    CerroVentana.Invoke(new object[] { true, cbo.Text }, new EventArgs());
                }
            };
            btnCancelar.Boton_Click += delegate { this.Close(); CerroVentana.Invoke(new object[] { false, "" }, new EventArgs());  };
        }

        /// <summary>
        /// Empty pieces are skipped without using up a number. For example, "A,,B" yields Id 1 "A"
        /// and Id 2 "B". A null or empty string leaves the combo without items.
        /// </summary>
        private void AsignarValoresCombo(string cuentas)
        {
            if (!string.IsNullOrEmpty(cuentas))
            {
                ListaConsultaGenerica Lista = new ListaConsultaGenerica();
                string[] Datos = cuentas.Split(',');
                int consecutivo = 1;
                foreach (string cuenta in Datos)
                {
                    if (!string.IsNullOrEmpty(cuenta))
                    {
                        ConsultaGenerica cuentaGenerica = new ConsultaGenerica
                        {
                            Id = consecutivo,
                            Clave = consecutivo.ToString(),
                            Nombre = cuenta
                        };
                        Lista.Add(cuentaGenerica);
                        consecutivo = consecutivo + 1;
                    }
                }
                cbo.Longitud = 100;
                // Both the selected text and the list show Nombre, the account name itself. Id and
                // Clave are only the running sequence number.
                cbo.CampoMostrarPropiedad = "Nombre";
                cbo.CampoMostrarLista = "Nombre";
                cbo.ItemsSource = Lista;
            }
        }
    }
}
