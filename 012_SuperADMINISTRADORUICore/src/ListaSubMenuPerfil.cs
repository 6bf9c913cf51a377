using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// lista para manejar el perfil de cada usuario
    /// </summary>
   public class ListaSubMenuPerfil : ObservableCollection<SubMenuPerfil>
    {
    }
}
