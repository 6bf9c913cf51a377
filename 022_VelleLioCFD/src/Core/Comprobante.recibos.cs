using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Los pagos del complemento de pagos (Pagos 1.0/2.0) de un recibo electrónico de pago, como los lista el
    /// reporte de recibos electrónicos de pagos (rptRecibosElectronicosPagos).
    /// </summary>
    public partial class Comprobante
    {
        /// <summary>
        /// Los pagos (nodos Pago) del complemento Pagos del XML del comprobante; vacía si el listado no pidió sus
        /// pagos (ObtienePagos) o el comprobante no tiene XML.
        /// </summary>
        public List<PagoElectronico> ObtenerPagosElectronicos()
        {
            var pagos = new List<PagoElectronico>();
            if (!ObtienePagos || string.IsNullOrEmpty(ArchivoXML)) return pagos;

            var doc = new XmlDocument();
            doc.LoadXml(ArchivoXML);
            foreach (XmlNode nodo in doc.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Complemento']/*[local-name()='Pagos']/*[local-name()='Pago']"))
            {
                pagos.Add(new PagoElectronico
                {
                    FechaPago = DateTime.Parse(Atributo(nodo, "FechaPago"), CultureInfo.InvariantCulture),
                    FormaDePagoP = Atributo(nodo, "FormaDePagoP"),
                    Monto = Importe(nodo, "Monto")
                });
            }
            return pagos;
        }
    }

    /// <summary>Un pago del complemento de pagos de un recibo electrónico de pago.</summary>
    public class PagoElectronico
    {
        public DateTime FechaPago { get; set; }
        /// <summary>Clave de la forma de pago del SAT (01 efectivo, 03 transferencia...).</summary>
        public string FormaDePagoP { get; set; }
        public decimal Monto { get; set; }
    }
}
