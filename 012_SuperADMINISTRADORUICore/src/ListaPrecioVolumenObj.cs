/*
 * Models volume price lists: a header with detail rows and branch rows, a flat row type carrying
 * prices to apply per line and article, and observable collections of each. Only the header raises
 * change notices; the detail, branch and apply rows are plain auto-property objects. Detail and
 * branch rows point back to their header, but nothing here sets that link when a row is added, so
 * callers must keep both sides consistent.
 */
using System;
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPrecioVolumen : PropertyChange
    {
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        private int _id;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        private int _clave;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        private string _nombre;
        public bool Activa
        {
            get { return _activa; }
            set
            {
                _activa = value;
                RaisePropertyChange("Activa");
            }
        }
        private bool _activa;
        /// <summary>
        /// Detalle and Sucursales start as null and raise no notice, so a new header needs both
        /// collections created before any rows are added.
        /// </summary>
        public ListaListaPrecioVolumenDetalle Detalle { get; set; }
        public ListaListaPrecioVolumenSucursalDetalle Sucursales { get; set; }
    }
    public class ListaPrecioVolumenDetalle
    {
        public int Id { get; set; }
        public Linea Linea { get; set; }
        public decimal Kilos { get; set; }
        public ListaDePrecio ListaDePrecio { get; set; }
        public ListaPrecioVolumen ListaPrecioVolumen { get; set; }
        public string LineaRender
        {
            get
            {
                if (Linea != null)
                {
                    // When Linea is set, its LineaImpresion must not be null, because TrimEnd is
                    // called on it. For LineaImpresion "AB  " and Nombre "X" the result is "AB X".
                    // A null Nombre leaves "AB ", since concatenating null adds nothing.
                    return Linea.LineaImpresion.TrimEnd() + " " + Linea.Nombre;
                }
                return "";
            }
        }
        public string KilosRender
        {
            get
            {
                // Uses the same two-to-six-decimal grouped format, so 1500 shows as "1,500.00" in
                // a culture with comma groups and period decimals.
                return Kilos.ToString("#,##0.00####");
            }
        }
    }
    public class ListaPrecioVolumenSucursalDetalle
    {
        public int Id { get; set; }
        public SucursalDTO Sucursal { get; set; }
        public ListaPrecioVolumen ListaPrecioVolumen { get; set; }
    }
    public class ListaPrecioVolumenAplicar
    {
        public int IdLinea { get; set; }
        public long IdArticulo { get; set; }
        public decimal Kilos { get; set; }
        public decimal PrecioAplicar { get; set; }
        public decimal PrecioMinimo { get; set; }
    }
    public class ListaListaPrecioVolumenAplicar : ObservableCollection<ListaPrecioVolumenAplicar>
    {
    }
    public class ListaListaPrecioVolumen : ObservableCollection<ListaPrecioVolumen>
    {
    }
    public class ListaListaPrecioVolumenDetalle : ObservableCollection<ListaPrecioVolumenDetalle>
    {
    }
    public class ListaListaPrecioVolumenSucursalDetalle : ObservableCollection<ListaPrecioVolumenSucursalDetalle>
    {
    }
}
