namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    #region Namespaces


    using System;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Orden de compra de la addenda
    /// </summary>
    [XmlRoot(ElementName = "The (DI)_ORDENCOMPRA")]
    [System.Serializable]
    public partial class OrdenCompra
    {
        /// <summary>
        /// Número de la orden de compra
        /// </summary>
        private string _numero;

        /// <summary>
        /// Fecha de la orden de compra
        /// </summary>
        private DateTime _fecha;

        /// <summary>
        /// Obtiene o establece Numero
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("numero")]
        public string Numero
        {
            // Null omits the numero attribute.
            get { return _numero; }
            set { _numero = value; }
        }

        /// <summary>
        /// Obtiene o establece Fecha
        /// </summary>
        [XmlAttribute("fecha")]
        public DateTime Fecha
        {
            // DateTime is a value type, so this attribute is always written; if never set it
            // carries DateTime.MinValue.
            get { return _fecha; }
            set { _fecha = value; }
        }
    }
}
