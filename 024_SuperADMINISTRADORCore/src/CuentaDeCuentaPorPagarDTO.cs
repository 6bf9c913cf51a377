/*
 * Reduced serializable form of a payables account carrying only Id, Clave and Nombre, each a
 * DataMember. Its Description strings use the same @ and | packing as the full class but hold
 * their own values.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CuentaDeCuentaPorPagarDTO
    {
        #region Atributos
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
        [Description("Clave@4@true@0|6")]
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        [Description("Nombre@3@true@1|18")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }
}
