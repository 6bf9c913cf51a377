/*
 * Defines a difference cause as a serializable id, key and name, plus a list type for holding
 * them.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CausadeDiferencia
    {
        #region variables y propiedades

        private int _id;
        [DataMember()]
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        
        private int _clave;
        [DataMember()]
        public int Clave
        {
            set { _clave = value; }
            get { return _clave; }
        }

        private string _nombre;
        [DataMember()]
        public string Nombre
        {
            set { _nombre = value; }
            get { return _nombre; }
        }
        #endregion
    }

    /// <summary>
    /// ObservableCollection raises change notifications on add, remove and replace, so bound views
    /// update. This subclass adds no members.
    /// </summary>
    public class ListaCausadeDiferencia : ObservableCollection<CausadeDiferencia>
    {
    }
}
