namespace VelleLio.CFD.Core.Addendas.Oxxo
{
    #region Namespaces

    using System;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que representa los Articulos de la Addenda Oxxo
    /// </summary>
    [XmlRoot(ElementName = "Articulos")]
    [System.Serializable]
    public partial class Articulos
    {
        /// <summary>
        /// Detalle
        /// </summary>
        private ListDetalle _detalle;

        /// <summary>
        /// GETSET Detalle
        /// </summary>
        public ListDetalle Detalle
        {
            get
            {
                // Written as an element named after the property, Detalle, because there is no
                // XmlElement attribute.
                return this._detalle;
            }
            set
            {
                this._detalle = value;
            }
        }
    }
}
