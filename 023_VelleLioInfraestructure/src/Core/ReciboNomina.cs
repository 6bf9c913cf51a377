using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A payroll receipt read from a payroll CFDI's XML (IServiciosCFD.XmlNominaToComprobante),
    /// handed on whole to IServiciosVenta.GenerarPdfReciboNomina to print. No caller reads a
    /// member of it yet, so it carries none.
    /// </summary>
    [DataContract]
    public class ReciboNomina
    {
    }
}
