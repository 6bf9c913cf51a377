using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The inconsistencies of the conciliation with the tax authority's metadata (015 ctrlConciliacionSAT,
    /// Fiscal/ImprimirResumenConciliacion, key ResumenConciliacionXML): each kind of CFDI with its numbers and amounts here
    /// and at the SAT, then the CFDI listed as its errors (UUID, total).
    /// </summary>
    public class rptResumenConciliacionXML : rptCatalogoColumnas
    {
        public rptResumenConciliacionXML()
            : base("Renglones:", "Efecto|Efecto|0.7", "Vigentes|Vigentes|0.55", "Vig. SAT|VigentesSAT|0.55", "Cancel.|Cancelados|0.55",
                "Canc. SAT|CanceladosSAT|0.6", "Imp. vigentes|ImporteVigentes|0.9|#,##0.00", "Imp. vig. SAT|ImporteVigentesSAT|0.9|#,##0.00",
                "UUID|UUID|2.1", "Total|Total|0.7|#,##0.00")
        {
            ReportStart += (s, a) =>
            {
                var renglones = new List<Renglon>();
                foreach (ResumenConciliacion r in (IEnumerable)DataSource ?? new ResumenConciliacion[0])
                {
                    renglones.Add(new Renglon { Efecto = r.EfectoComprobante, Vigentes = r.NumeroVigentes.ToString(), VigentesSAT = r.NumeroVigentesSAT.ToString(),
                        Cancelados = r.NumeroCancelados.ToString(), CanceladosSAT = r.NumeroCanceladosSAT.ToString(), ImporteVigentes = r.ImporteVigentes,
                        ImporteVigentesSAT = r.ImporteVigentesSAT });
                    if (r.ListaErrores != null)
                        foreach (var error in r.ListaErrores)
                            renglones.Add(new Renglon { Efecto = r.EfectoComprobante, UUID = error.UUID, Total = error.Total });
                }
                DataSource = renglones;
            };
        }

        /// <summary>A kind's summary (no UUID) or one of its CFDI in error (only its UUID and total).</summary>
        public class Renglon
        {
            public string Efecto { get; set; }
            public string Vigentes { get; set; }
            public string VigentesSAT { get; set; }
            public string Cancelados { get; set; }
            public string CanceladosSAT { get; set; }
            public decimal? ImporteVigentes { get; set; }
            public decimal? ImporteVigentesSAT { get; set; }
            public string UUID { get; set; }
            public decimal? Total { get; set; }
        }
    }
}
