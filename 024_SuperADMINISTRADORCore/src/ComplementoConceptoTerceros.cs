/*
 * Holds the name, RFC and address of a third party as plain fields. Each field has a property
 * whose getter and setter read and write it with no checks or conversions.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The class has no serialization attributes and no constructor logic. A new instance has Id 0
    /// and every string null until a caller sets it. Nothing validates formats such as Rfc or
    /// CodigoPostal.
    /// </summary>
    public class ComplementoConceptoTerceros
    {
        private int _id;
        private string _version;
        private string _nombre;
        private string _rfc;
        private string _calle;
        /// <summary>
        /// Interior and exterior numbers are separate strings, so either one can be null or empty
        /// on its own.
        /// </summary>
        private string _numeroInterior;
        private string _numeroExterior;
        private string _colonia;
        private string _localidad;
        private string _referencia;
        private string _municipio;
        private string _estado;
        private string _pais;
        /// <summary>
        /// The postal code is kept as a string, so leading zeros survive. No length or digit check
        /// is made.
        /// </summary>
        private string _codigoPostal;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }

        public string NumeroInterior
        {
            get { return _numeroInterior; }
            set { _numeroInterior = value; }
        }

        public string NumeroExterior
        {
            get { return _numeroExterior; }
            set { _numeroExterior = value; }
        }

        public string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }
    }
}
