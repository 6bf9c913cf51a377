/*
 * Shows a popup for entering a number of persons, prefilled when a value greater than zero is
 * passed in. Both buttons close it and raise CerroVentana with the box's raw text as sender:
 * Aceptar before closing, Cancelar after.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using Lite.Library;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupNumeroPersonas : Popup
    {
        #region Variables_Locales
            public event EventHandler CerroVentana;
            private int _idCliente;
            private long _idVenta;
        #endregion

        #region Constructor
        public PopupNumeroPersonas(decimal numeroDePersonas)
        {
            InitializeComponent();

            btnCancelar.Boton_Click += new System.EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);

            //Entra cuando ya se modifico el numero de personas
            if (numeroDePersonas > 0)
            {
                // Zero or a negative value leaves the text box as it is.
                txtPersonas.Text = numeroDePersonas.ToString();
            }
        }
        #endregion

        #region Metodos_Publicos
        #endregion

        #region Eventos
            private void btnAceptar_Boton_Click(object sender, EventArgs e)
            {
                if (CerroVentana != null)
                {
                    // The text is passed unparsed and unvalidated, so subscribers must do any
                    // conversion to a number.
                    CerroVentana(this.txtPersonas.Text, new EventArgs());
                }
                this.Close();

            }

            /// <summary>
            /// Cancel passes the current text just like Aceptar. The only difference is that the
            /// event is raised after Close rather than before.
            /// </summary>
            private void btnCancelar_Boton_Click(object sender, EventArgs e)
            {
                //Cancelar
                this.Close();

                if (CerroVentana != null)
                {
                    CerroVentana(this.txtPersonas.Text, new EventArgs());
                }

            }
        #endregion
    }
}
