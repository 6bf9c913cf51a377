/*
 * Models one DoctoRelacionado entry of the Pagos complement as flat XML attributes plus an
 * optional ImpuestosDR child. Amounts and rates are strings written verbatim, so formatting and
 * rounding belong to whoever fills them; only NumParcialidad is an int. Entries are collected in
 * ListDoctoRelacionado, and the class does not derive from BaseEntity.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Pagos
{
    [Serializable]
    [XmlRoot(ElementName = "DoctoRelacionado")]

    public class DoctoRelacionado
    {
        /// <summary>
        /// Each string attribute is omitted when null and written as an empty attribute when set to
        /// an empty string.
        /// </summary>
        private string _idDocumento;
        [XmlAttribute("IdDocumento")]
        public string IdDocumento
        {
            get { return this._idDocumento; }
            set { this._idDocumento = value; }
        }
        private string _serie;
        [XmlAttribute("Serie")]
        public string Serie
        {
            get { return this._serie; }
            set { this._serie = value; }
        }
        private string _folio;
        [XmlAttribute("Folio")]
        public string Folio
        {
            get { return this._folio; }
            set { this._folio = value; }
        }
        private string _monedaDR;
        [XmlAttribute("MonedaDR")]
        public string MonedaDR
        {
            get { return this._monedaDR; }
            set { this._monedaDR = value; }
        }
        private string _tipoCambioDR;
        [XmlAttribute("TipoCambioDR")]
        public string TipoCambioDR
        {
            get { return this._tipoCambioDR; }
            set { this._tipoCambioDR = value; }
        }
        private string _objetoImpDR;
        [XmlAttribute("ObjetoImpDR")]
        public string ObjetoImpDR
        {
            get { return this._objetoImpDR; }
            set { this._objetoImpDR = value; }
        }
        private string _equivalenciaDR;
        [XmlAttribute("EquivalenciaDR")]
        public string EquivalenciaDR
        {
            get { return this._equivalenciaDR; }
            set { this._equivalenciaDR = value; }
        }
        private string _metodoDePagoDR;
        [XmlAttribute("MetodoDePagoDR")]
        public string MetodoDePagoDR
        {
            get { return this._metodoDePagoDR; }
            set { this._metodoDePagoDR = value; }
        }
        /// <summary>
        /// As an int with no Specified companion, this attribute is always written, so an entry
        /// left unset emits NumParcialidad="0".
        /// </summary>
        private int _numeroParcialidad;
        [XmlAttribute("NumParcialidad")]
        public int NumeroParcialidad
        {
            get { return this._numeroParcialidad; }
            set { this._numeroParcialidad = value; }
        }
        private string _impSaldoAnterior;
        /// <summary>
        /// Property and attribute names differ here: ImpSaldoAnterior is written as ImpSaldoAnt.
        /// </summary>
        [XmlAttribute("ImpSaldoAnt")]
        public string ImpSaldoAnterior
        {
            get { return this._impSaldoAnterior; }
            set { this._impSaldoAnterior = value; }
        }
        private string _impPagado;
        [XmlAttribute("ImpPagado")]
        public string ImpPagado
        {
            get { return this._impPagado; }
            set { this._impPagado = value; }
        }
        private string _impSaldoInsoluto;
        [XmlAttribute("ImpSaldoInsoluto")]
        public string ImpSaldoInsoluto
        {
            get { return this._impSaldoInsoluto; }
            set { this._impSaldoInsoluto = value; }
        }

        /// <summary>
        /// Unannotated, so it is written after the attributes as child element ImpuestosDR, and
        /// left out when null.
        /// </summary>
        public ImpuestosDR ImpuestosDR { get; set; }
    }
}
