/*
 * Holds a container record with an integer id and three text fields: clave, name and container
 * type. Unlike the other records, it carries no DataContract or DataMember attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class cp_Contenedor
    {
        private int _id;
        private String _clave;
        private String _nombre;
        private String _tipoContenedor;

        
        public int Id
        {
            get { return _id; }
            set {  _id = value; }
        }

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string TipoContenedor
        {
            get { return _tipoContenedor; }
            set { _tipoContenedor = value; }
        }

    }
}
