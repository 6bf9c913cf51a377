/*
 * Holds one cp_ClaveProdServCP row, an int Id and four strings, each a bare get/set over a private
 * field. It carries no serialization attributes, and nothing checks or parses the strings, so
 * MaterialPeligroso stays plain text.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class cp_ClaveProdServCP
    {
        private int _id;
        private String _clave;
        private String _nombre;
        private String _palabrasSimilares;
        private String _materialPeligroso;

        public int Id { get { return _id; } set { _id = value; } }
        public String Clave { get { return _clave; } set { _clave = value; } }
        public String Nombre { get { return _nombre; } set { _nombre = value; } }
        public String PalabrasSimilares { get { return _palabrasSimilares; } set { _palabrasSimilares = value; } }
        public String MaterialPeligroso { get { return _materialPeligroso; } set { _materialPeligroso = value; } }
    }
}
