/*
 * Bindable indicator type identified by Id, Clave and Nombre; each setter calls
 * RaisePropertyChange with its property name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipodeIndicador : PropertyChange
    {
        #region Campos

        private int _id;
        private int _clave;
        private string _nombre;

        #endregion

        #region Constructores

        public TipodeIndicador() { }

        /// <summary>
        /// Sets Id through the property, so RaisePropertyChange("Id") runs during construction;
        /// Clave stays 0 and Nombre null.
        /// </summary>
        public TipodeIndicador(int id)
        {
            Id = id;
        }

        #endregion

        #region Propiedades
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }
        #endregion
    }
}
