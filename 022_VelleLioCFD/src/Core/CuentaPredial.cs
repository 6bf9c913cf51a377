namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Número de la cuenta predial del inmueble de un concepto (nodo CuentaPredial del CFDI).
    /// </summary>
    public class CuentaPredial
    {
        public string Numero { get; set; }
    }
}
