/*
 * Holds a sale type's Id, Clave and Nombre; each setter stores the value and then calls
 * RaisePropertyChange with the property's name, and the class adds only the implicit parameterless
 * constructor.
 */
using SuperADMINISTRADOR.UI.Core.CustomModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoVenta : PropertyChange
    {
        #region Campos

        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        #endregion
    }
}
