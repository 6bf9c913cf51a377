/*
 * Pairs an integer Especial with a text Valor under an Id, and all three are serialized as data
 * members.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Summary description for EspecialValor.
    /// </summary>
    /// 
    [DataContractAttribute]
    public class EspecialValor
    {
        //**********
        //VARIABLES
        //**********
        private int _id;		
        private int _especial;
        private string _valor;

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
        public int Especial
        {
            get { return _especial; }
            set { _especial = value; }
        }

        [DataMemberAttribute]
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }


        #region "CONSTRUCTORES"

        /// <summary>
        /// Leaves every field at its default: Id and Especial are 0 and Valor is null.
        /// </summary>
        public EspecialValor() { }

        /// <summary>
        /// Sets only Especial and Valor; Id stays 0 until it is assigned separately.
        /// </summary>
        public EspecialValor(int especial, string valor)
        {
            this._especial = especial;
            this._valor = valor;
        }
        #endregion
    }
}
