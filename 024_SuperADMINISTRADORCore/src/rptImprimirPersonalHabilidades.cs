/*
 * A flat row for a printed listing of personnel skills. Each referenced entity (company, branch,
 * person, vehicle and skill level) appears as an int key beside its name, followed by free-text
 * observations. It is a plain class with no attributes or logic, and its properties only store
 * what the caller puts in. Keys and names are therefore never checked against each other.
 */
namespace SuperADMINISTRADOR.Core
{
    public class rptImprimirPersonalHabilidades
    {
        #region Atributos

        /// <summary>
        /// Each entity is split into an int key and a string name instead of a reference object, so
        /// the row keeps no link back to the records it came from.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _personalClave;
        private string _personalNombre;
        /// <summary>
        /// The vehicle key and name default to 0 and null. A row with no vehicle assigned keeps
        /// those defaults unless the caller sets them.
        /// </summary>
        private int _vehiculoClave;
        private string _vehiculoNombre;
        private int _nivelHabilidadClave;
        private string _nivelHabilidadNombre;
        /// <summary>
        /// Defaults to null, not an empty string, when never assigned.
        /// </summary>
        private string _observaciones;
     
        #endregion

        #region Constructores

        /// <summary>
        /// Leaves every int at 0 and every string at null. Callers fill the row through the
        /// setters.
        /// </summary>
        public rptImprimirPersonalHabilidades()
        {
           
        }

        #endregion

        #region Propiedades

        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
            }
        }

        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
            }
        }

        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
            }
        }

        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
            }
        }

        public int PersonalClave
        {
            get
            {
                return _personalClave;
            }
            set
            {
                _personalClave = value;
            }
        }

        public string PersonalNombre
        {
            get
            {
                return _personalNombre;
            }
            set
            {
                _personalNombre = value;
            }
        }

        public int VehiculoClave
        {
            get
            {
                return _vehiculoClave;
            }
            set
            {
                _vehiculoClave = value;
            }
        }

        public string VehiculoNombre
        {
            get
            {
                return _vehiculoNombre;
            }
            set
            {
                _vehiculoNombre = value;
            }
        }

        public int NivelHabilidadClave
        {
            get
            {
                return _nivelHabilidadClave;
            }
            set
            {
                _nivelHabilidadClave = value;
            }
        }

        public string NivelHabilidadNombre
        {
            get
            {
                return _nivelHabilidadNombre;
            }
            set
            {
                _nivelHabilidadNombre = value;
            }
        }

        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
            }
        }

        #endregion
    }
}
