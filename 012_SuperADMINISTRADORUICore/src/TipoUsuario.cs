/*
 * Holds a user type (Id, Clave, Nombre) linked to a ClaseUsuario, and maps that class to a display
 * label in ClaseRender. The Id, Clave and Nombre setters call RaisePropertyChange. The Clase
 * setter does not, and ClaseRender is recomputed on every read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoUsuario : PropertyChange
    {
        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        private ClaseUsuario _clase;
        #endregion Atributos

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set
            {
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

        public ClaseUsuario Clase
        {
            get { return _clase; }
            set
            {
                // Only the field is assigned here, so replacing Clase produces neither a "Clase"
                // nor a "ClaseRender" call.
                _clase = value;
            }
        }

        public string ClaseRender
        {
            get
            {
                // There are three outcomes. A null Clase gives "". A Clase with Id 1 gives
                // "Trabajador". Any other Id, including 0 and negative values, gives "Vendedor".
                if (Clase != null) {
                    if(this.Clase.Id !=1)
                        return "Vendedor";
                    else
                        return "Trabajador";
                }

                return "";
            }
        }
        #endregion Propiedades


        #region Constructores

        public TipoUsuario() { }

        public TipoUsuario(int id)
        {
            this.Id = id;
        }

        #endregion Constructores
    }

    #region Lista
    public class ListaTipoUsuario : System.Collections.ObjectModel.ObservableCollection<TipoUsuario>
    {
        #region Constructores
        public ListaTipoUsuario() : base() { }
        #endregion Constructores
    }

    #endregion Lista        
}
