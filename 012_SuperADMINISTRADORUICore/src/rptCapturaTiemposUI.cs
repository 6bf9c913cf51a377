/*
 * Carries the settings for a report: its name, two integer options, a key, the user who prepares
 * it, a StrWhere string and a RangoFechas text. Most setters pass the property's name to
 * RaisePropertyChange after storing the value, but StrWhere and RangoFechas only store it. Nothing
 * here validates the values or combines them with each other.
 */
using System.ServiceModel;
using System.ServiceModel.Web;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCapturaTiemposUI : PropertyChange
    {
        #region Atributos
        private string _nombreReporte;
        /// <summary>
        /// Contenido and Ordenado are plain integers with no range limit in this class, so any
        /// value, including the default 0, is kept as given.
        /// </summary>
        private int _contenido;
        private int _ordenado;
        private string _clave;
        private string _usuarioElabora;
        /// <summary>
        /// StrWhere and RangoFechas stay null until they are set, because the empty constructor
        /// initializes nothing.
        /// </summary>
        private string _strWhere;
        private string _rangoFechas;
        #endregion

        #region Constructores
        public rptCapturaTiemposUI() //vacio
        {}
        #endregion

        #region Propiedades
        public string NombreReporte
        {
            get
            {
                return this._nombreReporte;
            }
            set
            {
                this._nombreReporte = value;
                this.RaisePropertyChange("NombreReporte");
            }
        }

        public int Contenido
        {
            get
            {
                return this._contenido;
            }
            set
            {
                this._contenido = value;
                this.RaisePropertyChange("Contenido");
            }
        }
        public int Ordenado
        {
            get
            {
                return this._ordenado;
            }
            set
            {
                this._ordenado = value;
                this.RaisePropertyChange("Ordenado");
            }
        }
        public string Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        public string UsuarioElabora
        {
            get
            {
                return this._usuarioElabora;
            }
            set
            {
                this._usuarioElabora = value;
                this.RaisePropertyChange("UsuarioElabora");
            }
        }

        public string StrWhere
        {
            get
            {
                return this._strWhere;
            }
            set
            {
                this._strWhere = value;
            }
        }

        public string RangoFechas
        {
            get
            {
                return this._rangoFechas;
            }
            set
            {
                this._rangoFechas = value;
            }
        }
        #endregion
    }
}
