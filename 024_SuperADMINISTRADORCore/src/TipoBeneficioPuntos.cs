/*
 * Declares TipoBeneficioPuntos, a serializable item whose Id, Clave and Nombre are [DataMember]
 * properties over private fields. Also declares ListaTipoBeneficioPuntos, an ObservableCollection
 * of those items.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoBeneficioPuntos
    {
        public TipoBeneficioPuntos()
        {

        }

        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    /// <summary>
    /// This subclass adds nothing. It raises CollectionChanged when items are added, removed,
    /// replaced or moved, but not when an item's Nombre changes.
    /// </summary>
    public class ListaTipoBeneficioPuntos : ObservableCollection<TipoBeneficioPuntos>
    {

    }
}
