/*
 * Defines a bindable payment type with an Id, a Clave and a Nombre, whose setters each call
 * RaisePropertyChange with their property name, and an observable list of them.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PagoTipo : PropertyChange
    {
        #region Variables
        
        private int _id;
        private int _clave;
        private string _nombre;

        #endregion

        #region Propiedades

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        #endregion

        #region Constructores

        public PagoTipo(){}

        /// <summary>
        /// Assigns through the Id property, so RaisePropertyChange already runs during
        /// construction; Clave stays 0 and Nombre stays null.
        /// </summary>
        public PagoTipo(int id)
        {
            Id = id;
        }

        #endregion
    }

    /// <summary>
    /// Observable collection of PagoTipo; the list reports items added or removed, while property
    /// changes come from each PagoTipo itself.
    /// </summary>
    public class ListaPagoTipo : System.Collections.ObjectModel.ObservableCollection<PagoTipo>
    {
        public ListaPagoTipo() {}
    }
}
