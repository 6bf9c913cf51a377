/*
 * Serializable record of an Id, an integer Clave and a Nombre. It has the same shape as
 * EstadoCuenta but is a separate type, with no logic beyond getting and setting.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Summary description for SubcuentaFijaCodificada.
    /// </summary>
    /// 
    [DataContractAttribute]
    public class SubcuentaFijaCodificada
    {
        //**********
        //VARIABLES
        //**********
        private int _id;		
        /// <summary>
        /// Clave and Id are independent of each other; both default to 0, and nothing enforces
        /// uniqueness.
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
