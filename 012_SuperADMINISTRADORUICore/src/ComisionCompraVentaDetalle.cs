/*
 * Groups the article lines of one commission detail in Detalle and derives display values and
 * totals from them. The constructor starts every instance with an empty
 * ListaComisionCompraVentaDetalleArticulo. Each Render and Total property walks Detalle again on
 * every read, so its result follows the current items, but none of them raises a change
 * notification. Id, ComisionCompraVenta, Orden and Estado call RaisePropertyChange when set, while
 * Detalle does not. ListaComisionCompraVentaDetalle holds these objects in an
 * ObservableCollection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionCompraVentaDetalle : PropertyChange
    {
        #region Constructor

        public ComisionCompraVentaDetalle()
        {
            // The field is always null while the constructor runs, so this branch always runs and
            // every new instance gets an empty list. Detalle can still be set to null later, which
            // is why every derived property checks it.
            if (this.Detalle == null)
            {
                this.Detalle = new ListaComisionCompraVentaDetalleArticulo();
            }
        }

        #endregion Constructor

        #region Propiedades

        private Int64 _id;
        private ComisionCompraVenta _comisionCompraVenta;
        private Int32 _orden;
        private ListaComisionCompraVentaDetalleArticulo _detalle;
        private String _estado;

        #endregion

        #region Accesores

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public ComisionCompraVenta ComisionCompraVenta
        {
            get { return _comisionCompraVenta; }
            set { _comisionCompraVenta = value; RaisePropertyChange("ComisionCompraVenta"); }
        }

        public Int32 Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        public ListaComisionCompraVentaDetalleArticulo Detalle
        {
            get { return _detalle; }
            // Replacing the list makes no RaisePropertyChange call, either for Detalle or for any
            // value derived from it.
            set { _detalle = value; }
        }

        public String Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }

        #endregion

        #region Propiedades Renderizables

        public String ClienteRender
        {
            get
            {
                String cliente = "";
                if (this.Detalle != null)
                {
                    // Takes the first item, in list order, whose ComprobanteVentaClienteNombre is
                    // neither null nor empty, and ignores later names. An empty or null Detalle
                    // yields an empty string.
                    foreach (var item in this.Detalle)
                    {
                        if (!String.IsNullOrEmpty(item.ComprobanteVentaClienteNombre))
                        {
                            cliente = item.ComprobanteVentaClienteNombre;
                            break;
                        }
                    }
                }

                return cliente;
            }
            set
            {

            }
        }

        public String ProveedorRender
        {
            get
            {
                String proveedor = "";
                if (this.Detalle != null)
                {
                    // Applies the same first-non-empty rule as ClienteRender, but to
                    // ComprobanteCompraProveedorNombre.
                    foreach (var item in this.Detalle)
                    {
                        if (!String.IsNullOrEmpty(item.ComprobanteCompraProveedorNombre))
                        {
                            proveedor = item.ComprobanteCompraProveedorNombre;
                            break;
                        }
                    }
                }

                return proveedor;
            }
            set
            {

            }
        }

        public String VentasRender
        {
            get
            {
                String ventas = "";

                List<String> clavesVentas = new List<String>();
                if (this.Detalle != null)
                {
                    // Distinct uses default string equality, so repeats collapse to one entry
                    // while A1 and a1 stay separate. Null, empty and the literal 0 are dropped, so
                    // serie-folios A1, A1, 0, B2 give A1,B2, joined with a comma and no space.
                    foreach (var item in this.Detalle.Select(f => f.VentaSerieFolio).Distinct())
                    {
                        if (!String.IsNullOrEmpty(item) && item != "0")
                        {
                            clavesVentas.Add(item);
                        }
                    }

                }

                if (clavesVentas.Count > 0)
                {
                    ventas = String.Join(",", clavesVentas.ToArray());
                }

                return ventas;
            }
            set
            {

            }
        }

        public String ComprasRender
        {
            get
            {
                String compras = "";

                List<String> clavesCompras = new List<String>();
                if (this.Detalle != null)
                {
                    // Filters and joins CompraSerieFolio the same way VentasRender handles
                    // VentaSerieFolio.
                    foreach (var item in this.Detalle.Select(f => f.CompraSerieFolio).Distinct())
                    {
                        if (!String.IsNullOrEmpty(item) && item != "0")
                        {
                            clavesCompras.Add(item);
                        }
                    }

                }

                if (clavesCompras.Count > 0)
                {
                    compras = String.Join(",", clavesCompras.ToArray());
                }

                return compras;
            }
            set
            {

            }
        }

        public decimal TotalVentas
        {
            get
            {
                decimal total = 0;
                if (this.Detalle != null)
                {
                    // Sums ComprobanteVentaTotal over every item with no filtering. An empty list
                    // sums to 0, which TotalVentasRender shows as 0.00.
                    total = this.Detalle.Select(f => f.ComprobanteVentaTotal).Sum();
                }
                return total;
            }
            set
            {

            }
        }

        public String TotalVentasRender
        {
            get
            {
                // Shows two decimals with grouped thousands in the current culture, for example
                // 15000 as 15,000.00 under an English culture.
                return this.TotalVentas.ToString("#,##0.00");
            }
            set
            {
            }
        }

        public decimal TotalCompras
        {
            get
            {
                decimal total = 0;
                if (this.Detalle != null)
                {
                    // Adds ComprobanteCompraTotal across all items, the same way TotalVentas adds
                    // ComprobanteVentaTotal.
                    total = this.Detalle.Select(f => f.ComprobanteCompraTotal).Sum();
                }
                return total;
            }
            set
            {

            }
        }

        public String TotalComprasRender
        {
            get
            {
                return this.TotalCompras.ToString("#,##0.00");
            }
            set
            {
            }
        }



        public decimal TotalUtilidad
        {
            get
            {
                decimal total = 0;
                if (this.Detalle != null)
                {
                    // Adds each item's own Utilidad. It is not computed here as TotalVentas minus
                    // TotalCompras, so the three totals need not agree.
                    total = this.Detalle.Select(f => f.Utilidad).Sum();
                }
                return total;
            }
            set
            {

            }
        }

        public String TotalUtilidadRender
        {
            get
            {
                return this.TotalUtilidad.ToString("#,##0.00");
            }
            set
            {
            }
        }
        #endregion
    }
    public class ListaComisionCompraVentaDetalle : ObservableCollection<ComisionCompraVentaDetalle>
    {
        public ListaComisionCompraVentaDetalle()
        {

        }
    }
}
