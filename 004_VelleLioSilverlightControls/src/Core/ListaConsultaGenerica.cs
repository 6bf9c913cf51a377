/*
 * Observable list of ConsultaGenerica records.
 */
using System.Collections.ObjectModel;

namespace VelleLio.Silverlight.Controls.Core
{
    public class ListaConsultaGenerica : ObservableCollection<ConsultaGenerica>
    {
    }

}
