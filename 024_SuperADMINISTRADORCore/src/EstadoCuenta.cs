/*
 * Serializable record of an Id, an integer Clave and a Nombre, with no behavior beyond getting and
 * setting each value.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Summary description for EstadoCuenta.
    /// </summary>
    /// 
    [DataContractAttribute]
    public class EstadoCuenta
    {
        //**********
        //VARIABLES
        //**********
        private int _id;		
        /// <summary>
        /// Clave is kept apart from Id; both default to 0, and nothing here enforces uniqueness of
        /// either.
        /// </summary>
        private int _clave;
        private string _nombre;

        //**********
        //ATRIBUTOS
        //**********

        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value;}
        }
        [DataMemberAttribute]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMemberAttribute]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
