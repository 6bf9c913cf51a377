/*
 * Asks for a date, prefilled with the one passed in, and reports the choice through CerroVentana
 * with an object[] as the sender. The array is {true, date} on accept and {false} on cancel. The
 * event is raised before the popup closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using BaseService = VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupSolicitarFechaPlataforma : Popup
    {
        public event EventHandler CerroVentana;

        public PopupSolicitarFechaPlataforma(DateTime fecha)
        {
            InitializeComponent();
            txtfecha.Fecha = fecha;
            txtfecha.Foco(100);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // The second element is null when the date box is empty, so subscribers must check it
            // as well as the flag.
            CerroVentana(new object[] { true, txtfecha.Fecha != null ? txtfecha.Fecha.Value : (DateTime?)null}, new EventArgs());
            this.Close();
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            CerroVentana(new object[] { false }, new EventArgs());
            this.Close();
        }
    }
}
