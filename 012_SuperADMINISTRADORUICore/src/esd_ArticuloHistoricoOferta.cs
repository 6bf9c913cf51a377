/*
 * Describes one past offer period for an article: start and end dates, base price, discount
 * percentage and offer price, each stored as given and notified by name. The Render getters turn
 * them into display text. They hide unset dates and zero percentages as empty strings and show
 * zero prices as 0.00. Nothing here computes Precio from PrecioBase and PorcentajeDescuento.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloHistoricoOferta : PropertyChange
    {
        private DateTime _desde;
        public DateTime Desde {
            get { return _desde; }
            set { _desde = value; RaisePropertyChange("Desde"); }
        }
        private DateTime _hasta;
        public DateTime Hasta
        {
            get { return _hasta; }
            set { _hasta = value; RaisePropertyChange("Hasta"); }
        }
        private decimal _precioBase;
        private decimal _porcentajeDescuento;
        public decimal PorcentajeDescuento
        { 
            get { return this._porcentajeDescuento; }
            set { this._porcentajeDescuento = value; RaisePropertyChange("PorcentajeDescuento"); }
        }

        public decimal PrecioBase {
            get { return _precioBase; }
            set { _precioBase = value; RaisePropertyChange("PrecioBase"); }
        }

        private decimal _precio;
        public decimal Precio {
            get { return _precio; }
            set { _precio = value; RaisePropertyChange("Precio"); }
        }

        public ArticuloHistoricoOferta()
        {
        }

        public string RenderDesde
        {
            get {
                DateTime fecha = this.Desde;
                // new DateTime(1,1,1) equals DateTime.MinValue, the default of an unset field, so
                // an unassigned date shows blank instead of 01/01/0001.
                if (fecha.Equals(new DateTime(1,1,1))) {
                    return "";
                }
                return this.Desde.ToString("dd/MM/yyyy"); 
            }
        }

        public string RenderHasta
        {
            get {
                DateTime hasta = this.Hasta;
                if (hasta.Equals(new DateTime(1, 1, 1)))
                {
                    return "";
                }
                return this.Hasta.ToString("dd/MM/yyyy");
            }
        }

        public string RenderPrecioBase
        {
            get { 
                decimal precio = this.PrecioBase;
                // A zero price prints as 0.00, while any other price gets six decimals, so 12.5
                // gives 12.500000 and 1234 gives 1,234.000000.
                if (precio.Equals(0)) {
                    return "0.00";
                }
                return this.PrecioBase.ToString("#,##0.000000");
            }
        }

        public string RenderPrecioOferta {
            get { 
                decimal precio =this.Precio;
                if (precio.Equals(0)) {
                    return "0.00";
                }
                return this.Precio.ToString("#,##0.000000");
            }
        } 

        public string RenderPorcenta
        {
            get {
                decimal porcentaje = this.PorcentajeDescuento;
                if (porcentaje.Equals(0)) {
                    return "";
                }
                // A non-zero percentage gets two decimals and no thousands grouping, so 15 gives
                // 15.00 and 7.126 gives 7.13; zero shows blank.
                return this.PorcentajeDescuento.ToString("##0.00");
            }
        }
    }

    public class ListaArticuloHistoricoOferta : ObservableCollection<ArticuloHistoricoOferta>
    {

    }
}
