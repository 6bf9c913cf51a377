/*
 * Records one entry holding an id, a timestamp, a boolean status, an elapsed TimeSpan and a
 * message, each as a plain field behind a property with no checks.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;

    public class BitacoraActualizacionSistemaRespaldo
    {
        private int _id;
        private DateTime _fechaActualizacion;
        /// <summary>
        /// Estatus is a plain bool with no third state, so an entry built with the default
        /// constructor reads false until it is set.
        /// </summary>
        private bool _estatus;
        /// <summary>
        /// Tiempo defaults to TimeSpan.Zero and FechaActualizacion to DateTime.MinValue, so those
        /// defaults are all that mark an entry whose values were never assigned.
        /// </summary>
        private TimeSpan _tiempo;
        private string _mensaje;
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
        public DateTime FechaActualizacion
        {
            get
            {
                return this._fechaActualizacion;
            }
            set
            {
                this._fechaActualizacion = value;
            }
        }
        public bool Estatus
        {
            get
            {
                return this._estatus;
            }
            set
            {
                this._estatus = value;
            }
        }
        public TimeSpan Tiempo
        {
            get
            {
                return this._tiempo;
            }
            set
            {
                this._tiempo = value;
            }
        }
        public string Mensaje
        {
            get
            {
                return this._mensaje;
            }
            set
            {
                this._mensaje = value;
            }
        }
    }
}
