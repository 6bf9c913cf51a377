/*
 * Holds the label and digit count for one numbered level, all three serialized as data members.
 */
namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class EtiquetaNivel
    {
        /// <summary>
        /// No constructor is declared, so the default one leaves Nivel and NumeroDigitos at zero.
        /// </summary>
        private int _nivel;
        private string _nombreEtiqueta;
        /// <summary>
        /// Stored only; nothing here checks it against Nivel.
        /// </summary>
        private int _numeroDigitos;

        [System.Runtime.Serialization.DataMember]
        public int Nivel
        {
            get { return _nivel; }
            set { _nivel = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string NombreEtiqueta
        {
            get { return _nombreEtiqueta; }
            set { _nombreEtiqueta = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int NumeroDigitos
        {
            get { return _numeroDigitos; }
            set { _numeroDigitos = value; }
        }

    }
}
