/*
 * Defines a vehicle type and the category it belongs to, each with an id, a clave and a name.
 * TipoVehiculo holds a TipoVehiculoTipo in Tipo. Both are data contracts with every property
 * marked DataMember, so serializing a type writes its category nested inside it.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoVehiculo
    {
        #region Campos

        private int _id;
        private int _clave;
        private string _nombre;
        private TipoVehiculoTipo _tipo;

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

        /// <summary>
        /// Null unless assigned. A null Tipo serializes as a nil member rather than being skipped,
        /// and it reads back as null.
        /// </summary>
        [DataMember]
        public TipoVehiculoTipo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        #endregion
    }

    [DataContract]
    public class TipoVehiculoTipo
    {
        #region Campos

        private int _id;
        private int _clave;
        private string _nombre;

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

        #endregion
    }
}
