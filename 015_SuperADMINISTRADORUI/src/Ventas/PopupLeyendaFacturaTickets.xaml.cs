/*
 * Asks for legend text for invoice tickets, starting from the text passed in. The result goes to
 * CerroVentana as an object array: false and an empty string on Cancel, or true and the entered
 * text on Aceptar. Aceptar refuses empty text, shows an alert and returns focus to the text box.
 */
using System;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupLeyendaFacturaTickets : Popup
    {
        /// <summary>
        /// Raised after Close; the first array element tells whether the text was accepted.
        /// </summary>
        public event EventHandler CerroVentana;
        
        public PopupLeyendaFacturaTickets(string texto)
        {
            InitializeComponent();
            txtTexto.Text = texto;

            Loaded += PopupLeyendaFacturaTickets_Loaded;
        }

        private void PopupLeyendaFacturaTickets_Loaded(object sender, RoutedEventArgs e)
        {
            txtTexto.Foco(50);

            // Button handlers are attached in Loaded, so clicks can only reach them after the
            // popup has loaded.
            btnCancelar.Boton_Click += delegate 
            {
                    Close();
                    CerroVentana(new object[]{false, ""}, new EventArgs());
            };

            btnAceptar.Boton_Click += delegate
            {
                    if (!string.IsNullOrEmpty(txtTexto.Text))
                    {
                        Close();
                        CerroVentana(new object[] { true, txtTexto.Text }, new EventArgs());
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe de indicar una leyenda.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(Object s, EventArgs a)
                        {
                            txtTexto.Foco(50);
                        });
                    }
                    
            };
        }
    }
}
