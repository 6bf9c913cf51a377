/*
 * Catalog item for payment types, serialized as a data contract with an Id, a Clave and a Nombre
 * and no logic of its own.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsientoContableTipoPago
    {
        #region  ------------------------------------------ ATRIBUTOS --------------------------------------------

        private int _id;
        /// <summary>
        /// Clave is a string here, not an int as in AsientoContableTipoMovimiento, so comparisons
        /// use string equality and a key such as "01" is kept distinct from "1".
        /// </summary>
        private string _clave;
        private string _nombre;

        #endregion

        #region ------------------------------------------- PROPIEDADES -----------------------------------------

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Clave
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
