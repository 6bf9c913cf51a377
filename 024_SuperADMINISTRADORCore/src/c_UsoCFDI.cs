/*
 * Holds one serializable catalog entry with a text Clave and name, two integer flags,
 * PersonaFisica and PersonaMoral, and a validity window. No method checks whether a given date
 * falls inside that window, so callers must compare the dates themselves.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class c_UsoCFDI
    {
        private Int32 _id;
        private String _clave;
        private String _nombre;
        /// <summary>
        /// Both flags are Int32 rather than bool, so any integer value is accepted and stored.
        /// </summary>
        private Int32 _personaFisica;
        private Int32 _personaMoral;
        private DateTime _fechaInicioVigencia;
        /// <summary>
        /// FechaFinVigencia is nullable and reads null until a caller sets it, while
        /// FechaInicioVigencia defaults to DateTime.MinValue when unset.
        /// </summary>
        private DateTime? _fechaFinVigencia;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public String Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public Int32 PersonaFisica
        {
            get { return _personaFisica; }
            set { _personaFisica = value; }
        }
        [DataMember]
        public Int32 PersonaMoral
        {
            get { return _personaMoral; }
            set {_personaMoral = value; }
        }
        [DataMember]
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }
        [DataMember]
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }
    }
}
