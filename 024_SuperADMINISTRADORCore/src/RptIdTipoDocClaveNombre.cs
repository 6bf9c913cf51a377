using System.ComponentModel;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Envoltorio (wrapper) para pasar información de tipos de documentos requerida por los reportes.
    /// </summary>
    public class RptIdTipoDocClaveNombre
    {
        /// <summary>
        /// Propiedad que contiene el valor del miembro Clave.
        /// </summary>
        private string _clave;

        /// <summary>
        /// Propiedad que contiene el valor del miembro Nombre.
        /// </summary>
        private string _nombre;

        /// <summary>
        /// Propiedad que contiene el valor del miembro _Clave.
        /// </summary>
        [Description("Clave@0@true@2|8")]
        public string Clave
        {
            // The Description text is metadata read by reflection for report columns and is not
            // used here.
            get
            {
                return _clave;
            }

            // Clave is stored without length checks, whatever its Description says.
            set
            {
                _clave = value;
            }
        }

        /// <summary>
        /// Propiedad que contiene el valor del miembro _Nombre.
        /// </summary>
        [Description("Nombre@0@true@3|50")]
        public string Nombre
        {
            // Nombre is stored without length checks.
            get
            {
                return _nombre;
            }

            // Null is accepted.
            set
            {
                _nombre = value;
            }
        }

     

        
    }
}
