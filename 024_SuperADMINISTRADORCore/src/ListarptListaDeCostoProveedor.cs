/*
 * An observable collection of rptListaDeCostoProveedor rows for the supplier cost list. It starts
 * empty and adds no behavior of its own.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListarptListaDeCostoProveedor : ObservableCollection<rptListaDeCostoProveedor>
    {
        #region Constructor
        /// <summary>
        /// Constructor sin parametros
        /// </summary>
        public ListarptListaDeCostoProveedor()
        {

        }
        #endregion

    }
}
