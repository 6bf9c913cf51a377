/*
 * Popup for choosing a voucher type from a combo box and whether it applies to all records or only
 * one. Its click handlers and a RequestManager.FormComplete handler, which focuses the combo box,
 * are attached on Loaded. The two checkboxes act as a pair. Accept passes both choices to
 * CerroVentana listeners and then closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupSeleccionTipoComprobante : Popup
    {
        public event EventHandler CerroVentana;

        public PopupSeleccionTipoComprobante()
        {
            InitializeComponent();
            Loaded += PopupSeleccionTipoComprobante_Loaded;
        }

        void PopupSeleccionTipoComprobante_Loaded(object sender, RoutedEventArgs e)
        {
            RequestManager.FormComplete += RequestManager_FormComplete;

            btnAceptar.Boton_Click += btnAceptar_Boton_Click;

            chkAgregarTodosRegistros.Click += chkAgregarTodosRegistros_Click;
            chkSoloRegistro.Click += chkSoloRegistro_Click;

        }

        void chkSoloRegistro_Click(object sender, EventArgs e)
        {
            // Checking this box clears the other one, and an attempt to uncheck it is undone, so
            // the pair works like radio buttons.
            if (this.chkSoloRegistro.IsChecked)
                 this.chkAgregarTodosRegistros.IsChecked = false;
            else this.chkSoloRegistro.IsChecked = true;
        }

        void chkAgregarTodosRegistros_Click(object sender, EventArgs e)
        {
            // Mirror of chkSoloRegistro_Click with the two boxes swapped.
            if (this.chkAgregarTodosRegistros.IsChecked)
                 this.chkSoloRegistro.IsChecked = false;
            else this.chkAgregarTodosRegistros.IsChecked = true;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (CerroVentana != null)
                CerroVentana(new Object[] { this.cboComprobante.SelectedId, this.chkAgregarTodosRegistros.IsChecked }, new EventArgs());

            // The popup closes even when no listener is attached.
            base.Close();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            this.cboComprobante.Foco(0);
        }

    }
}
