/*
 * A popup whose gdConceptos grid shows the ListaConcepto passed to its constructor, set once when
 * the popup is created.
 */
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupDetalleArtículos : VelleLio.Silverlight.Controls.Popup
    {

        public PopupDetalleArtículos(ListaConcepto conceptos)
        {
            InitializeComponent();
            gdConceptos.ItemsSource = conceptos;
        }
    }
}
