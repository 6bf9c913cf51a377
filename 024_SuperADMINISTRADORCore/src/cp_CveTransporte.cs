/*
 * Holds one cp_CveTransporte row, an int Id with Clave and Nombre strings, as bare get/set pairs
 * with no serialization attributes or checks.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class cp_CveTransporte
    {
        private int _id;
        private String _clave;
        private String _nombre;

        public int Id { get { return _id; } set { _id = value; } }
        public String Clave { get { return _clave; } set { _clave = value; } }
        public String Nombre { get { return _nombre; } set { _nombre = value; } }
    }
}
