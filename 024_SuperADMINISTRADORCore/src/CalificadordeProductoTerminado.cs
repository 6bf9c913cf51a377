/*
 * Carries one qualifier record as a plain serializable data holder: an id, an integer key, a name,
 * a reference key, reference text, observations, and a decimal maximum and minimum. Each property
 * reads and writes its own backing field with no checks. Every one is marked DataMember, so all
 * eight values travel together through data-contract serialization.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CalificadordeProductoTerminado
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _claveReferencia;
        private decimal _valorMaximo;
        private decimal _valorMinimo;
        private string _referencia;
        private string _observaciones;
        
        public CalificadordeProductoTerminado()
        {

        }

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

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public string ClaveReferencia
        {
            get { return _claveReferencia; }
            set { _claveReferencia = value; }
        }

        /// <summary>
        /// Nothing in the class ties ValorMaximo to ValorMinimo, so a maximum below the minimum is
        /// accepted. Both start at zero on a new instance.
        /// </summary>
        [DataMember]
        public decimal ValorMaximo
        {
            get { return _valorMaximo; ; }
            set { _valorMaximo = value; }
        }

        [DataMember]
        public decimal ValorMinimo
        {
            get { return _valorMinimo; ; }
            set { _valorMinimo = value; }
        }

        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

    }
}
