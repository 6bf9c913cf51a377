/*
 * Holds one row of a purchase detail: the article, company, branch and supplier objects, the
 * purchase date, series and folio, supplier invoice text, and the quantity, total, cost and
 * replacement-cost amounts. Most setters store the value and then pass the property name to
 * RaisePropertyChange; Serie does not. The read-only text properties are recomputed on every read
 * from the backing objects. Because they raise no notification of their own, setting Empresa
 * announces only "Empresa" and not "EmpresaNombre". ListaCompraProveedorDetalle groups rows in an
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraProveedorDetalle : PropertyChange
    {
        private int _id;
        private ArticuloDTO _articulo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProveedorDTO _proveedor;
        private DateTime _fechaCompra;
        private long _folio;
        private string _serie;
        private string _facturaProveedor;

        private decimal _cantidad;
        private decimal _total;
        private decimal _costo;
        private decimal _costoReposicion;
        
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The literal must match the property name exactly. Renaming a property means
                // updating its string too.
                RaisePropertyChange("Id");
            }
        }
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string EmpresaClave
        {
            // Reads through Empresa with no null check, unlike ArticuloNombre, so reading it while
            // Empresa is null throws NullReferenceException. The same holds for EmpresaNombre,
            // SucursalClave, SucursalNombre and ProveedorNombre.
            get { return this.Empresa.Clave.ToString(); }
        }

        public string EmpresaNombre
        {
            get { return this.Empresa.Nombre; }
        }


        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string SucursalClave
        {
            get { return this.Sucursal.Clave.ToString(); }
        }

        public string SucursalNombre
        {
            get { return this.Sucursal.Nombre; }
        }

        public string ArticuloNombre
        {
            get 
            {
                // Returns the empty string instead of throwing when no article is set.
                if (Articulo != null)
                {
                    return Articulo.Nombre;
                }
                else
                {
                    return "";
                }
                
            }
        }
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }
        public DateTime FechaCompra
        {
            get { return _fechaCompra; }
            set
            {
                _fechaCompra = value;
                RaisePropertyChange("FechaCompra");
 
            }
        }

        public string Fecha
        {
            // ToShortDateString follows the current culture's short date pattern, so the same date
            // can render differently under different regional settings.
            get { return this.FechaCompra.ToShortDateString(); }
        }

        public long Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        public string Serie
        {
            get { return _serie; }
            // Unlike the other setters, this one raises no change notification, so neither Serie
            // nor SerieFolio is announced when the series changes.
            set { _serie = value; }
        }

        public string SerieFolio
        {
            // Concatenates with no separator: Serie "A" and Folio 125 give "A125". A null Serie
            // counts as empty, giving "125".
            get { return Serie + this.Folio.ToString(); }
        }
        
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set
            {
                _facturaProveedor = value;
                RaisePropertyChange("FacturaProveedor");
            }
        }

        public string ProveedorNombre
        {
            get { return this.Proveedor.Nombre; }
        }
        
        private string FechaFormateada
        {
            // Produces the same text as Fecha. Being private, it is reachable only from inside
            // this class.
            get { return this.FechaCompra.ToShortDateString(); }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set
            {
                _cantidad = value;
                RaisePropertyChange("Cantidad");
            }
        }

        /// <summary>
        /// Total is stored, not computed from Cantidad and Costo. Setting one leaves the others
        /// unchanged.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
                RaisePropertyChange("Total");
            }
        }

        public decimal Costo
        {
            get { return _costo; }
            set
            {
                _costo = value;
                RaisePropertyChange("Costo");
            }
        }

        public decimal CostoReposicion
        {
            get { return _costoReposicion; }
            set
            {
                _costoReposicion = value;
                RaisePropertyChange("CostoReposicion");
            }
        }
    }

    /// <summary>
    /// ObservableCollection raises collection-change notifications on add, remove and replace,
    /// separately from each row's own property notifications.
    /// </summary>
    public class ListaCompraProveedorDetalle : ObservableCollection<CompraProveedorDetalle> { }
}
