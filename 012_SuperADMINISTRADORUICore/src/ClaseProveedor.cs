/*
 * Bindable supplier-class record with an Id, a numeric Clave and a Nombre; each setter raises a
 * change notification through the PropertyChange base.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ClaseProveedor : PropertyChange
    {
        #region MIEMBROS

        private int _id;
        private int _clave ;
        private string _nombre;
        
        #endregion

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
        #endregion

        

        public ClaseProveedor() { }
        /// <summary>
        /// Assigns through the Id setter, so construction also raises the Id notification.
        /// </summary>
        public ClaseProveedor(int id)
        {
            this.Id = id;
        }
    }
}
