/*
 * Holds one file record for transfer: a numeric id and key, a name, a timestamp, the user tied to
 * it, the file's text content, and a second name and content pair under the AltaProveedores names.
 * Every property is a `[DataMember]`, so the data contract serializer sends all eight values. No
 * property checks or derives anything; each one reads or writes its field directly.
 */
#region using

using System;
using System.Runtime.Serialization;
#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ArchivoLayoutTransferencia
    {
        #region declaraciones
        private int _id;
        private int _clave;
        private string _nombre;
        private DateTime _fecha;
        private UsuarioDTO _usuario;
        private string _contenido;
        private string _nombreAltaProveedores;
        private string _contenidoAltaProveedores;
        #endregion

        #region constructor
        /// <summary>
        /// DataContractSerializer does not call this constructor when it deserializes, so fields
        /// that the payload leaves out keep their type defaults: null strings and user, zero ids,
        /// and DateTime.MinValue for Fecha.
        /// </summary>
        public ArchivoLayoutTransferencia() { }
        #endregion

        #region propiedades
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
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember]
        public string Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        /// <summary>
        /// The AltaProveedores name and content are independent of Nombre and Contenido; nothing
        /// here requires either pair to be present, so either can be null on its own.
        /// </summary>
        [DataMember]
        public string NombreAltaProveedores
        {
            get { return _nombreAltaProveedores; }
            set { _nombreAltaProveedores = value; }
        }
        [DataMember]
        public string ContenidoAltaProveedores
        {
            get { return _contenidoAltaProveedores; }
            set { _contenidoAltaProveedores = value; }
        }
        #endregion
    }
}
