/*
 * Pairs an hour value with a user count, using plain get and set and no range checks.
 */
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core
{
    public class ConcurrenciaUsuarios
    {

        private int _numeroUsuarios;
        private int _hora;

        public int NumeroUsuarios { get { return _numeroUsuarios; } set { _numeroUsuarios = value; } }
        public int Hora { get { return _hora; } set { _hora = value; } }

    }
}
