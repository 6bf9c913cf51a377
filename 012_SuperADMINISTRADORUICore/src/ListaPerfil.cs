/*
 * Observable collection of Perfil that adds nothing beyond a parameterless constructor.
 */
namespace SuperADMINISTRADOR.UI.Core
{		
    public class ListaPerfil : System.Collections.ObjectModel.ObservableCollection<Perfil>
	{
		public ListaPerfil()
		{
		}
	}
}
