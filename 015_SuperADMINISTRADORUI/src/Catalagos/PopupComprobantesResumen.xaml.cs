/*
 * Popup that shows a list of Comprobante records in the gridSA grid; the constructor does all the
 * work, and the Loaded handler it wires has an empty body.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CoreCatalogos;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupComprobantesResumen : VelleLio.Silverlight.Controls.Popup
	{			
        #region Constructor
        public PopupComprobantesResumen(ListaComprobante lista)
		{
			this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupComprobantesResumen_Loaded);
            // The list is converted to JSON and back, and the grid is given the object that
            // conversion returns rather than the lista argument itself.
            ListaComprobante nuevaLista = (ListaComprobante)JsonManager.ConvertJsonToObject(typeof(ListaComprobante), JsonManager.ConvertObjectToJSON(lista));
            gridSA.TipoEntidadCaptura = typeof(Comprobante);
            gridSA.TipoEntidadCapturaLista = typeof(ListaComprobante);
            gridSA.FuenteDatos =  nuevaLista;
        }

        void PopupComprobantesResumen_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        #endregion
    }

}
