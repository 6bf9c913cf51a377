/*
 * Describes one tier of a monthly bonus: a goal range from MetaInicial to MetaFinal, the bonus
 * amount and a sort position, linked back to its parent BonoMensual. The back-reference is not a
 * DataMember, so data-contract serialization skips it and a deserialized tier arrives with
 * BonoMensual null.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BonoMensualDetalle
    {
        private int _id;
        private BonoMensual _bonoMensual;
        private decimal _metaInicial;
        private decimal _metaFinal;
        private decimal _bono;
        /// <summary>
        /// Orden only stores a position; the class neither sorts tiers nor checks that their ranges
        /// don't overlap.
        /// </summary>
        private int _orden;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public BonoMensual BonoMensual
        {
            get { return _bonoMensual; }
            set { _bonoMensual = value; }
        }
        [DataMember]
        public decimal MetaInicial
        {
            get { return _metaInicial; }
            set { _metaInicial = value; }
        }
        [DataMember]
        public decimal MetaFinal
        {
            get { return _metaFinal; }
            set { _metaFinal = value; }
        }
        [DataMember]
        public decimal Bono
        {
            get { return _bono; }
            set { _bono = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
    }
}
