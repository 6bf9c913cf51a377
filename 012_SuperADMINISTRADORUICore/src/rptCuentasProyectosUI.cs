/*
 * Holds the options for the rptCuentasProyectosUI report: NombreReporte, Contenido, Ordenado,
 * Clave, UsuarioElabora, StrWhere and RangoFechas. Most setters assign and then call
 * RaisePropertyChange with the property name; StrWhere and RangoFechas only assign.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCuentasProyectosUI : PropertyChange
    {
        #region Propiedades privados
        /// <summary>
        /// There is no explicit constructor, so every string starts null and both ints start at 0.
        /// </summary>
        private string _nombreReporte;
        private int _contenido;
        private int _ordenado;
        private string _clave;
        private string _usuarioElabora;
        private string _strWhere;
        private string _rangoFechas;
        #endregion
        #region Propiedades Publicas

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public int Ordenado
        {
            get { return _ordenado; }
            set
            {
                _ordenado = value;
                RaisePropertyChange("Ordenado");
            }
        }

        /// <summary>
        /// Clave is text here, so a key with letters or leading zeros is kept as typed.
        /// </summary>
        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }

        /// <summary>
        /// This setter raises no notification, so a listener relying on RaisePropertyChange is not
        /// told when StrWhere changes; RangoFechas below behaves the same way.
        /// </summary>
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
            }
        }

        public string RangoFechas
        {
            get { return _rangoFechas; }
            set
            {
                _rangoFechas = value;
            }
        }

        #endregion
    }
}
