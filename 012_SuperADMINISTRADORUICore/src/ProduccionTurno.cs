/*
 * Holds one production shift: Id, Clave, Nombre, start and end hours, and Observaciones. Each
 * setter stores the value and passes the property name to the inherited RaisePropertyChange.
 * ListaProduccionTurno keeps shifts in an ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProduccionTurno : PropertyChange
    {
        #region Propiedades
        int _id;
        int _clave;
        string _nombre;
        string _horaInicia;
        string _horaTermina;
        string _observaciones;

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
        /// Start and end hours are kept as free strings, not times. Nothing parses them or checks
        /// that HoraInicia comes before HoraTermina, so a shift given as "22:00" to "06:00" is
        /// stored exactly as written.
        /// </summary>
        [DataMember()]
        public string HoraInicia
        {
            get { return _horaInicia; }
            set { _horaInicia = value; RaisePropertyChange("HoraInicia"); }
        }
        [DataMember()]
        public string HoraTermina
        {
            get { return _horaTermina; }
            set { _horaTermina = value; RaisePropertyChange("HoraTermina"); }
        }
        [DataMember()]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }
        #endregion
    }
    #region Collection
    /// <summary>
    /// Clase para una lista de ProduccionTurno
    /// </summary>
    public class ListaProduccionTurno : ObservableCollection<ProduccionTurno>
    {
    }
    #endregion
}
