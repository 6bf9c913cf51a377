/*
 * Observable collection type for PeticionCotizacion items. It adds no members.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    #region ListaPeticionCotizacion

    public class ListaPeticionCotizacion : ObservableCollection<PeticionCotizacion>
    {

    }
    #endregion
}
