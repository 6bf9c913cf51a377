/*
 * Binds a purchase per supplier: a supplier, its detail lines and a read-only name for display,
 * each setter raising RaisePropertyChange on assignment.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraProveedor : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private ProveedorDTO _proveedor;
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }


        /// <summary>
        /// Only replacing the whole list raises a notice; adding to or removing from the list does
        /// not go through this setter.
        /// </summary>
        private IList<CompraProveedorDetalle> _detalle;
        public IList<CompraProveedorDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }

        #region Propiedades de Render
        /// <summary>
        /// Reads Proveedor.Nombre directly, so Proveedor must be set first; a null Proveedor throws
        /// NullReferenceException.
        /// </summary>
        public string ProveedorNombre
        {
            get { return this.Proveedor.Nombre; }
        }
        #endregion

    }


    public class ListaCompraProveedor : ObservableCollection<CompraProveedor>
    {

    }

}
