using VelleLio.Base;
using System.ComponentModel;

using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Un tipo de cuenta por cobrar.
    /// </summary>
    [DataContract]
    public class TipoCuentaPorCobrar
    {
        /// <summary>
        /// Propiedad que contiene el valor del miembro id.
        /// </summary>
        private int _id;
        /// <summary>
        /// Propiedad que contiene el valor del miembro clave.
        /// </summary>
        private int _clave;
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
            // Id and Clave are separate ints, and nothing links them.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Gets or sets el valor del miembro clave.
        /// </summary>
        /// <value>El valor del miembro clave.</value>
        [DataMember]
        [Description("Clave|6")]
        public int Clave
        {
            // Description carries report metadata only, and Clave is not limited to any width
            // here.
            get { return _clave; }
            set { _clave = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro nombre.
        /// </summary>
        /// <value>El valor del miembro nombre.</value>
        [DataMember]
        [Description("Nombre|15")]
        public string Nombre
        {
            // Nombre is not truncated here.
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
