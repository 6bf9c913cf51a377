/*
 * Wraps the cboDepartamentoDet combo so that moving forward out of it accepts the selected
 * department and moving back cancels, reporting each through an event and then collapsing the
 * control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlDepartamentoDetalle : UserControl
    {
        #region EventosInternos
        public event EventHandler cancelarDepartamento;
        public event EventHandler aceptarDepartamento;
        #endregion

        #region Constructor

        public ctrlDepartamentoDetalle()
        {
            this.InitializeComponent();
            cboDepartamentoDet.OnControlAdelante += new EventHandler(cboOrigenDestinoDetalle_OnControlAdelante);
            cboDepartamentoDet.OnControlAtras += new EventHandler(cboOrigenDestinoDetalle_OnControlAtras);

        }


        #endregion

        #region Funciones Internas
        void cboOrigenDestinoDetalle_OnControlAtras(object sender, EventArgs e)
        {
            CancelarDepartamento(true);
            this.Visibility = Visibility.Collapsed;
        }

        void cboOrigenDestinoDetalle_OnControlAdelante(object sender, EventArgs e)
        {
            // The selected id is wrapped in a one-element array, which Aceptar passes as the
            // sender of aceptarDepartamento.
            Aceptar(new [] { cboDepartamentoDet.SelectedId});
        }

        private void Aceptar(object[] obj)
        {
            if (aceptarDepartamento != null)
                aceptarDepartamento(obj, new EventArgs());
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The enviarFoco flag travels as the event's sender; this method does not collapse the
        /// control, only the back-navigation handler does.
        /// </summary>
        public void CancelarDepartamento(bool enviarFoco = true)
        {
            if (cancelarDepartamento != null)
                cancelarDepartamento(enviarFoco, new EventArgs());
        }
        #endregion
    }
}
