using Ar = VelleLio.Infraestructure;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Tipo de Proveedor
    /// </summary>
    [DataContract]
    public class TipoProveedorTipo
    {
        #region Atributos y Propiedades

        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        /// <summary>
        /// Clave del Tipo de TipoProveedor
        /// </summary>
        [Description("Clave|6")]
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        /// <summary>
        /// Nombre del Tipo de TipoProveedor
        /// </summary>
        [Description("Nombre|60")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }
    /// <summary>
    /// Lista de TipoProveedorS
    /// </summary>
    public class ListaTipoProveedorTipo : System.Collections.ObjectModel.ObservableCollection<TipoProveedorTipo>
    {
    }
}
