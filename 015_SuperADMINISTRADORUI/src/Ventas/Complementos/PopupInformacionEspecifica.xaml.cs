/*
 * Shows one ComercioExteriorMercancia in a popup, bound to LayoutRoot_Fuente, and lets the user
 * accept or cancel. Both buttons raise CerroVentana and then close the popup. On accept the sender
 * is the bound object. On cancel the sender is null, so a subscriber can tell the two outcomes
 * apart by the sender alone.
 */
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System;

namespace SuperADMINISTRADOR.UI.Ventas.Complementos
{
    public partial class PopupInformacionEspecifica : Popup
    {
        public event EventHandler CerroVentana;

        /// <summary>
        /// Set after the popup has closed, to record whether it was closed by accept or cancel.
        /// </summary>
        private bool _esAceptar;

        /// <summary>
        /// Contructor de la clase.
        /// </summary>
        public PopupInformacionEspecifica(ComercioExteriorMercancia detalle)
        {
            InitializeComponent();

            this.Loaded += PopupInformacionEspecifica_Loaded;
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            // The sender passed on accept is this DataContext, so the subscriber receives the same
            // object the form edited.
            this.LayoutRoot_Fuente.DataContext = detalle;
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.CerroVentana(null, new EventArgs());
            this.Close();
            this._esAceptar = false;
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.CerroVentana(this.LayoutRoot_Fuente.DataContext, new EventArgs());
            this.Close();
            this._esAceptar = true;
        }

        /// <summary>
        /// Cuando se carga el control.
        /// </summary>
        private void PopupInformacionEspecifica_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Gives focus to the first field after a 500 delay once the popup has loaded.
            this.txtMarca.Foco(500);
        }
    }
}
