/*
 * ObservableCollection of EstadoCentroCostoMovimiento rows with no members of its own.
 */
using System.Collections.ObjectModel;

using SIE.Base.Log;
using SIE.Base.Infrastructure;
using System.Windows;
using SIE.Base.Exceptions;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaEstadoCentroCostoMovimiento : ObservableCollection<EstadoCentroCostoMovimiento>
    {
    }
}
