/*
 * Stores one saved preset for a Pantalla, identified by Id, Clave and Nombre and tied to
 * IdUsuario. The preset itself is kept as text in PredefinidoPantallaJson, which this class never
 * parses or validates. DataContract on the class and DataMember on each of the six properties let
 * DataContractSerializer write all of them.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PredefinidoPantallaImpresion
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _predefinidoPantallaJson;
        private string _pantalla;
        private int _idUsuario;

        #region Constructor
        /// <summary>
        /// Assigns nothing, so the ints start at 0 and the strings at null until they are set.
        /// </summary>
        public PredefinidoPantallaImpresion()
        {

        }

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
        public string PredefinidoPantallaJson
        {
            get { return _predefinidoPantallaJson; }
            set { _predefinidoPantallaJson = value; }
        }

        [DataMember]
        public string Pantalla
        {
            get { return _pantalla; }
            set { _pantalla = value; }
        }

        [DataMember]
        public int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        #endregion
    }
}
