/*
 * Describes a customer delivery type as an Id, a Clave and a Nombre. Each setter stores its value
 * and passes the property name to RaisePropertyChange. ListaTipoEntregaCliente collects these in
 * an ObservableCollection, which reports adds and removals but not edits to an item's properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;



namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoEntregaCliente : PropertyChange
    {
        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion Atributos

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        #endregion Propiedades

        #region Constructores

        public TipoEntregaCliente(){}

        public TipoEntregaCliente(int id)
        {
            // Goes through the Id property, so RaisePropertyChange("Id") runs during construction.
            // Clave and Nombre stay 0 and null.
            this.Id = id;
        }

        #endregion Constructores

    }
    #region Lista
    /// <summary>
    /// A named collection type with only a parameterless constructor, which hands straight to
    /// ObservableCollection.
    /// </summary>
    public class ListaTipoEntregaCliente : System.Collections.ObjectModel.ObservableCollection<TipoEntregaCliente>
    {
        #region Constructores
        public ListaTipoEntregaCliente()
            : base()
        {
        }
        #endregion Constructores

    }

    #endregion Lista

}
