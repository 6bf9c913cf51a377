/*
 * Shows a popup where the user picks between a totals view and a detail view, and reports the
 * choice to the owner through CerroVentana with the option Id as the sender: 1 or 2 on accept, 0
 * on cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupDetalleTotales : Popup
    {
        public event System.EventHandler CerroVentana;

        public PopupDetalleTotales()
        {
            InitializeComponent();
           
            ListaConsultaGenerica _orden = new ListaConsultaGenerica();
           
            _orden.Add(new ConsultaGenerica() { Id = 1, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            _orden.Add(new ConsultaGenerica() { Id = 2, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            
            cboContenido.ItemsSource = _orden;
            cboContenido.SeleccionarPrimerItem();

            btnCancelar.Boton_Click += (s, a) => {
                CerroVentana(0, new System.EventArgs());
                this.Close();
            };

            btnAceptar.Boton_Click += (s, a) => {
                // A combo with nothing selected reports 0, so accept falls back to 1 and never
                // reports the same value as cancel.
                if (cboContenido.SelectedId == 0) { cboContenido.SelectedId = 1; }
                CerroVentana(cboContenido.SelectedId, new System.EventArgs());
                this.Close();
            };

            cboContenido.Foco(20);

        }

    }
}
