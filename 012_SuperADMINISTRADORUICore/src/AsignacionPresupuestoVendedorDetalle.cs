/*
 * Describes one seller's budget line linked to an AsignacionPresupuestoVendedor: the seller, the
 * branch and the amount. Stored properties call RaisePropertyChange on set. The render properties
 * derive display text from them on each read and discard any value assigned to them.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;
    
    public class AsignacionPresupuestoVendedorDetalle : PropertyChange
    {
        public AsignacionPresupuestoVendedorDetalle()
        {
        }

        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private UsuarioDTO _vendedor;
        public UsuarioDTO Vendedor
        {
            get
            {
                return _vendedor;
            }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }

        /// <summary>
        /// Returns the seller's Nombre, or an empty string when no Vendedor is set; setting
        /// Vendedor raises a notification only under the name "Vendedor".
        /// </summary>
        public string VendedorNombre
        {
            get
            {
                string vendedor = "";
                if (Vendedor != null)
                {
                    vendedor = Vendedor.Nombre;
                }
                return vendedor;
            }
            set
            { }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }
        /// <summary>
        /// Same pattern as VendedorNombre: the branch's Nombre, or an empty string when Sucursal is
        /// null.
        /// </summary>
        public string SucursalRender
        {
            get
            {
                string sucursal = "";
                if (this.Sucursal != null)
                {
                    sucursal = this.Sucursal.Nombre;
                }
                return sucursal;
            }
            set { }
        }


        private decimal _presupuesto;
        public decimal Presupuesto { get { return _presupuesto; } set { _presupuesto = value; RaisePropertyChange("Presupuesto"); } }
        /// <summary>
        /// Two decimals with group separators, e.g. 15000 gives "15,000.00" under en-US; the empty
        /// setter ignores writes.
        /// </summary>
        public string PresupuestoRender { get { return _presupuesto.ToString("#,##0.00"); } set { } }


        private AsignacionPresupuestoVendedor _asignacionPresupuesto;
        public AsignacionPresupuestoVendedor AsignacionPresupuesto
        {
            get
            {
                return _asignacionPresupuesto;
            }
            set
            {
                _asignacionPresupuesto = value;
                RaisePropertyChange("AsignacionPresupuesto");
            }
        }

    }

    /// <summary>
    /// Observable list of detail lines; it adds nothing beyond its base collection.
    /// </summary>
    public class ListaAsignacionPresupuestoVendedorDetalle : ObservableCollection<AsignacionPresupuestoVendedorDetalle>
    {
        public ListaAsignacionPresupuestoVendedorDetalle()
        {
        }
    }
}
