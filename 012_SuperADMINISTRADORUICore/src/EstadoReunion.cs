/*
 * Plain holder for a meeting state's integer id, integer key and name. It has no base class and
 * its setters raise no change notification. ListaEstadoReunion keeps these objects in an
 * ObservableCollection that reports additions and removals.
 */
using System.Collections.ObjectModel; 

namespace SuperADMINISTRADOR.UI.Core
{
    public class EstadoReunion 
    {
        #region Campos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
        #region Constructor
        public EstadoReunion() { }
        #endregion
    }
    public class ListaEstadoReunion : ObservableCollection<EstadoReunion> { }
}
