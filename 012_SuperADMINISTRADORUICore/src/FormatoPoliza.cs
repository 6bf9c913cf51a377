/*
 * Catalog entry for a poliza format, with Id, Clave and Nombre held as plain fields without change
 * notification, plus an ObservableCollection subclass that holds a list of them.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class FormatoPoliza
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private int _clave;
        public int Clave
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
    }

    public class ListaFormatoPoliza : System.Collections.ObjectModel.ObservableCollection<FormatoPoliza>
    {
        public ListaFormatoPoliza()
            : base()
        { }
    }
}
