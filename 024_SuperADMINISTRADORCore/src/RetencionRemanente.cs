/*
 * Pairs an Id with a single decimal, ProporcionRem; both are serialized.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RetencionRemanente
    {
        #region Miembros
        private int _id;
        private decimal _proporcionRem;
        #endregion

        #region Constructor
        public RetencionRemanente()
        { }
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Stored without any range check. It defaults to 0 and accepts any decimal, negatives
        /// included.
        /// </summary>
        [DataMember]
        public decimal ProporcionRem
        {
            get { return _proporcionRem; }
            set { _proporcionRem = value; }
        }
        #endregion

    }
}
