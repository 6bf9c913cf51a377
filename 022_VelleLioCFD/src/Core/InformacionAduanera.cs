/*
 * Holds one customs record: document number, date and customs office.
 * Concepto.AgregarInformacionAduanera fills all three after checking that none is missing.
 */
using System;

namespace VelleLio.CFD.Core
{
    public class InformacionAduanera
    {
        private String _numero;
        private DateTime _fecha;
        private String _aduana;

        public String Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public String Aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }
    }
}
