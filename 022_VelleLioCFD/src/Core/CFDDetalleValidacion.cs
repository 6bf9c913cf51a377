
/*
 * Plain result holder that pairs a bool Status with a Mensaje string, set either through the
 * two-argument constructor or through the properties.
 */
namespace VelleLio.CFD.Core
{
    public class CFDDetalleValidacion
    {
        private bool _status;
        private string _mensaje;

        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Mensaje
        {
            get { return _mensaje; }
            set { _mensaje = value; }
        }

        public CFDDetalleValidacion(bool status, string mensaje)
        {
            _status = status;
            _mensaje = mensaje;
        }

        /// <summary>
        /// Leaves Status false and Mensaje null until they are set.
        /// </summary>
        public CFDDetalleValidacion()
        {

        }
    }
}
