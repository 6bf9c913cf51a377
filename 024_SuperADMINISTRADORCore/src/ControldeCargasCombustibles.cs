/*
 * Holds one catalog-style entry with an integer id, an integer key and a name, each a DataMember
 * over its field with no checks. Instances are grouped in ListaControldeCargasCombustibles.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ControldeCargasCombustibles
    {
        #region Variables

        private Int32 _id;
        /// <summary>
        /// Id and Clave are separate integers, both 0 by default, and nothing here keeps either
        /// unique.
        /// </summary>
        private Int32 _clave;
        private String _nombre;
        #endregion


        #region Propiedades
        [DataMember]
        public Int32 Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }
        [DataMember]
        public Int32 Clave
        {
            get
            {
                return _clave;
            }

            set
            {
                _clave = value;
            }
        }
        [DataMember]
        public String Nombre
        {
            get
            {
                return _nombre;
            }

            set
            {
                _nombre = value;
            }
        }
        #endregion
    }
}
