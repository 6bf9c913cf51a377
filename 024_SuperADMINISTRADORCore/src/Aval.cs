/*
 * Holds an Aval record (id, clave, name, RFC, address, person type and an update flag) as
 * data-contract properties, plus a property that builds printable address text from the attached
 * Direccion.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class Aval
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _rfc;
        private Direccion _direccion;
        private string _direcconCompleta;
        private enumTipoPersonaPagare _tipoPersona;
        private bool _actualizado;

        public Aval()
        {
            _actualizado = false;
        }

        /// <summary>
        /// Sets only the person type; Actualizado still starts false as the field default, and
        /// Direccion stays null, so DirecconCompleta returns empty text until an address is
        /// assigned.
        /// </summary>
        public Aval(enumTipoPersonaPagare tipoPersona)
        {
            _tipoPersona = tipoPersona;
        }

        /// <summary>
        /// Virtual, unlike the other properties, so a subclass may override how Id is read or
        /// written.
        /// </summary>
        [DataMember]
        public virtual int Id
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
        public string RFC
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        [DataMember]
        public enumTipoPersonaPagare TipoPersona
        {
            get { return _tipoPersona; }
            set { _tipoPersona = value; }
        }

        [DataMember]
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }

        [DataMember]
        public string DirecconCompleta
        {
            // Builds its text from Direccion.DireccionFormatoReporte rather than from the backing
            // field. A null Direccion gives an empty string, and a formatted value equal to the
            // exact literal C.P. followed by four spaces also gives an empty string. Any other
            // formatted text is returned unchanged.
            get
            {
                if (this.Direccion != null)
                {
                    if (this.Direccion.DireccionFormatoReporte != "C.P.    ")
                    {
                        return this.Direccion.DireccionFormatoReporte;
                    }
                    else { return ""; }
                }
                else { return ""; }
            }

            // On deserialization this setter stores the incoming text in the backing field; reads
            // still go through the getter logic above.
            set
            {
                _direcconCompleta = value;
            }
        }

    }
}
