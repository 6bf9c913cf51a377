/*
 * Observable list of Pais records.
 */
using System.Collections.ObjectModel;
namespace VelleLio.Silverlight.Controls.Core
{
    public class ListaPais : ObservableCollection<Pais>
    {
    }
}
