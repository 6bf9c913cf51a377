/*
 * Stores one catalog entry of id, key and name in plain fields, which the transport complement
 * reuses for its route and figure types, plus an ObservableCollection subclass for bound lists.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_CveTransporte
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; } }
        public string Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }

    public class Listacp_CveTransporte : ObservableCollection<cp_CveTransporte>
    {
    }
}
