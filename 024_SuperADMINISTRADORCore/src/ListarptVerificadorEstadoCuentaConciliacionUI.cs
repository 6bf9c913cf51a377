/*
 * Names an ObservableCollection of report-settings records without adding members.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListarptVerificadorEstadoCuentaConciliacionUI : ObservableCollection<rptVerificadorEstadoCuentaConciliacionUI>
    {
    }
}
