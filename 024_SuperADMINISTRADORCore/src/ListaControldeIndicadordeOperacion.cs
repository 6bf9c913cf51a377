using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// This is an observable collection of indicator control rows. It starts empty.
    /// </summary>
    public class ListaControldeIndicadordeOperacion : ObservableCollection<ControldeIndicadordeOperacion>
    {
        #region Constructor
          public ListaControldeIndicadordeOperacion()
        {
            //Se crea una instancia de la lista de ControldeIndicadordeOperacion
        } 
        #endregion 
    }
}
