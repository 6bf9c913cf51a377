/*
 * Holds cost and price figures for an item as bindable properties: last cost and its purchase
 * date, purchase cost, global stock, public price and its change date, average cost and price-list
 * cost. Each setter stores the value and then calls RaisePropertyChange with the property's name.
 * Nothing here derives one figure from another or checks ranges, so keeping the figures consistent
 * is up to the caller.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;

 
    public class CompraCosto : PropertyChange
    {
        /// <summary>
        /// Each backing field keeps its default until a setter runs: zero for the decimals and
        /// DateTime.MinValue for the dates.
        /// </summary>
        private decimal _ultimoCosto;
        private DateTime _fecUltComp;
        private decimal _costoCompra;
        private decimal _existenciaGlobal;
        private decimal _precioPublico;
        private DateTime _fechaCambio;
        private decimal _costoPromedio;
        private decimal _costoListaPrecio;

        public decimal PrecioPublico
        {
            get { return _precioPublico; }
            set
            {
                _precioPublico = value;
                RaisePropertyChange("PrecioPublico");
            }
        }

        public DateTime FechaCambio
        {
            get { return _fechaCambio; }
            set
            {
                _fechaCambio = value;
                RaisePropertyChange("FechaCambio");
            }
        }

        public decimal UltimoCosto
        {
            get
            {
                return this._ultimoCosto;
            }

            set
            {
                this._ultimoCosto = value;
                this.RaisePropertyChange("UltimoCosto");
            }
        }

        /// <summary>
        /// The setter comes before the getter here; the order has no effect, and assignment still
        /// notifies as "FecUltComp".
        /// </summary>
        public DateTime FecUltComp
        {
            set
            {
                this._fecUltComp = value;
                this.RaisePropertyChange("FecUltComp");
            }

            get
            {
                return this._fecUltComp;
            }
        }

        public decimal CostoCompra
        {
            set
            {
                this._costoCompra = value;
                this.RaisePropertyChange("CostoCompra");
            }

            get
            {
                return this._costoCompra;
            }
        }

        public decimal ExistenciaGlobal
        {
            set
            {
                this._existenciaGlobal = value;
                this.RaisePropertyChange("ExistenciaGlobal");
            }

            get
            {
                return this._existenciaGlobal;
            }
        }

        /// <summary>
        /// Stored as given; it is not computed from UltimoCosto, CostoCompra or ExistenciaGlobal.
        /// </summary>
        public decimal CostoPromedio
        {
            get { return _costoPromedio; }
            set
            {
                _costoPromedio = value;
                RaisePropertyChange("CostoPromedio");
            }
        }

        public decimal CostoListaPrecio
        {
            get { return _costoListaPrecio; }
            set
            {
                _costoListaPrecio = value;
                RaisePropertyChange("CostoListaPrecio");
            }
        }
    }
}
