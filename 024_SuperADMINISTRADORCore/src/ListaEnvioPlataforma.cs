/*
 * Declares ObservableCollection types for shipments, platform routes, platforms and platform
 * conditions; none adds members, so each behaves as the base collection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ListaEnvioPlataforma : ObservableCollection<EnvioPlataforma>
    {
    }

    public class ListaRutaPlataforma : ObservableCollection<RutaPlataforma>
    {
    }

    public class ListaPlataforma : ObservableCollection<Plataforma>
    {
    }

    public class ListaCondicionPlataforma : ObservableCollection<CondicionPlataforma>
    {
    }
}
