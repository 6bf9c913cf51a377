/*
 * Three empty ObservableCollection subclasses, for binding lists of doctors, insurers and insurer
 * categories with change notifications.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaMedico : ObservableCollection<Medico>
    {
    }

    public class ListaAseguradora : ObservableCollection<Aseguradora>
    {
    }

    public class ListaCategoriaAseguradora : ObservableCollection<CategoriaAseguradora>
    {
    }
}
