/*
 * Serializable catalog entry of Id, Clave and Nombre; all three are DataMembers with plain
 * pass-through properties.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ContrasenaTipo
    {
        #region variables
        private int _id;
        /// <summary>
        /// Clave is an int kept separately from Id, and the class keeps no link between them.
        /// </summary>
        private int _clave;
        private String _nombre;
        #endregion variables

        #region get/set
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
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion get/set
    }
}
