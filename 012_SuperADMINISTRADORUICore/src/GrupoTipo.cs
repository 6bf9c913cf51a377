/*
 * Holds one group-type record as four values, Id, Clave, Nombre and Orden. Each setter stores the
 * value and then passes the property's own name to the inherited RaisePropertyChange.
 * ListaGrupoTipo gathers these records in an ObservableCollection, which reports items added or
 * removed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class GrupoTipo : PropertyChange
    {
        #region Propiedades
        int _id;
        int _clave;
        string _nombre;
        int _orden;

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        [DataMember()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        /// <summary>
        /// Orden is a plain int with no range check, so any value, including negative or repeated
        /// ones, is stored as given.
        /// </summary>
        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
        #endregion
    }
    #region Collection
    /// <summary>
    /// Clase para una lista de GrupoTipo
    /// </summary>
    public class ListaGrupoTipo : ObservableCollection<GrupoTipo>
    {
    }
    #endregion
}
