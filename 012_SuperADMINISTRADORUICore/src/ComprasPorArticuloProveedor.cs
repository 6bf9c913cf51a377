/*
 * Holds one purchase line record: company and branch keys with names, article key and name, a
 * date, document references and four decimal amounts. The date and each amount have a ...Render
 * property that formats the stored value on every read, giving ready text for display columns.
 * Although the class derives from PropertyChange, none of its setters calls RaisePropertyChange,
 * so edits to a row are not announced. ListaComprasPorArticuloProveedor reports only rows being
 * added or removed.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComprasPorArticuloProveedor : PropertyChange
    {
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private string _articuloclave;
        private string _articuloNombre;
        private DateTime _fecha;
        private string _serieFolio;
        private string _facturaProveedor;
        private decimal _cantidad;
        private decimal _costo;
        private decimal _total;
        private decimal _costoResposicion;

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public string Articuloclave
        {
            get { return _articuloclave; }
            set { _articuloclave = value; }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string FechaRender
        {
            get
            {
                // Pads day and month to two digits, e.g. day 5 of month 3 renders as "05/03/"
                // followed by the four-digit year. The slash is replaced by the culture's date
                // separator, and an unset Fecha (the DateTime default) shows "01/01/0001".
                return Fecha.ToString("dd/MM/yyyy");
            }
        }

        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public string CantidadRender
        {
            get
            {
                // Uses the same "#,##0.00" pattern as the other amounts, so a quantity of 3 shows
                // "3.00" under an English culture and fractional units are rounded to two places.
                return Cantidad.ToString("#,##0.00");
            }
        }

        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        public string CostoRender
        {
            get
            {
                return Costo.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Stored as given, not computed from Cantidad times Costo, so the three values can
        /// disagree if they are set separately.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public string TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
        }

        public decimal CostoResposicion
        {
            get { return _costoResposicion; }
            set { _costoResposicion = value; }
        }

        public string CostoResposicionRender
        {
            get
            {
                return CostoResposicion.ToString("#,##0.00");
            }
        }
    }

    public class ListaComprasPorArticuloProveedor : ObservableCollection<ComprasPorArticuloProveedor> { }
}
