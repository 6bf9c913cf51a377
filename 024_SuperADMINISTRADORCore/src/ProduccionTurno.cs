/*
 * Defines a production work shift as a data contract with id, key, name, start and end times and
 * notes, plus ListaProduccionTurno, an ObservableCollection of shifts. The properties are plain
 * get/set with no validation.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region ProduccionTurno
    /// <summary>
    /// Clase Turno para Produccion
    /// </summary>
    [DataContract]
    public class ProduccionTurno
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        /// <summary>
        /// Start and end times are free-form strings. Nothing here parses them or checks that the
        /// end comes after the start, so "22:00" to "06:00", or text that is not a time at all, is
        /// stored as given.
        /// </summary>
        string _horaInicia;
        string _horaTermina;
        string _observaciones;
        #endregion

        #region Constructores
        /// <summary>
        /// Leaves Id and Clave at 0 and every string null, including both times.
        /// </summary>
        public ProduccionTurno()
        { }
        #endregion

        #region Propiedades
        /// <summary>
        /// Id del turno
        /// </summary>
        [DataMember]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Clave del Turno
        /// </summary>
        [DataMember]
        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        /// <summary>
        /// Nombre del turno
        /// </summary>
        [DataMember]
        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }

        /// <summary>
        /// Hora de Inicio del turno
        /// </summary>
        [DataMember]
        public string HoraInicia
        {
            get
            {
                return this._horaInicia;
            }
            set
            {
                this._horaInicia = value;
            }
        }

        /// <summary>
        /// Hora en la que termina el turno
        /// </summary>
        [DataMember]
        public string HoraTermina
        {
            get
            {
                return this._horaTermina;
            }
            set
            {
                this._horaTermina = value;
            }
        }

        /// <summary>
        /// Free-text notes. They are a DataMember and are serialized like the other five
        /// properties.
        /// </summary>
        [DataMember]
        public string Observaciones
        {
            get
            {
                return this._observaciones;
            }
            set
            {
                this._observaciones = value;
            }
        }
        #endregion
    }
    #endregion

    #region ListaProduccionTurno
    /// <summary>
    /// Clase para listar turnos
    /// </summary>
    public class ListaProduccionTurno : System.Collections.ObjectModel.ObservableCollection<ProduccionTurno>
    { }
    #endregion
}
