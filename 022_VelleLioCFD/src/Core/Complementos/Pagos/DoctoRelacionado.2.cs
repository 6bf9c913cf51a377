/*
 * XML-serializable payment records: Pago carries eleven string attributes plus two child members,
 * ListPago gathers Pago objects in an ObservableCollection, and Totales holds eleven string
 * attributes. Every value is stored and written as plain text in whatever format the caller gives,
 * and a null property is left out of the output. None of these types computes anything, and
 * Totales is not derived from the Pago entries here, so any relation between them is up to the
 * caller.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Pagos
{
    [Serializable, XmlRoot(ElementName = "Pago")]
    public class Pago
    {
        /// <summary>
        /// Every field is a string with no default, so an unset value stays null and its attribute
        /// is omitted; for example, leaving NomBancoOrdExt null writes a Pago element without that
        /// attribute.
        /// </summary>
        private string _fechaPago;
        private string _formaDePagoP;
        private string _monedaP;
        private string _tipoCambioP;
        private string _monto;
        private string _numOperacion;
        private string _rfcEmisorCtaOrd;
        private string _nomBancoOrdExt;
        private string _ctaOrdenante;
        private string _rfcEmisorCtaBen;
        private string _ctaBeneficiario;

        [XmlAttribute("FechaPago")]
        public string FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }

        [XmlAttribute("FormaDePagoP")]
        public string FormaDePagoP
        {
            get { return _formaDePagoP; }
            set { _formaDePagoP = value; }
        }

        [XmlAttribute("MonedaP")]
        public string MonedaP
        {
            get { return _monedaP; }
            set { _monedaP = value; }
        }

        [XmlAttribute("TipoCambioP")]
        public string TipoCambioP
        {
            get { return _tipoCambioP; }
            set { _tipoCambioP = value; }
        }

        /// <summary>
        /// Monto is text, not a number: "100" and "100.00" are written differently, and nothing
        /// here rounds or reformats them.
        /// </summary>
        [XmlAttribute("Monto")]
        public string Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }

        [XmlAttribute("NumOperacion")]
        public string NumOperacion
        {
            get { return _numOperacion; }
            set { _numOperacion = value; }
        }

        [XmlAttribute("RfcEmisorCtaOrd")]
        public string RfcEmisorCtaOrd
        {
            get { return _rfcEmisorCtaOrd; }
            set { _rfcEmisorCtaOrd = value; }
        }

        [XmlAttribute("NomBancoOrdExt")]
        public string NomBancoOrdExt
        {
            get { return _nomBancoOrdExt; }
            set { _nomBancoOrdExt = value; }
        }

        [XmlAttribute("CtaOrdenante")]
        public string CtaOrdenante
        {
            get { return _ctaOrdenante; }
            set { _ctaOrdenante = value; }
        }

        [XmlAttribute("RfcEmisorCtaBen")]
        public string RfcEmisorCtaBen
        {
            get { return _rfcEmisorCtaBen; }
            set { _rfcEmisorCtaBen = value; }
        }

        [XmlAttribute("CtaBeneficiario")]
        public string CtaBeneficiario
        {
            get { return _ctaBeneficiario; }
            set { _ctaBeneficiario = value; }
        }

        /// <summary>
        /// Without an XML attribute, these two members become child elements named after the
        /// properties, and a null one is left out.
        /// </summary>
        public ListDoctoRelacionado DoctosRelacionados { get; set; }

        public ImpuestosP ImpuestosP { get; set; }
    }

    /// <summary>
    /// As an ObservableCollection, ListPago raises change notifications when payments are added or
    /// removed.
    /// </summary>
    public class ListPago : System.Collections.ObjectModel.ObservableCollection<Pago>
    {
    }

    /// <summary>
    /// Totales has no [Serializable] attribute; XmlSerializer does not need one, so it is written
    /// the same way as the other types.
    /// </summary>
    [XmlRoot(ElementName = "Totales")]
    public class Totales
    {
        [XmlAttribute("MontoTotalPagos")]
        public string MontoTotalPagos { get; set; }

        [XmlAttribute("TotalRetencionesIVA")]
        public string TotalRetencionesIVA { get; set; }

        [XmlAttribute("TotalRetencionesISR")]
        public string TotalRetencionesISR { get; set; }

        [XmlAttribute("TotalRetencionesIEPS")]
        public string TotalRetencionesIEPS { get; set; }

        /// <summary>
        /// Base and Impuesto totals are separate attributes for each of the suffixes 16, 8 and 0,
        /// each set independently; the class does not check one against the other.
        /// </summary>
        [XmlAttribute("TotalTrasladosBaseIVA16")]
        public string TotalTrasladosBaseIVA16 { get; set; }

        [XmlAttribute("TotalTrasladosImpuestoIVA16")]
        public string TotalTrasladosImpuestoIVA16 { get; set; }

        [XmlAttribute("TotalTrasladosBaseIVA8")]
        public string TotalTrasladosBaseIVA8 { get; set; }

        [XmlAttribute("TotalTrasladosImpuestoIVA8")]
        public string TotalTrasladosImpuestoIVA8 { get; set; }

        [XmlAttribute("TotalTrasladosBaseIVA0")]
        public string TotalTrasladosBaseIVA0 { get; set; }

        [XmlAttribute("TotalTrasladosImpuestoIVA0")]
        public string TotalTrasladosImpuestoIVA0 { get; set; }

        /// <summary>
        /// The Exento group has a base attribute only, with no matching Impuesto attribute.
        /// </summary>
        [XmlAttribute("TotalTrasladosBaseIVAExento")]
        public string TotalTrasladosBaseIVAExento { get; set; }
    }

}
