/*
 * Serie, Folio, Total and FormaPago of one sale entry, with SerieFolio and TotalRender computed on
 * each read.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaAgrupada
    {
        public String Serie { get; set; }
        public Int64 Folio { get; set; }
        public decimal Total { get; set; }

        public String SerieFolio
        {
            // A null Serie adds nothing, so Folio 42 alone gives 42.
            get { return this.Serie + this.Folio.ToString(); }
        }

        public String TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
        }

        public string FormaPago { get; set; }
    }

}
