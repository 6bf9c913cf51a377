/*
 * Plain id, key and name triple with no change reporting; each member is a simple get/set pair
 * over a private field.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_ClaveProdSTCC
    {
        private int _id;
        private String _clave;
        private String _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public String Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
