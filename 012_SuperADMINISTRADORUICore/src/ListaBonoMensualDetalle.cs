/*
 * Observable list of BonoMensualDetalle tiers, adding no behaviour to ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    public class ListaBonoMensualDetalle : ObservableCollection<BonoMensualDetalle>
    {
        #region Constructor
        public ListaBonoMensualDetalle()
            : base()
        { 
        }
 	#endregion
    }
}
