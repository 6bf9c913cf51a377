/*
 * Defines a plain id, key and name record with no serialization attributes, and
 * ListaComplementoRetencion, an observable collection of these records that adds nothing.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class ComplementoRetencion
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
    public class ListaComplementoRetencion : ObservableCollection<ComplementoRetencion>
    {
    }
}
