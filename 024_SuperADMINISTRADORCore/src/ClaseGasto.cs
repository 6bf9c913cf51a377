/*
 * Holds an Id, Clave, Nombre, CuentaContable and CentroCosto record for DataContract
 * serialization, with ListaClaseGasto as its ObservableCollection; ClaseGasto raises no
 * property-change events, so the list announces adds, removes and moves but not edits to an item.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class ClaseGasto {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _cuentaContable;
        private string _centroCosto;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        [Description("Clave|2")]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [Description("Nombre|60")]
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        [DataMember]
        public string CuentaContable { get { return _cuentaContable; } set { _cuentaContable = value; } }
        [DataMember]
        public string CentroCosto { get { return _centroCosto; } set { _centroCosto = value; } }
    } 

    public class ListaClaseGasto : ObservableCollection<ClaseGasto> {
        public ListaClaseGasto() { }
    } // !class (ListaClaseGasto)
} // !namespace (SuperADMINISTRADOR.Core)
