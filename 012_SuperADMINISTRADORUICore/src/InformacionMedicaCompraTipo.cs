/*
 * Holds one InformacionMedicaCompraTipo entry with an Id, an int Clave and a Nombre. Each setter
 * stores the value and then calls the inherited RaisePropertyChange with the property's name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionMedicaCompraTipo : PropertyChange
    {
        #region Propiedades
        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave is a separate int from Id, and nothing here requires either one to be unique.
        /// </summary>
        private int _clave;
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
         #endregion
        #region Constructor
        public InformacionMedicaCompraTipo()
        {

        }
        #endregion
    }
}
