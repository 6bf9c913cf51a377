/*
 * One rule of a commission scheme: an article type, a period string and a percentage to apply, all
 * serialized, plus a back-reference to the owning Comision that is not serialized.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionRegla
    {
        private int _id;
        private TipoArticulo _tipoArticulo;
        private string _periodo;        
        private decimal _porcentajeAplicar;
        private Comision _comision;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public TipoArticulo TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }
        [DataMember]
        public string Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }
        [DataMember]
        public decimal PorcentajeAplicar
        {
            get { return _porcentajeAplicar; }
            set { _porcentajeAplicar = value; }
        }

        /// <summary>
        /// Because this is not serialized, a deserialized rule has a null Comision until the caller
        /// relinks it.
        /// </summary>
        public Comision Comision
        {
            get { return _comision; }
            set { _comision = value; }
        }
    }
}
