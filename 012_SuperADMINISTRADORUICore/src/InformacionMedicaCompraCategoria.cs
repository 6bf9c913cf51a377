/*
 * Holds a category record with an integer Id and Clave and a Nombre, each setter calling
 * RaisePropertyChange with its property's name. The List class keeps such records in an
 * ObservableCollection, which reports adds and removals but not edits to a record.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionMedicaCompraCategoria : PropertyChange
    {
        /// <summary>
        /// Leaves Id and Clave at 0 and Nombre null until they are set.
        /// </summary>
        public InformacionMedicaCompraCategoria() { }

        #region Declaración de los campos de la clase donde se guarda información
        private int _id;
        private int _clave;
        private string _nombre;
        

        #endregion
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

    }

    #region Colección para la clase ListaInformacionMedicaCompraCategoria
    public class ListaInformacionMedicaCompraCategoria : ObservableCollection<InformacionMedicaCompraCategoria> { }
    #endregion
}
