/*
 * Holds a station catalog entry: an int Id plus text Clave, Nombre, Nacionalidad, DesignadorIATA,
 * ClaveTransporte and LineaFerrea. Each is a plain get/set with no validation or serialization
 * attributes.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core
{
    public class cp_Estacion
    {
        #region variables
        private int _id;
        /// <summary>
        /// Clave is a string here, unlike the int Clave of ConstanciaTipoImpuesto, so leading zeros
        /// or letters are kept unchanged.
        /// </summary>
        private string _clave;
        private string _nombre;
        private string _nacionalidad;
        /// <summary>
        /// DesignadorIATA, ClaveTransporte and LineaFerrea are independent strings, each null until
        /// set. Nothing here requires any of them or ties one to another.
        /// </summary>
        private string _designadorIATA;
        private string _claveTransporte;
        private string _lineaFerrea;
        #endregion variables

        #region get set
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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

        public string Nacionalidad
        {
            get { return _nacionalidad; }
            set { _nacionalidad = value; }
        }

        public string DesignadorIATA
        {
            get { return _designadorIATA; }
            set { _designadorIATA = value; }
        }

        public string ClaveTransporte
        {
            get { return _claveTransporte; }
            set { _claveTransporte = value; }
        }

        public string LineaFerrea
        {
            get { return _lineaFerrea; }
            set { _lineaFerrea = value; }
        }
        #endregion get set
    }
}
