/*
 * Describes a retention period as a start month, an end month and an Ejerc value, all ints
 * serialized through their DataMember properties.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RetencionPeriodo
    {
        private int _id;
        /// <summary>
        /// No range or order check is made. A MesIni greater than MesFin, or a month outside 1 to
        /// 12, is stored as given.
        /// </summary>
        private int _mesIni;
        private int _mesFin;
        private int _ejerc;

        #region Constructor
        public RetencionPeriodo() { }
        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int MesIni
        {
            get { return _mesIni; }
            set { _mesIni = value; }
        }

        [DataMember]
        public int MesFin
        {
            get { return _mesFin; }
            set { _mesFin = value; }
        }

        [DataMember]
        public int Ejerc
        {
            get { return _ejerc; }
            set { _ejerc = value; }
        }

        #endregion

    }
}
