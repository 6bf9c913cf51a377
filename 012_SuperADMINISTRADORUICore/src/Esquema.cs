/*
 * Holds an Esquema record as three bindable values, Id, Clave and Nombre, each of whose setters
 * stores the value and then calls RaisePropertyChange with the property's name. ListaEsquema
 * gathers such records in an ObservableCollection so a list control can bind to them.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class Esquema : PropertyChange
    {
        private int _id;
        /// <summary>
        /// The three properties are virtual, so a subclass can override them; an override that does
        /// not call the base setter also skips the RaisePropertyChange call made here.
        /// </summary>
        public virtual int Id
        {
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
            get
            {
                return this._id;
            }
        }
        private int _clave;
        public virtual int Clave
        {
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
            get
            {
                return this._clave;
            }
        }

        private string _nombre;
        public virtual string Nombre
        {
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
            get
            {
                return this._nombre;
            }
        }

        public Esquema()
        {
        }
    }

    /// <summary>
    /// Adds nothing to ObservableCollection&lt;Esquema&gt; beyond a named type, so adding or
    /// removing items raises the collection's change events.
    /// </summary>
    public class ListaEsquema : System.Collections.ObjectModel.ObservableCollection<Esquema>
    {
        public ListaEsquema()
        {
        }
    }
}
