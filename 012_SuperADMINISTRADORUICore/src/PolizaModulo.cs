/*
 * Holds Id, Clave and Nombre as plain get/set properties with no base class and no change
 * notification, so a bound view is not told when a property is reassigned; only additions and
 * removals on ListaPolizaModulo are announced.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PolizaModulo
    {
        #region Atributos

        private int _id;
        private int _clave;
        private string _nombre;
       
        #endregion

        #region Propiedades

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }

        #endregion
    }

    public class ListaPolizaModulo : ObservableCollection<PolizaModulo>
    {

    }
}
