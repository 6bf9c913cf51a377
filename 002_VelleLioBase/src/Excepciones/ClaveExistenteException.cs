/*
 * Exception carrying a message and an optional ClaveNueva string, which defaults to empty when not
 * given.
 */
using System;

namespace VelleLio.Base.Excepciones
{
    public class ClaveExistenteException : Exception
    {

        public string ClaveNueva
        {
            get { return _claveNueva; }
            set { _claveNueva = value; }
        }
        private string _claveNueva;

        public ClaveExistenteException(string message, string claveNueva = "") : base(message) 
        {
            _claveNueva = claveNueva;
        }
    }
}
