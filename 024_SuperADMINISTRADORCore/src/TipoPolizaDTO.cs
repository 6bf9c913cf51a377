/*
 * Lighter transfer form of a policy type carrying Id, Clave, Nombre, the numbering code,
 * observations and combo order. It omits ClasePoliza, the hide flag and the display-text property.
 * ListaTipoPolizaDTO gathers these objects in an observable collection.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The class has no DataContract attribute, so its DataMember markers do not select members the
    /// way they do in TipoPoliza.
    /// </summary>
    public class TipoPolizaDTO
    {
        private int _id;

        [DataMember()]
        public int Id { get { return _id; } set { _id = value; } }

        private string _clave;

        [DataMember()]
        public string Clave { get { return _clave; } set { _clave = value; } }

        private string _nombre;

        [DataMember()]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        private int _iniciaNumeracion;

        /// <summary>
        /// Unlike its neighbours, IniciaNumeracion has no DataMember, and there is no text form of
        /// it as in TipoPoliza.
        /// </summary>
        public int IniciaNumeracion { get { return _iniciaNumeracion; } set { _iniciaNumeracion = value; } }
        
        private string _observaciones;

        [DataMember()]
        public string Observaciones { get { return _observaciones; } set { _observaciones = value; } }
        
        private int _ordenPresentarCombo;

        [DataMember()]
        public int OrdenPresentarCombo { get { return _ordenPresentarCombo; } set { _ordenPresentarCombo = value; } }
    }

    public class ListaTipoPolizaDTO : System.Collections.ObjectModel.ObservableCollection<TipoPolizaDTO>
    {

    }
}
