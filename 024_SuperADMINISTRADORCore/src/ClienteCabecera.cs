/*
 * Flat data contract that pairs a client's numeric Clave and Nombre with the key and name of its
 * company, its branch and a cabecera record. All of these are serializable key/name pairs.
 * ListaClienteCabecera wraps such rows in an ObservableCollection, so bound views are told about
 * adds and removes.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ClienteCabecera
    {
        #region Atributos
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _clave;
        private string _nombre;
        private int _claveCabecera;
        private string _nombreCabecera;
        #endregion

        #region Propiedaddes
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

        /// <summary>
        /// ClaveCabecera and NombreCabecera are plain copies. Nothing here checks that they match
        /// an existing client or that they differ from Clave.
        /// </summary>
        [DataMember]
        public int ClaveCabecera
        {
            get { return _claveCabecera; }
            set { _claveCabecera = value; }
        }

        [DataMember]
        public string NombreCabecera
        {
            get { return _nombreCabecera; }
            set { _nombreCabecera = value; }
        }
        #region Constructores

        /// <summary>
        /// Leaves every field at its default: zero for the keys and null for the names.
        /// </summary>
        public ClienteCabecera()
        {
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Adds nothing to ObservableCollection. The base class fires CollectionChanged on each insert,
    /// removal or replacement.
    /// </summary>
    public class ListaClienteCabecera : ObservableCollection<ClienteCabecera>
    {
    }
}
