/*
 * Monthly bonus record with an id, a key, a link to its BonoAnual and a list of detail rows. Id,
 * Clave and Detalle are data members but BonoAnual is not, so DataContractSerializer leaves it out
 * and a deserialized copy has it null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BonoMensual
    {
        private int _id;
        private int _clave;
        private BonoAnual _bonoAnual;
        /// <summary>
        /// Null after construction; the empty constructor creates no list.
        /// </summary>
        private IList<BonoMensualDetalle> _detalle;

        public BonoMensual()
        {}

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

        public BonoAnual BonoAnual
        {
            get { return _bonoAnual; }
            set { _bonoAnual = value; }
        }

        [DataMember]
        public IList<BonoMensualDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
