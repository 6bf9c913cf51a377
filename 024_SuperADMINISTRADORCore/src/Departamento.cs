/*
 * Holds one department record with an Id, a numeric Clave and two names, marked for data contract
 * serialization, plus an observable list that carries such records to bound views. Only the four
 * properties tagged DataMember are written by DataContractSerializer.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Departamento
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        private string _nombreCorto;
        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// The Description text pairs a label and a number separated by '|'. The attribute adds no
        /// behavior by itself, so changing it matters only to code that reads the attribute.
        /// </summary>
        [DataMember]
        [Description("Clave|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        [Description("Nombre|60")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        [Description("NombreCorto|60")]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        #endregion

        #region Constructor
        public Departamento() { }
        #endregion

        #region Metodos
        #endregion
    }
    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove or replace, so views bound
    /// to this list refresh without extra code. The list starts empty.
    /// </summary>
    public class ListaDepartamento : ObservableCollection<Departamento>
    {
        public ListaDepartamento(){}
    }
}
