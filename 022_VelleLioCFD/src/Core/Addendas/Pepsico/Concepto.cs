namespace VelleLio.CFD.Core.Addendas.Pepsico
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Concepto dentro del addenda de pepsico
    /// </summary>
    [XmlRoot(ElementName = "Concepto")]
    [System.Serializable]
    public partial class Concepto
    {
        /// <summary>
        /// Unidad del concepto
        /// </summary>
        private string _unidad;

        /// <summary>
        /// Descripción del concepto
        /// </summary>
        private string _descripcion;

        /// <summary>
        /// Cantidad de productos facturados
        /// </summary>
        private string _cantidad;

        /// <summary>
        /// Valor Unitario
        /// </summary>
        private string _valorUnitario;

        /// <summary>
        /// Importe
        /// </summary>
        private string _importe;

        /// <summary>
        /// Obtiene o Establece la Unidad
        /// </summary>
        [XmlAttribute("unidad")]
        public string Unidad
        {
            // Attribute names are lowercase and case-sensitive; changing their case changes the
            // XML the receiver reads.
            get { return _unidad; }
            set { _unidad = value; }
        }

        /// <summary>
        /// Obtiene o Establece la Descripcion
        /// </summary>
        [XmlAttribute("descripcion")]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        /// <summary>
        /// Obtiene o Establece la Cantidad
        /// </summary>
        [XmlAttribute("cantidad")]
        public string Cantidad
        {
            // Quantity, unit value and amount are strings, so nothing here checks that importe
            // equals cantidad times valorUnitario. For example, 3 and 10.00 need importe 30.00 set
            // by the caller.
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        /// <summary>
        /// Obtiene o Establece el ValorUnitario
        /// </summary>
        [XmlAttribute("valorUnitario")]
        public string ValorUnitario
        {
            get { return _valorUnitario; }
            set { _valorUnitario = value; }
        }

        /// <summary>
        /// Obtiene o Establece el Importe
        /// </summary>
        [XmlAttribute("importe")]
        public string Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

    }
}
