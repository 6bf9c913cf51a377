/*
 * Describes one treasury income/expense concept as a serializable record: an Id, an integer Clave,
 * full and short names, a TipoConceptoIngresoEgresoTesoreria and an InformacionGenerica object.
 * All six properties are DataMembers with plain get/set storage and no checks.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConceptoIngresoEgresoTesoreria
    {        
        #region Atributos
        private int _id;        
        private int _clave;
        private string _nombre;
        private string _nombreCorto;
        /// <summary>
        /// Type and generic information are object references, so serializing a concept also writes
        /// these nested objects, or null when they are unset.
        /// </summary>
        private TipoConceptoIngresoEgresoTesoreria _tipoConcepto;
        private InformacionGenerica _informacionGenerica; 
        #endregion

        #region Propiedades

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
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }

        [DataMember]
        public TipoConceptoIngresoEgresoTesoreria TipoConcepto
        {
            get { return _tipoConcepto; }
            set { _tipoConcepto = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        #endregion
    }
}
