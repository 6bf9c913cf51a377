/*
 * Observable collection of ReporteContabilidad entries.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaReporteContabilidad : ObservableCollection<ReporteContabilidad>
    {
    }
}
