/*
 * Holds an Id, Clave and Nombre record exposed to DataContractSerializer through three
 * [DataMember] properties, with ListaLineaComisionTipo as its ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Under [DataContract] only the [DataMember] properties are written; with no Name or Order set
    /// they keep the property names and go out alphabetically: Clave, Id, Nombre.
    /// </summary>
    [DataContract]
    public class LineaComisionTipo {
        #region Campos
			private int _id;
			private int _clave;
			private string _nombre;
        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public LineaComisionTipo() { }
        #endregion

        #region Propiedades
        [DataMember]        public int Id { get { return _id; } set { _id = value; } }


        [DataMember]        public int Clave { get { return _clave; } set { _clave = value; } }


        [DataMember]        public string Nombre { get { return _nombre; } set { _nombre = value; } }


        #endregion
    } // !class (LineaComisionTipo)

    public class ListaLineaComisionTipo : ObservableCollection<LineaComisionTipo> {
        public ListaLineaComisionTipo() { }
    } // !class (ListaLineaComisionTipo)
} // !namespace (SuperADMINISTRADOR.Core)
