using System.Collections.Generic;

namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Concepto del complemento Estado de Cuenta de Combustibles del SAT (nodo ConceptoEstadoDeCuentaCombustible):
    /// una carga de combustible con sus traslados.
    /// </summary>
    public class ConceptoEstadoDeCuentaCombustible
    {
        public ConceptoEstadoDeCuentaCombustible()
        {
            Traslados = new List<TrasladoEstadoDeCuentaCombustible>();
        }

        public string Identificador { get; set; }
        public string Fecha { get; set; }
        public string Rfc { get; set; }
        public string ClaveEstacion { get; set; }
        public string TipoCombustible { get; set; }
        public string NombreCombustible { get; set; }
        public string FolioOperacion { get; set; }
        public decimal Cantidad { get; set; }
        public decimal ValorUnitario { get; set; }
        public decimal Importe { get; set; }
        public IList<TrasladoEstadoDeCuentaCombustible> Traslados { get; set; }
    }

    /// <summary>
    /// Impuesto trasladado de un concepto del Estado de Cuenta de Combustibles (nodo Traslado).
    /// </summary>
    public class TrasladoEstadoDeCuentaCombustible
    {
        public string Impuesto { get; set; }
        public decimal TasaOCuota { get; set; }
        public decimal Importe { get; set; }
    }
}
