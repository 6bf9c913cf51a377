/*
 * Holds one vehicle purchase type: Id, Clave, Nombre, a CategoriaArticulo, a
 * TipoCompraVehiculosTipo, and the accounting account and cost center as text. Every setter stores
 * the value and passes its property name to the inherited RaisePropertyChange, and every property
 * is marked DataMember. ListaTipoCompraVehiculos collects these types in an ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCompraVehiculos : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private CategoriaArticulo _categoria;
        private TipoCompraVehiculosTipo _tipo;
        private string _cuentaContable;
        private string _centroCosto;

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
        /// Categoria and Tipo raise only their own names when replaced, and this class does not
        /// check their contents.
        /// </summary>
        [DataMember()]
        public CategoriaArticulo Categoria
        {
                get { return _categoria; }
                set { _categoria = value; RaisePropertyChange("Categoria"); }
        }
        [DataMember()]
        public TipoCompraVehiculosTipo Tipo
        {
                get { return _tipo; }
                set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        /// <summary>
        /// CuentaContable and CentroCosto are free text with no format check, so empty or null
        /// strings are stored as given.
        /// </summary>
        [DataMember()]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }
        [DataMember()]
        public string CentroCosto
        {
                get { return _centroCosto; }
                set { _centroCosto = value; RaisePropertyChange("CentroCosto"); }
        }
    }
    /// <summary>
    /// Clase para una lista de TipoCompraVehiculos
    /// </summary>
    public class ListaTipoCompraVehiculos : ObservableCollection<TipoCompraVehiculos> { }
}
