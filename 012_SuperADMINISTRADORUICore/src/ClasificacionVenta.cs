/*
 * Holds a sale classification type with id, key, name, a classification text and a decimal factor,
 * and defines an observable list of them. Setters call RaisePropertyChange after storing the
 * value.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ClasificacionVentaTipos : PropertyChange
    {

        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        private string _clasificacion;
        private decimal _factor;
        #endregion

        #region Propiedades Adicionales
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

        public string Clasificacion
        {
            get { return _clasificacion; }
            set { _clasificacion = value; RaisePropertyChange("Clasificacion"); }
        }

        /// <summary>
        /// Factor is a decimal with no range check, and it starts at zero.
        /// </summary>
        public decimal Factor
        {
            get { return _factor; }
            set { _factor = value; RaisePropertyChange("Factor"); }
        }
        
        #endregion

        public ClasificacionVentaTipos() { }

        /// <summary>
        /// Writes the fields directly instead of going through the setters, so no change call is
        /// raised while building. Clasificacion and Factor keep null and zero.
        /// </summary>
        public ClasificacionVentaTipos(int id, int clave, string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }
    }

    public class ListaClasificacionVentaTipos : ObservableCollection<ClasificacionVentaTipos>
    {
        public ListaClasificacionVentaTipos()
        { }

    }

    
}
