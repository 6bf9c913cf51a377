/*
 * Three independent long counters; Disponibles is stored, not computed, so Contratados 100 and
 * Usados 30 leave it 0 unless set.
 */
namespace VelleLio.CFDI.Core
{
    public class CFDIResultadoTimbres
    {
        private long _contratados;
        private long _usados;
        private long _disponibles;

        public long Contratados
        {
            set { _contratados = value; }
            get { return _contratados; }
        }

        public long Usados
        {
            set { _usados = value; }
            get { return _usados; }
        }

        public long Disponibles
        {
            set { _disponibles = value; }
            get { return _disponibles; }
        }
    }
}
