/*
 * Observable collection of GrupoSuporteTecnico; adding or removing raises CollectionChanged.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaGrupoSoporteTecnico : ObservableCollection<GrupoSuporteTecnico>
    {
    }
}
