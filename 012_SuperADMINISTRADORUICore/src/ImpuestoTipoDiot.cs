/*
 * Holds an Id, Clave and Nombre entry with change notification, plus a constructor that fills all
 * three at once.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ImpuestoTipoDiot : PropertyChange
    {
        #region Propiedades

        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }


        #endregion

        #region Constructor
        public ImpuestoTipoDiot()
        { }

        /// <summary>
        /// Writes the backing fields directly rather than through the setters, so building an
        /// instance this way raises no change notification.
        /// </summary>
        public ImpuestoTipoDiot(int id, int clave, string nombre, string letra)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }

        #endregion
    }
}
