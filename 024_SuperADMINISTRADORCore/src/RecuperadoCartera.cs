/*
 * Holds one recovered amount of the receivables portfolio and its date, as a plain record.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class RecuperadoCartera
    {
        private decimal _importe;
        private DateTime _fecha;

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
    }
}
