/*
 * A named database in a shortcut setup with its list of users.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class BaseDatosAccesoDirecto
    {
        private string _nombre;
        private ListaUsuarioAccesoDirecto _usuarios;

        public string Nombre
        {
            set { _nombre = value; }
            get { return _nombre; }
        }

        public ListaUsuarioAccesoDirecto Usuarios
        {
            set { _usuarios = value; }
            get
            {
                // Also rebuilds the list if null was assigned, so Usuarios never returns null.
                if (_usuarios == null) { _usuarios = new ListaUsuarioAccesoDirecto(); }
                return _usuarios;
            }
        }

    }
}
