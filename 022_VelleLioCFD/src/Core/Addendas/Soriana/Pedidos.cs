namespace VelleLio.CFD.Core.Addendas.Soriana
{
    #region Namespaces

    using System.Collections.ObjectModel;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que representa Pedidos del addenda Soriana
    /// </summary>
    [XmlRoot(ElementName = "Pedidos")]
    [System.Serializable]
    public partial class Pedidos
    {
        /// <summary>
        /// Gets or sets para el atributo Id
        /// </summary>
        private string _id;

        /// <summary>
        /// Gets or sets para el atributo RowOrder
        /// </summary>
        private string _rowOrder;

        /// <summary>
        /// Gets or sets para el campo Proveedor
        /// </summary>
        private string _proveedor;

        /// <summary>
        /// Gets or sets campo Remision
        /// </summary>
        private string _remision;

        /// <summary>
        /// Gets or sets para FolioPedido
        /// </summary>
        private string _folioPedido;

        /// <summary>
        /// Gets or sets para Tienda
        /// </summary>
        private string _tienda;

        /// <summary>
        /// Gets or sets para CantidadArticulos
        /// </summary>
        private string _cantidadArticulos;

        /// <summary>
        /// Gets or sets para Id
        /// </summary>
        [XmlAttribute("Id")]
        public string Id
        {
            get
            {
                // An attribute, like RowOrder; the other properties are child elements named after
                // the properties.
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets para RowOrder
        /// </summary>
        [XmlAttribute("RowOrder")]
        public string RowOrder
        {
            get
            {
                // Order kept as text, so sorting on it is by string, where 10 comes before 2.
                return _rowOrder;
            }

            set
            {
                _rowOrder = value;
            }
        }

        /// <summary>
        /// Gets o sets para Proveedor
        /// </summary>
        public string Proveedor
        {
            get
            {
                // Proveedor, Remision, FolioPedido, Tienda and CantidadArticulos have no
                // XmlElement attribute, so renaming any of them renames its element.
                return _proveedor;
            }

            set
            {
                _proveedor = value;
            }
        }

        /// <summary>
        /// Gets or sets para Remision
        /// </summary>
        public string Remision
        {
            get
            {
                // Plain string here, unlike the Remision object on DSCargaRemisionProv; the two
                // are separate types.
                return _remision;
            }

            set
            {
                _remision = value;
            }
        }

        /// <summary>
        /// Gets or sets para FolioPedido
        /// </summary>
        public string FolioPedido
        {
            get
            {
                return _folioPedido;
            }

            set
            {
                _folioPedido = value;
            }
        }

        /// <summary>
        /// Gets or sets para Tienda
        /// </summary>
        public string Tienda
        {
            get
            {
                return _tienda;
            }

            set
            {
                _tienda = value;
            }
        }

        /// <summary>
        /// Gets or sets para CantidadArticulos
        /// </summary>
        public string CantidadArticulos
        {
            get
            {
                // Count as text; nothing here compares it with the article lines.
                return _cantidadArticulos;
            }

            set
            {
                _cantidadArticulos = value;
            }
        }
    }

    /// <summary>
    /// Colecció de Pedidos
    /// </summary>
    [XmlRoot(ElementName = "Pedidoss")]
    [System.Serializable]
    public partial class ListaPedido : ObservableCollection<Pedidos>
    {
    }
}
