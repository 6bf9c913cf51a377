/*
 * Generic row for a simple lookup: a numeric Id plus Clave, ClaveNombre and Ayuda text, each a
 * plain stored value.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConsultaGenericaBasica
    {
        private Int32 _id;
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private String _clave;
        public String Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private String _claveNombre;
        /// <summary>
        /// Stored on its own, not built from Clave, so setting Clave leaves it unchanged.
        /// </summary>
        public String ClaveNombre
        {
            get { return _claveNombre; }
            set { _claveNombre = value; }
        }
        private String ayuda;
        public String Ayuda
        {
            get
            {
                return ayuda;
            }

            set
            {
                ayuda = value;
            }
        }
    }
}
