/*
 * Records a position for a Usuario at a given time; each property only reads or writes its field,
 * with no checks.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class UbicacionVendedor
    {
        private long _id;
        /// <summary>
        /// Coordinates are strings, so any text is accepted; callers must parse them before using
        /// them in arithmetic.
        /// </summary>
        private string _latitud;
        private string _longitud;
        private Usuario _vendedor;
        /// <summary>
        /// Not nullable, so an unset time reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fechaHora;

        public long Id { get { return _id; } set { _id = value; } }
        public string Latitud { get { return _latitud; } set { _latitud = value; } }
        public string Longitud { get { return _longitud; } set { _longitud = value; } }
        public Usuario Vendedor { get { return _vendedor; } set { _vendedor = value; } }
        public DateTime FechaHora { get { return _fechaHora; } set { _fechaHora = value; } }
    }
}
