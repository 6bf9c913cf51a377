/*
 * Holds one Id, Clave and Nombre entry. Each setter stores the value and then passes the property
 * name to the inherited RaisePropertyChange. ListaPolizaGenerarContenido keeps these entries in an
 * ObservableCollection, which reports items added to or removed from the list.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PolizaGenerarContenido : PropertyChange
    {
        #region Propiedades
        int _id;
        int _clave;
        string _nombre;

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
        #endregion
    }
    #region Collection
    /// <summary>
    /// Clase para una lista de PolizaGenerarContenido
    /// </summary>
    public class ListaPolizaGenerarContenido : ObservableCollection<PolizaGenerarContenido>
    {
    }
    #endregion
}
