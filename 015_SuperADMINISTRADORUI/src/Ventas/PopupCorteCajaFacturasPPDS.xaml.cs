/*
 * Shows the sales list it is given in a detail grid; Accept only closes the popup, and nothing is
 * returned to the caller.
 */
namespace SuperADMINISTRADOR.UI.Ventas
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;

    public partial class PopupCorteCajaFacturasPPDS : Popup
    {

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="PopupCorteCajaFacturasPPDS"/>.
        /// </summary>
        public PopupCorteCajaFacturasPPDS(ListaVenta lista)
        {
            this.InitializeComponent();
            // The grid is told its row and list types, Venta and ListaVenta, before its data
            // source is set to the list passed in.
            this.gridDetalle.TipoEntidadCaptura = typeof(Venta);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaVenta);
            this.gridDetalle.FuenteDatos = lista;
            this.btnAceptar.Boton_Click += (s,a) => 
            {
                this.Close();
            };
        }
    }
}
