/*
 * Pairs a suggested trip with the actual one, holding origin and destination coordinates. For both
 * the suggested and the real trip it keeps a distance and a duration, each in a plain form and a
 * Cad form. Every value is a string and every property is a data member, so values pass through
 * serialization unchanged. No parsing or unit handling happens here. ListaViajeSugeridoReal holds
 * trips as an ObservableCollection.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ViajeSugeridoReal
    {
        private int _id;
        /// <summary>
        /// Coordinates are strings, so nothing checks their format or range; callers must parse
        /// them before any calculation.
        /// </summary>
        private string _latitudOrigen;
        private string _longitudOrigen;
        private string _latitudDestino;
        private string _longitudDestino;
        private string _distanciaSugerida;
        private string _duracionSugerida;
        /// <summary>
        /// The Cad variants are stored apart from the plain ones, and nothing derives one from the
        /// other, so both must be filled.
        /// </summary>
        private string _distanciaSugeridaCad;
        private string _duracionSugeridaCad;
        /// <summary>
        /// Real values sit beside the suggested ones with no computed difference; comparing them is
        /// left to the caller.
        /// </summary>
        private string _distanciaReal;
        private string _duracionReal;
        private string _distanciaRealCad;
        private string _duracionRealCad;

        /// <summary>
        /// The property is named id in lower case, and DataMember uses the property name by
        /// default, so the serialized member is "id".
        /// </summary>
        [DataMember]
        public Int32 id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string LatitudOrigen
        {
            get { return _latitudOrigen; }
            set { _latitudOrigen = value; }
        }
        [DataMember]
        public string LongitudOrigen
        {
            get { return _longitudOrigen; }
            set { _longitudOrigen = value; }
        }
        [DataMember]
        public string LatitudDestino
        {
            get { return _latitudDestino; }
            set { _latitudDestino = value; }
        }
        [DataMember]
        public string LongitudDestino
        {
            get { return _longitudDestino; }
            set { _longitudDestino = value; }
        }
        [DataMember]
        public string DistanciaSugeridaCad
        {
            get { return _distanciaSugeridaCad; }
            set { _distanciaSugeridaCad = value; }
        }
        [DataMember]
        public string DistanciaSugerida
        {
            get { return _distanciaSugerida; }
            set { _distanciaSugerida = value; }
        }

        [DataMember]
        public string DuracionSugeridaCad
        {
            get { return _duracionSugeridaCad; }
            set { _duracionSugeridaCad = value; }
        }
        [DataMember]
        public string DuracionSugerida
        {
            get { return _duracionSugerida; }
            set { _duracionSugerida = value; }
        }
        [DataMember]
        public string DistanciaReal
        {
            get { return _distanciaReal; }
            set { _distanciaReal = value; }
        }
        [DataMember]
        public string DuracionReal
        {
            get { return _duracionReal; }
            set { _duracionReal = value; }
        }
        [DataMember]
        public string DistanciaRealCad
        {
            get { return _distanciaRealCad; }
            set { _distanciaRealCad = value; }
        }
        [DataMember]
        public string DuracionRealCad
        {
            get { return _duracionRealCad; }
            set { _duracionRealCad = value; }
        }
    }

    public class ListaViajeSugeridoReal: System.Collections.ObjectModel.ObservableCollection<ViajeSugeridoReal> 
    {
      
    }
}
