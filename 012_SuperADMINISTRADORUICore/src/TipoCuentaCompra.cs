/*
 * Holds a purchase account type's Id, Clave, Nombre and ImporteTomar, each setter storing the
 * value and then calling RaisePropertyChange with the property's name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCuentaCompra : PropertyChange
    {
        #region Campos

        private int _id;
        private int _clave;
        private string _nombre;
        private string _importeTomar;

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

        /// <summary>
        /// Text, not a number; it is stored without parsing.
        /// </summary>
        public string ImporteTomar
        {
            get { return _importeTomar; }
            set { _importeTomar = value; RaisePropertyChange("ImporteTomar"); }
        }
        #endregion

        #region Constructores
        public TipoCuentaCompra()
        {
        }
        /// <summary>
        /// Sets Id through the property, so RaisePropertyChange("Id") runs inside the constructor;
        /// other fields keep 0 or null.
        /// </summary>
        public TipoCuentaCompra(int id)
        {
            Id = id;
        }
        #endregion
    }
}
