using System.Runtime.Serialization;
using VelleLio.Base;
namespace SuperADMINISTRADOR.Core {
    /// <summary>
    /// Concepto de Gasto
    /// </summary>
    public class ConceptoGasto : Nivel
    {
        
        #region Propiedades
        private ConceptoGastoNumeroCatalogo _numeroCatalogo;
        private ConceptoGasto _padre;
        private int _numeroHijos;
         #endregion

        #region Constructores
        /// <summary>
        /// Constructor que inicializa una instancia vacía de la clase <see cref="ConceptoGasto"/> 
        /// </summary>
        public ConceptoGasto()
        {

        }

        /// <summary>
        /// Constructor que inicializa una instancia de la clase <see cref="ConceptoGasto"/>  a partir de un identificador único
        /// </summary>
        /// <param name="id">Identificador único</param>
        public ConceptoGasto(int id)
        {
            this.Id = id;
        }
        #endregion

        [DataMember]
        public ConceptoGastoNumeroCatalogo NumeroCatalogo
        {
            get { return _numeroCatalogo; }
            set { _numeroCatalogo = value; }
        }

        /// <summary>
        /// Shortcut for the catalog number's id. It returns 0 when no catalog number is set, so
        /// callers never get a null reference from it.
        /// </summary>
        public int NumeroCatalogoId
        {
            get
            {
                int c = 0;
                if (NumeroCatalogo != null)
                {
                    c = NumeroCatalogo.Id;
                }
                return c;
            }
            // Assigned values are discarded; the id is always read from NumeroCatalogo.
            set { }
        }

        /// <summary>
        /// Shortcut for the catalog number's name. It returns an empty name when no catalog number
        /// is set.
        /// </summary>
        public string NumeroCatalogoNombre
        {
            get
            {
                string c = "";
                if (NumeroCatalogo != null)
                {
                    c = NumeroCatalogo.Nombre;
                }
                return c;
            }
            // Assigned values are discarded; change NumeroCatalogo instead.
            set { }
        }
        [DataMember]
        public ConceptoGasto Padre
        {
            get { return _padre; }
            set { _padre = value; }
        }
        
        /// <summary>
        /// This class holds no list of children, so this count is stored as given and is not
        /// checked against any child concepts.
        /// </summary>
        [DataMember]
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }
    }
}
