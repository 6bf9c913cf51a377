/*
 * Pairs an Id, Clave and Nombre with a ReporteCuentaPorCobrar reference, all set through
 * properties that call RaisePropertyChange. The List class gathers these entries in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class OrdenadoPrimeroDetalleCuentaPorCobrar : PropertyChange
    {
        /// <summary>
        /// All fields start at their defaults, so ReporteCuentaPorCobrar is null until it is
        /// assigned.
        /// </summary>
        public OrdenadoPrimeroDetalleCuentaPorCobrar()
        {
        }

        #region Declaración de los campos de la clase donde se guarda información
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteCuentaPorCobrar _reporteCuentaPorCobrar;

        #endregion

        #region Declaración de Propiedades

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
        /// Holds a reference to the report object. Only replacing it raises a change here; edits
        /// made inside the referenced object do not pass through this setter.
        /// </summary>
        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar
        {
            get { return _reporteCuentaPorCobrar; }
            set { _reporteCuentaPorCobrar = value; RaisePropertyChange("ReporteCuentaPorCobrar"); }
        }

        #endregion  
    }

    #region Colección del objeto ListaOrdenadoPrimeroDetalleCuentaPorCobrar
    public class ListaOrdenadoPrimeroDetalleCuentaPorCobrar : ObservableCollection<OrdenadoPrimeroDetalleCuentaPorCobrar>
    {
    }
    #endregion
}
