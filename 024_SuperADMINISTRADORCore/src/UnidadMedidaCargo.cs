/*
 * Describes a unit of measure with id, key, name, abbreviation, decimal count and notes, and
 * provides an observable list of units. Four properties also have a Description attribute whose
 * text packs a label and further fields, separated by '@' and '|'. That text can only be read
 * through reflection or TypeDescriptor by code that inspects these attributes, so its format must
 * stay as written.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class UnidadMedidaCargo
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _abreviacion;
        /// <summary>
        /// Plain int with no range check; zero on a new instance.
        /// </summary>
        private int _decimales;
        private string _observaciones;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The label before the first '@' differs from the property name for Abreviacion, which has
        /// an accent. Code that reads these attributes must take the label from the text, not from
        /// the property name.
        /// </summary>
        [DataMember, Description("Clave@3@false@0|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember, Description("Nombre@0@false@1|30")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember, Description("Abreviación@0@false@2|12")]
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }
        [DataMember, Description("Decimales@0@true@3|10")]
        public int Decimales
        {
            get { return _decimales; }
            set { _decimales = value; }
        }
        /// <summary>
        /// Id and Observaciones have no Description, so code that enumerates the attribute finds no
        /// entry for them.
        /// </summary>
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
    }
    /// <summary>
    /// Raises CollectionChanged when units are added, removed or replaced. UnidadMedidaCargo does
    /// not implement INotifyPropertyChanged, so edits inside a unit send no notification.
    /// </summary>
    public class ListaUnidadMedidaCargo : ObservableCollection<UnidadMedidaCargo>
    {
        public ListaUnidadMedidaCargo() : base() { }

    }
}
