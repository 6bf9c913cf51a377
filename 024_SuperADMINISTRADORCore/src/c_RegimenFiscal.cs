/*
 * Holds one c_RegimenFiscal entry: an int id, a text key, a name, two int fields PersonaFisica and
 * PersonaMoral, and a start and end date. Every property is a [DataMember], so
 * DataContractSerializer writes each one under its property name.
 */
using System;
using System.Runtime.Serialization;



namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public  class c_RegimenFiscal
    {
        #region Declaration de variables
        int _id;
        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        string _clave;
        [DataMember]
        public string Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }
        string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        /// <summary>
        /// PersonaFisica and PersonaMoral are ints rather than bools, so this type does not fix the
        /// values they take.
        /// </summary>
        int _personaFisica;
        [DataMember]
        public int PersonaFisica
        {
            get { return this._personaFisica; }
            set { this._personaFisica = value; }
        }
        int _personaMoral;
        [DataMember]
        public int PersonaMoral
        {
            get { return this._personaMoral; }
            set { this._personaMoral = value; }
        }
        /// <summary>
        /// The start date is not nullable and reads DateTime.MinValue if never set, while the end
        /// date is nullable and starts null. Nothing checks that the end follows the start.
        /// </summary>
        DateTime _fechaInicioVigencia;
        [DataMember]
        public DateTime FechaInicioVigencia
        {
            get { return this._fechaInicioVigencia; }
            set { this._fechaInicioVigencia = value; }
        }
        DateTime? _fechaFinVigencia = null;
        [DataMember]
        public DateTime? FechaFinVigencia
        {
            get { return this._fechaFinVigencia; }
            set { this._fechaFinVigencia = value; }
        }
        #endregion
    }

}
