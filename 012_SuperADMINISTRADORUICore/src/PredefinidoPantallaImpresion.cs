/*
 * Stores a named preset for a print screen, tied to a user. It holds a key, a name, the screen it
 * belongs to and the preset content as a JSON string. Each setter calls RaisePropertyChange with
 * its property's name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PredefinidoPantallaImpresion : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _predefinidoPantallaJson;
        private string _pantalla;
        private int _idUsuario;

        public PredefinidoPantallaImpresion() { }

        #region Propidades

        public int Id
        {
            get { return _id; }
            set {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set 
            { 
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set 
            { 
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Kept as raw text. Nothing here parses it or checks that it is valid JSON, so any string
        /// is accepted.
        /// </summary>
        public string PredefinidoPantallaJson
        {
            get { return _predefinidoPantallaJson; }
            set 
            { 
                _predefinidoPantallaJson = value;
                RaisePropertyChange("PredefinidoPantallaJson");
            }
        }

        public string Pantalla
        {
            get { return _pantalla; }
            set 
            { 
                _pantalla = value;
                RaisePropertyChange("Pantalla");
            }
        }

        /// <summary>
        /// A plain number that links the preset to a user; no user object is loaded here.
        /// </summary>
        public int IdUsuario
        {
            get { return _idUsuario; }
            set 
            { 
                _idUsuario = value;
                RaisePropertyChange("IdUsuario");
            }
        }
        #endregion
    }
}
