/*
 * Describes one tax type with an Id, a numeric Clave and a Nombre, exchanged as a data contract.
 * The four-argument constructor copies id, clave and nombre into their fields. The parameterless
 * one leaves them at 0, 0 and null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ImpuestoTipo
    {
        #region " Atributos "

        private int _id;
        private int _clave;
        private string _nombre;

        #endregion
 
        #region " Constructores "

        public ImpuestoTipo()
        {

        }

        public ImpuestoTipo(int id, int clave, string nombre,string letra)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }

        #endregion
        #region " Propiedades "

            [DataMember]
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// The Description strings are metadata only, and nothing in this class reads them.
            /// </summary>
            [Description("Clave|6")]
            [DataMember]
            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }

            [Description("Nombre|60")]
            [DataMember]
            public string Nombre
            {
                get { return _nombre; }
                set { _nombre = value; }
            }
        #endregion
    }
}
