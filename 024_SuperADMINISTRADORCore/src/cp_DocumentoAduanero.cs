/*
 * Describes a customs document catalog entry with a text Clave, a Nombre and an optional validity
 * window, all exposed as DataMembers.
 */
using System;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class cp_DocumentoAduanero
    {
        #region Atributos
        private int _id;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Both dates are nullable, so either end of the window may be absent, and nothing checks
        /// that the start is not after the end.
        /// </summary>
        private DateTime? _fechaInicioVigencia;
        private DateTime? _fechaFinVigencia;
        #endregion
        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Clave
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
        public DateTime? FechaInicioVigencia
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
        #endregion
    }
}
