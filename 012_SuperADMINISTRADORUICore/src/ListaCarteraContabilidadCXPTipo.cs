using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
	/// <summary>
	/// CarteraContabilidadCXPTipo.
	/// </summary>
    public class ListaCarteraContabilidadCXPTipo : ObservableCollection<CarteraContabilidadCXPTipo>
    {
    }
}
