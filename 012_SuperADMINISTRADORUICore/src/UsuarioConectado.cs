/*
 * Holds the name of a connected user; unlike its sibling models, its setter stores the value
 * without raising a change notification.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class UsuarioConectado : PropertyChange
    {
        private string _nombre; 
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        public UsuarioConectado()
        {
        }
    }

    public class ListaUsuarioConectado : ObservableCollection<UsuarioConectado>
    {
    }
}
