/*
 * Holds a credit note type as a plain id, key and name with no change notifications, plus an
 * observable list of these types.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoNotaCredito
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

    public class ListaTipoNotaCredito : System.Collections.ObjectModel.ObservableCollection<TipoNotaCredito>
    {
    }
}
