/*
 * A user in a shortcut setup, identified by Id, with a permission list created lazily.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class UsuarioAccesoDirecto
    {
        private int _id;
        private ListaPermisoAccesoDirecto _permisos;

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public ListaPermisoAccesoDirecto Permisos
        {
            set { _permisos = value; }
            get
            {
                // Also recreated after null is assigned, so Permisos never returns null.
                if (_permisos == null) { _permisos = new ListaPermisoAccesoDirecto(); }
                return _permisos;
            }
        }

    }
}
