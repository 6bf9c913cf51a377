/*
 * Declares an observable collection type for binding lists of c_TasaOCuota items.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Listac_TasaOCuota : ObservableCollection<c_TasaOCuota> { }
}
