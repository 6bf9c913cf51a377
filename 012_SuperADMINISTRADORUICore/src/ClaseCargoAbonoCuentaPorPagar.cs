/*
 * Holds one record with an integer Id and Clave, a Nombre and a fourth text value, with each
 * public setter calling RaisePropertyChange with its own property name. The empty List class keeps
 * such records in an ObservableCollection, which reports adds and removals but not edits inside a
 * record.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ClaseCargoAbonoCuentaPorPagar : PropertyChange
    {
        #region Declaración de los campos de la clase donde se guarda información
        private int _id;
        private int _clave;
        private string _nombre, _letra;
        #endregion

        #region Declaración de Propiedades
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }
        #endregion

        #region Constructor
        public ClaseCargoAbonoCuentaPorPagar() { }
        /// <summary>
        /// Writes the fields directly, so no RaisePropertyChange call happens while the object is
        /// built. The letra argument is kept only in _letra, which no property exposes.
        /// </summary>
        public ClaseCargoAbonoCuentaPorPagar(int id, int clave, string nombre, string letra)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
            _letra = letra;
        }
        #endregion
    }

    #region Colección del objeto ListaClaseCargoAbonoCuentaPorPagar
    public class ListaClaseCargoAbonoCuentaPorPagar : ObservableCollection<ClaseCargoAbonoCuentaPorPagar>
    {
    }
    #endregion
}
