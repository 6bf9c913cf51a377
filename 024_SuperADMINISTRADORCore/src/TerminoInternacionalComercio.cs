/*
 * Holds one catalog entry with an int Clave, a text ClaveTermino and a name;
 * ListaTemrinoInternacionalComercio is an ObservableCollection of these entries. The class carries
 * no DataContract or DataMember attributes.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class TerminoInternacionalComercio
    {
        private int _id;
        private int _clave;
        private string _claveTermino;
        private string _nombre;
        public int Id { get { return _id; } set { _id = value; } }
        public int Clave { get { return _clave; } set { _clave = value; } }
        public string ClaveTermino { get { return _claveTermino; } set { _claveTermino = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }
    public class ListaTemrinoInternacionalComercio : ObservableCollection<TerminoInternacionalComercio>
    {
    }
}
