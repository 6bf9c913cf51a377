using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only members marked DataMember cross the WCF boundary; the Description values pair a caption
    /// with a number after the pipe, read by code that inspects the attribute.
    /// </summary>
    [DataContract]
    public class ClaseProveedor
    {
        private int _id;
        private int _clave;
        private string _nombre;

        /// <summary>
        /// Identificador único del registro
        /// </summary>
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Define el código único con el que se van a identificar los registros
        /// </summary>
        [DataMember]
        [Description("Clave|6")]
        public int Clave { get { return _clave; } set { _clave = value; } }
        /// <summary>
        /// Nombre de la clase de provedor
        /// </summary>
        [Description("Nombre|60")]
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }
}
