/*
 * Stores one GastoCategoria record with two numeric identifiers (Id and Clave), a Nombre, and the
 * strings CuentaContable, CentroCosto and FiltroTipos, all serialized as data members.
 * ListaGastoCategoria holds them in an observable collection. The class only stores values:
 * nothing keeps Id and Clave in step or checks the strings.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class GastoCategoria
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        private string _cuentaContable;
        private string _centroCosto;
        private string _filtroTipos;
        #endregion
        #region Constructor
        public GastoCategoria()
        { }
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }
        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
        [DataMember]
        public string FiltroTipos
        {
            get { return _filtroTipos; }
            set { _filtroTipos = value; }
        }
        #endregion

    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove or replace, so a bound
    /// list refreshes without extra code.
    /// </summary>
    public class ListaGastoCategoria : ObservableCollection<GastoCategoria>
    {
        public ListaGastoCategoria()
            : base()
        { }
    }
}
