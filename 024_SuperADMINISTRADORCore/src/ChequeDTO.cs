/*
 * Serializes only a cheque identifier, as an Int64 Id, under the data contract name ChequeDTO.
 */
using System;


namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class ChequeDTO
    {
        #region Propiedades
        private Int64 _id;

         [System.Runtime.Serialization.DataMember]
         public Int64 Id
         {
             get { return _id; }
             set { _id = value; }
         }
        #endregion
    }
}
