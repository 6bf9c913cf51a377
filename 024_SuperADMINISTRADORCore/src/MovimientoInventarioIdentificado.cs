/*
 * Identifies an inventory movement by id, policy type, key, year, month and date. Each value is
 * exposed as a DataMember that reads or writes its field with no checks. Clone returns a
 * MemberwiseClone. Every field here is an int, a DateTime or a TipoPoliza, so the copy is fully
 * separate unless TipoPoliza is a reference type.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoInventarioIdentificado : ICloneable
    {
        #region Campos

        private int _id;
        private int _anio;
        private int _mes;
        private TipoPoliza _tipoPoliza;
        private int _clave;
        private DateTime _fecha;
        private DateTime _hora;

        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        /// <summary>
        /// Anio and Mes are stored separately from Fecha and are never checked against it.
        /// </summary>
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        #endregion

        /// <summary>
        /// Construye una copia de la entidad MovimientoInventarioIdentificado
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
