/*
 * Wraps the database list of a shortcut setup; reading BasesDatos always yields a list, since a
 * null field is replaced by an empty one.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AccesoDirecto
    {
        private ListaBaseDatosAccesoDirecto _basesDatos;

        public ListaBaseDatosAccesoDirecto BasesDatos
        {
            set { _basesDatos = value; }
            get
            {
                if (_basesDatos == null) { _basesDatos = new ListaBaseDatosAccesoDirecto(); }
                return _basesDatos;
            }
        }
    }
}
