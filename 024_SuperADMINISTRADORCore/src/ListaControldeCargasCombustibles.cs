using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// This is an observable collection of fuel-load catalog rows. It starts empty.
    /// </summary>
    public class ListaControldeCargasCombustibles : ObservableCollection<ControldeCargasCombustibles>
    {

        #region Constructor
          public ListaControldeCargasCombustibles()
        {
            //Se crea una instancia de la lista de ControldeCargasCombustibles
        } 
        #endregion 
    }
}
