using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Representa la clase de un concepto de crédito.
    /// </summary>
    [DataContract]
    public class ClaseConcepto
    {
        /// <summary>
        /// Propiedad que contiene el valor del miembro id.
        /// </summary>
        private int _id;
        /// <summary>
        /// Propiedad que contiene el valor del miembro nombre.
        /// </summary>
        private string _nombre;
        /// <summary>
        /// Gets or sets el valor del miembro id.
        /// </summary>
        /// <value>El valor del miembro id.</value>
        [DataMember]
        public int Id
        {
            // Id defaults to 0 when unset.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Gets or sets el atributo nombre.
        /// </summary>
        /// <value>El valor del miembro nombre.</value>
        [DataMember]
        public string Nombre
        {
            // Nombre may be null.
            get { return _nombre; }
            set { _nombre = value; }
        }               
    }
}
