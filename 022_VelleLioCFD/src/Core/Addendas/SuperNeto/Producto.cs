namespace VelleLio.CFD.Core.Addendas.SuperNeto
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que representa la estructura XML para el Producto
    /// </summary>
    [XmlRoot(ElementName = "Producto")]
    [System.Serializable]
    public partial class Producto
    {
        /// <summary>
        /// Atributo 'codigoBarras'
        /// </summary>
        private string _codigoBarras;

        /// <summary>
        /// Atributo 'cajasEntregadas'
        /// </summary>
        private string _cajasEntregadas;

        /// <summary>
        /// Atributo 'precioUnitarioCaja'
        /// </summary>
        private string _precioUnitarioCaja;

        /// <summary>
        /// Atributo 'piezasEntregadas'
        /// </summary>
        private string _piezasEntregadas;

        /// <summary>
        /// Atributo 'precioUnitarioPieza'
        /// </summary>
        private string _precioUnitarioPieza;

        /// <summary>
        /// Elemento Impuestos
        /// </summary>
        private Impuesto _impuestos;

        /// <summary>
        /// Obtiene o establece el valor para 'codigoBarras'
        /// </summary>
        [XmlAttribute("codigoBarras")]
        public string CodigoBarras
        {
            // All values are strings written exactly as set, so no numeric check is made.
            get { return _codigoBarras; }
            set { _codigoBarras = value; }
        }

        /// <summary>
        /// Obtiene o establece el valor para 'cajasEntregadas'
        /// </summary>
        [XmlAttribute("cajasEntregadas")]
        public string CajasEntregadas
        {
            // Boxes and pieces are separate attributes, each with its own unit price, so a product
            // may carry either one or both.
            get { return _cajasEntregadas; }
            set { _cajasEntregadas = value; }
        }

        /// <summary>
        /// Obtiene o establece el valor para 'precioUnitarioCaja'
        /// </summary>
        [XmlAttribute("precioUnitarioCaja")]
        public string PrecioUnitarioCaja
        {
            // Nothing here checks the price against the box count.
            get { return _precioUnitarioCaja; }
            set { _precioUnitarioCaja = value; }
        }

        /// <summary>
        /// Obtiene o establece el valor para 'piezasEntregadas'
        /// </summary>
        [XmlAttribute("piezasEntregadas")]
        public string PiezasEntregadas
        {
            get { return _piezasEntregadas; }
            set { _piezasEntregadas = value; }
        }

        /// <summary>
        /// Obtiene o establece el valor para 'precioUnitarioPieza'
        /// </summary>
        [XmlAttribute("precioUnitarioPieza")]
        public string PrecioUnitarioPieza
        {
            get { return _precioUnitarioPieza; }
            set { _precioUnitarioPieza = value; }
        }

        /// <summary>
        /// Obtiene o establece el elemento Impuestos
        /// </summary>
        [XmlElement("Impuestos")]
        public Impuesto Impuesto
        {
            // The element is named Impuestos though the property is Impuesto; the XML name comes
            // from the attribute, so renaming the property is harmless.
            get { return _impuestos; }
            set { _impuestos = value; }
        }
    }
}
