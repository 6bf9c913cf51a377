/*
 * Popup for choosing a payment method. Accept and Cancel handlers are attached only when
 * PopupBase.RequestManager.FormComplete fires. Accept requires a selection, closes and raises
 * CerroVentana with the selected Id as sender; Cancel raises it with a null sender and then
 * closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupSeleccionarFormaPago : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;
        
        public PopupSeleccionarFormaPago()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupSeleccionarFormaPago_Loaded);
        }

        private void PopupSeleccionarFormaPago_Loaded(object sender, RoutedEventArgs e)
        {
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboMetodo.Foco(50);
            // Handlers are attached here rather than in the constructor, so the buttons do nothing
            // before FormComplete fires.
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += delegate(object s, EventArgs a) 
            {
                CerroVentana(null, new EventArgs());
                this.Close();
            };
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // SelectedId 0 means no method was chosen; an alert is shown and focus returns to the
            // combo.
            if (cboMetodo.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de seleccionar una Forma de Pago", enumTipoAlerta.Mensaje, enumTipoSecuenciaBotones.Aceptar, delegate(object ss, EventArgs aa) { cboMetodo.Foco(50); });
                return;
            }
            this.Close();
            CerroVentana(cboMetodo.SelectedId, new EventArgs());
        }
    }
}
