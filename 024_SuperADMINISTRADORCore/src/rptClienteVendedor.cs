/*
 * A flat row holding two parallel groups of key and name pairs, with every property a data member.
 * The unsuffixed group (EmpresaClave, SucursalClave, Clave and their names) describes the row's
 * own entry. The group suffixed Vendedor carries a Vendedor's key and name together with that
 * Vendedor's own Empresa and Sucursal keys and names. Because both groups are kept, a row can show
 * a Vendedor whose Empresa or Sucursal differs from the entry's, and the class never compares
 * them. ListarptClienteVendedor is an observable list of such rows.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{   
    #region CLASE

    [DataContract]
    public class rptClienteVendedor
    {
        #region ATRIBUTOS
        /// <summary>
        /// Keys are ints that default to 0 and names are strings that default to null. A field left
        /// unset therefore reads as key 0 with no name.
        /// </summary>
        int _empresaClave;
        string _empresaNombre;
        int _sucursalClave;
        string _sucursalNombre;
        int _clave;
        string _nombre;
        int _claveVendedor;
        string _nombreVendedor;
        /// <summary>
        /// The Vendedor-suffixed Empresa and Sucursal fields are separate from the unsuffixed ones
        /// above. Filling one group never fills the other.
        /// </summary>
        int _empresaClaveVendedor;
        string _empresaNombreVendedor;
        int _sucursalClaveVendedor;
        string _sucursalNombreVendedor;
        #endregion


        #region CONSTRUCTORES
        public rptClienteVendedor() { }
        #endregion

        #region PROPIEDADES
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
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
        public int ClaveVendedor
        {
            get { return _claveVendedor; }
            set { _claveVendedor = value; }
        }
        [DataMember]
        public string NombreVendedor
        {
            get { return _nombreVendedor; }
            set { _nombreVendedor = value; }
        }
        [DataMember]
        public int EmpresaClaveVendedor
        {
            get { return _empresaClaveVendedor; }
            set { _empresaClaveVendedor = value; }
        }
        [DataMember]
        public string EmpresaNombreVendedor
        {
            get { return _empresaNombreVendedor; }
            set { _empresaNombreVendedor = value; }
        }
        [DataMember]
        public int SucursalClaveVendedor
        {
            get { return _sucursalClaveVendedor; }
            set { _sucursalClaveVendedor = value; }
        }
        [DataMember]
        public string SucursalNombreVendedor
        {
            get { return _sucursalNombreVendedor; }
            set { _sucursalNombreVendedor = value; }
        }
        #endregion

    }
    #endregion

    #region COLECCION
    /// <summary>
    /// The list type keeps the lowercase name of its row type. Its constructor adds no rows, so a
    /// new list starts empty.
    /// </summary>
    public class ListarptClienteVendedor : ObservableCollection<rptClienteVendedor>
    {
        #region CONSTRUCTORES
        public ListarptClienteVendedor()
        { }
        #endregion
    }
    #endregion
}
