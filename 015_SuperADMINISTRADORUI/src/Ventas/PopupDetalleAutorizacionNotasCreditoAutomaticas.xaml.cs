/*
 * Shows a popup with the given title whose grid lists the supplied credit-note detail and selects
 * a row once the popup has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDetalleAutorizacionNotasCreditoAutomaticas : Popup
    {
        public PopupDetalleAutorizacionNotasCreditoAutomaticas(ListaVentaNotaCreditoDetalle detalle, string titulo)
            : base()
        {
            InitializeComponent();
            // The title, grid data and row selection are applied in Loaded, after
            // InitializeComponent has built gridComprobantes.
            Loaded += (s, a) =>
            {
                this.Titulo = titulo;
                gridComprobantes.FuenteDatos = detalle;
                gridComprobantes.SeleccionarRenglon(1);
            };
        }
    }
}
