/*
 * Maps the Soriana addenda root element DSCargaRemisionProv for XmlSerializer, holding a Remision,
 * a Pedidos and an Articulos child element, written in that declaration order.
 */
namespace VelleLio.CFD.Core.Addendas.Soriana
{
    #region Namespaces

    using System.Xml;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase para formar la Addenda Soriana
    /// </summary>
    [XmlRoot("DSCargaRemisionProv")]
    [System.Serializable]
    public partial class DSCargaRemisionProv : BaseEntity
    {
        private Remision _remision;

        /// <summary>
        /// When this property is null, XmlSerializer leaves the Remision element out, and only the
        /// non-null children are written.
        /// </summary>
        [XmlElement("Remision")]
        public Remision Remision
        {
            get { return this._remision; }
            set { this._remision = value; }
        }

        private Pedidoss _pedidos;

        [XmlElement("Pedidos")]
        public Pedidoss Pedidos
        {
            get { return this._pedidos; }
            set { this._pedidos = value; }
        }

        private Articulos _articulos;

        [XmlElement("Articulos")]
        public Articulos Articulos
        {
            get { return this._articulos; }
            set { this._articulos = value; }
        }
    }
}
