/*
 * Holds one catalog entry as an integer id, a key and a name in plain fields, with an
 * ObservableCollection subclass so bound lists see entries added or removed.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_ClaveTipoCarga
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

    }

    public class Listacp_ClaveTipoCarga : ObservableCollection<cp_ClaveTipoCarga>
    {
    }
}
