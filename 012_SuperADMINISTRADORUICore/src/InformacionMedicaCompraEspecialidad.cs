/*
 * Holds one specialty catalog entry with Id, Clave and Nombre. Each setter passes its property
 * name to RaisePropertyChange, and ListaInformacionMedicaCompraEspecialidad collects the entries.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase para Información Médica Compra Especialidad
    /// </summary>
    public class InformacionMedicaCompraEspecialidad : PropertyChange
    {
        #region Variables Privadas
        private int _id;
        private int _clave;
        private String _nombre;
        #endregion
        
        #region Propiedades Publicas
        /// <summary>
        /// Id and Clave are separate integers. This class does not check either for uniqueness or
        /// range.
        /// </summary>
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
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        #endregion
    }
    public class ListaInformacionMedicaCompraEspecialidad : System.Collections.ObjectModel.ObservableCollection<InformacionMedicaCompraEspecialidad>
    {
        public ListaInformacionMedicaCompraEspecialidad()
        { }
    }
}
