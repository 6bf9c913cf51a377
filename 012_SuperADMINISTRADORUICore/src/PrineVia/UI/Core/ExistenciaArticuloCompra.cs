/*
 * Holds one stock row for an article at a company, branch and warehouse, together with a cost, for
 * binding in a purchase view. Each setter raises a change notification through RaisePropertyChange
 * from PropertyChange, except the Costo setter. The two text properties format the numeric values
 * again on every read.
 */
using System;
using System.Collections.ObjectModel;
using PrineVia;

namespace PrineVia.UI.Core
{
    public class ExistenciaArticuloCompra : PropertyChange
    {
        private Int32 _id;
        private Int32 _claveSucursal;
        private Int32 _claveEmpresa;
        private string _nombreSucursal;
        private Int32 _claveAlmacen;
        private string _nombreAlmacen;
        private decimal _existencia;
        private decimal _costo;
        /// <summary>
        /// Disponible desde doctoArticulo
        /// </summary>
        public decimal Costo
        {
            get
            {
                return _costo;
            }
            set
            {
                // Costo raises no notification, so a bound view of Costo or CostoPromedioRender
                // shows a new value only when it reads the property again.
                _costo = value;
            }
        }
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public Int32 ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; RaisePropertyChange("ClaveEmpresa"); }
        }
        public Int32 ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; RaisePropertyChange("ClaveSucursal"); }
        }
        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; RaisePropertyChange("NombreSucursal"); }
        }
        public Int32 ClaveAlmacen
        {
            get { return _claveAlmacen; }
            set { _claveAlmacen = value; RaisePropertyChange("ClaveAlmacen"); }
        }
        public string NombreAlmacen
        {
            get { return _nombreAlmacen; }
            set { _nombreAlmacen = value; RaisePropertyChange("NombreAlmacen"); }
        }
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; RaisePropertyChange("Existencia"); }
        }
        /// <summary>
        /// Renderiza la propiedad Existencia
        /// </summary>
        public string ExistenciaMas
        {
            get
            {
                // The custom format groups thousands and keeps two to six decimals, using the
                // current culture's separators. For example, 1234.5 gives "1,234.50" and 0.1234567
                // gives "0.123457". Setting Existencia raises only "Existencia", not
                // "ExistenciaMas".
                return this.Existencia.ToString("#,##0.00####");
            }

        }
        public string CostoPromedioRender
        {
            // Same format as ExistenciaMas, applied to Costo.
            get { return this.Costo.ToString("#,##0.00####"); }
        }
    }
    /// <summary>
    /// Adds nothing to ObservableCollection. Adding, removing or replacing items raises the base
    /// class's collection-change events.
    /// </summary>
    public class ListaExistenciaArticuloCompra : ObservableCollection<ExistenciaArticuloCompra>
    {
    }


}
