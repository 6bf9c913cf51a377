/*
 * Bindable lot status type with Id, Clave and Nombre; setters store the value and then call
 * RaisePropertyChange with the property name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TiposdeEstatusdeLotes : PropertyChange
    {
        #region Campos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Constructores

        public TiposdeEstatusdeLotes() { }
        /// <summary>
        /// Writes the fields directly, so construction makes no RaisePropertyChange call, unlike
        /// setting the same values through the properties afterwards.
        /// </summary>
        public TiposdeEstatusdeLotes(int id,int clave,string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }

        #endregion

        #region Propiedades
        public int Id { get { return _id; } set { _id = value ; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value ; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value ; RaisePropertyChange("Nombre"); } }

        #endregion
    }
}
