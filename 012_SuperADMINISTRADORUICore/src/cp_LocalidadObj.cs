/*
 * Holds a location record with an integer id and string code, name, locality and state, plus an
 * observable collection type for lists of them. It does not derive from PropertyChange, so its
 * setters only assign and raise no notice. Clave is a string here, which lets codes with leading
 * zeros or letters keep their exact text.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_Localidad
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        private string _localidad;
        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }
        private string _estado;
        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
    }
    public class Listacp_Localidad : ObservableCollection<cp_Localidad>
    {
    }
}
