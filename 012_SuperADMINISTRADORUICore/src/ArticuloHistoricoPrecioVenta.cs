/*
 * Holds one dated sale-price record for an article: an Id, a start date, a base price, the
 * applicable tax, a price table and the owning ArticuloServicio. Each setter stores the value and
 * then calls the inherited RaisePropertyChange with the property name. Two read-only render
 * properties turn the date and the price into display strings. A list type collects records in an
 * ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class ArticuloHistoricoPrecioVenta : PropertyChange
    {
        
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private DateTime _desde;
        public DateTime Desde { get { return _desde; } set { _desde = value; RaisePropertyChange("Desde"); } }

        private decimal _precioBase;
        public decimal PrecioBase { get { return _precioBase; } set { _precioBase = value; RaisePropertyChange("PrecioBase"); } }

        private ArticuloImpuestoAplicable _impuesto;
        public ArticuloImpuestoAplicable Impuesto { get { return _impuesto; } set { _impuesto = value; RaisePropertyChange("Impuesto"); } }

        private IList<ArticuloTablaPrecio> _tablaPrecio;
        public IList<ArticuloTablaPrecio> TablaPrecio { get { return _tablaPrecio; } set { _tablaPrecio = value; RaisePropertyChange("TablaPrecio"); } }
        
        private ArticuloServicio _articulo;
        public ArticuloServicio Articulo { get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); } }


        #region Helper Properties

        public string RenderDesde
        {
            get 
            {
                DateTime valor = Desde;
                // A DateTime left at its default (year 1) renders as an empty string; any other
                // value is shown as day/month/four-digit year.
                if (valor == new DateTime(1, 1, 1)) { return ""; }
                return Desde.ToString("dd/MM/yyyy"); 
            }
        }
        
        public string RenderPrecioBase
        {
            get
            {
                decimal valor = PrecioBase;
                // Zero is shown as "0.00"; any other value gets group separators and six decimals
                // in the current culture, e.g. 1234.5 gives "1,234.500000" under en-US.
                if(valor == 0.00m) { return "0.00"; }
                return PrecioBase.ToString("#,##0.000000");
            }
        }

        #endregion



        #region Constructores
        public ArticuloHistoricoPrecioVenta()
        {
            // A fresh instance has Desde at DateTime's default, whose Year is 1, so this always
            // stamps the current local time. The id constructor skips this step and leaves Desde
            // at the default, which RenderDesde shows as empty.
            if (Desde.Year == 1)
            {
                Desde = DateTime.Now;
            }

            if (Articulo == null)
            {
                Articulo = new ArticuloServicio();
            }

            if (Impuesto == null)
            {
                Impuesto = new ArticuloImpuestoAplicable();
            }

        }

        private object _lista;
        public void SetearLista(object lista)
        {
            _lista = lista;
        }

        public ArticuloHistoricoPrecioVenta(int id)
        {
            // Unlike the parameterless constructor, this one also creates an empty TablaPrecio
            // list.
            Id = id;

            if (Articulo == null)
            {
                Articulo = new ArticuloServicio();
            }

            if (Impuesto == null)
            {
                Impuesto = new ArticuloImpuestoAplicable();
            }

            if (TablaPrecio == null)
            {
                TablaPrecio = new List<ArticuloTablaPrecio>();
            }
        }
        #endregion
    }

    public class ListaArticuloHistoricoPrecioVenta : ObservableCollection<ArticuloHistoricoPrecioVenta>
    {
        public ListaArticuloHistoricoPrecioVenta()
        {

        }
    }
}
