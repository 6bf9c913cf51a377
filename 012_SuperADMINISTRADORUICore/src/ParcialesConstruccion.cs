/*
 * Plain record of eleven values (an int Id and ten strings) whose setters only store. There is no
 * validation and no change notification, and every string starts null until set.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ParcialesConstruccion
    {
        private int _id;
        /// <summary>
        /// Stored as given; nothing here parses or checks it.
        /// </summary>
        private string _numPerLicAut;
        /// <summary>
        /// Text, so leading zeros are kept, and no length or digit check is made.
        /// </summary>
        private string _codigoPostal;
        private string _estado;
        private string _municipio;
        private string _referencia;
        private string _localidad;
        private string _colonia;
        /// <summary>
        /// NoInterior and NoExterior are separate free-text values, and either can stay null.
        /// </summary>
        private string _noInterior;
        private string _noExterior;
        private string _calle;

        /// <summary>
        /// Zero until set; nothing in this class assigns it.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string NumPerLicAut
        {
            get { return _numPerLicAut; }
            set { _numPerLicAut = value; }
        }

        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }

        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        public string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        public string NoInterior
        {
            get { return _noInterior; }
            set { _noInterior = value; }
        }

        public string NoExterior
        {
            get { return _noExterior; }
            set { _noExterior = value; }
        }

        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }
    }
}
