using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Movement type catalog entry with the same Id, Clave and Nombre shape as Ruta, but with no
    /// list class.
    /// </summary>
    [DataContract]
    public class TipoMovimiento
    {
        private int _id;
        private int _clave;
        private string _nombre;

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

        /// <summary>
        /// The movement keys (Clave) of an accounting-entry rule: 1 a charge (as
        /// ServiciosAsientoContablePoliza reads them: 1 Cargo, 2 Abono, 3 Comentario).
        /// </summary>
        public enum Enum
        {
            Cargo = 1
        }
    }



}
