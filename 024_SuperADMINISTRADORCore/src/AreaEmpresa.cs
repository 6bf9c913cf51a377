/*
 * A serializable record of an integer Id, an integer Clave and a string Nombre, with
 * ListaAreaEmpresa as an observable list of such records. All three properties are data members,
 * so a DataContractSerializer reads and writes them all.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    #region CLASE
    [DataContract]
    public class AreaEmpresa
    {
        #region ATRIBUTOS
        int _id;
        int _clave;
        string _nombre;
        #endregion
        #region PROPIEDADES
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The Description attribute only attaches a text to the property that reflection can read.
        /// The getter and setter do not use it.
        /// </summary>
        [System.ComponentModel.Description("Clave@0@true@0|18")]
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]

        [System.ComponentModel.Description("Nombre@0@true@0|18")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion

    }
    #endregion

    #region COLECCION
    public class ListaAreaEmpresa : ObservableCollection<AreaEmpresa>
    {
        #region CONSTRUCTORES
        public ListaAreaEmpresa()
        { }
        #endregion
    }
    #endregion
}
