/*
 * Holds one log record with an Id, an update date, a bool Estatus, a TimeSpan duration and a
 * message. Every property only stores and returns its field, without checks or change
 * notification. Until they are set, FechaActualizacion is DateTime.MinValue, Tiempo is
 * TimeSpan.Zero and Mensaje is null.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class BitacoraActualizacionSistemaRespaldo
    {
        #region propiedades
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private DateTime _fechaActualizacion;

        public DateTime FechaActualizacion
        {
            get { return _fechaActualizacion; }
            set { _fechaActualizacion = value; }
        }

        private bool _estatus;

        public bool Estatus
        {
            get { return _estatus; }
            set { _estatus = value; }
        }

        private TimeSpan _tiempo;

        public TimeSpan Tiempo
        {
            get { return _tiempo; }
            set { _tiempo = value; }
        }

        private string _mensaje;
        #endregion

        public string Mensaje
        {
            get { return _mensaje; }
            set { _mensaje = value; }
        }
    }
}
