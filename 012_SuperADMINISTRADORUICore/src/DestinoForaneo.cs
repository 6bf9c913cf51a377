/*
 * Holds one record that pairs an id, an EmpresaDTO and a SucursalDTO with a detail list. Every
 * setter passes its property name to RaisePropertyChange. ListaDestinoForaneo gathers these
 * records in an ObservableCollection.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class DestinoForaneo : PropertyChange
    {
        #region ================= Variables
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ListaDestinoForaneoDetalle _detalle;
        #endregion

        #region ============= Propieadades

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        /// <summary>
        /// The SucursalDTO is exposed and notified under the name Clave, so bindings must use
        /// Clave.
        /// </summary>
        public SucursalDTO Clave
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Clave"); }
        }
        public ListaDestinoForaneoDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }
        #endregion

        #region ================= Constructores
        public DestinoForaneo()
        {
            // Gives every new record an empty detail list, so Detalle starts non-null.
            this.Detalle = new ListaDestinoForaneoDetalle();
        }
        #endregion


    }
    public class ListaDestinoForaneo : ObservableCollection<DestinoForaneo> { }
}
