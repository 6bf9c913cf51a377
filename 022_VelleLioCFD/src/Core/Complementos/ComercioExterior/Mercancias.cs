/*
 * Describes one goods item as attributes named after its properties. ListMercancia is an
 * observable collection of such items, which XmlSerializer fills through Add.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.ComercioExterior
{
    [Serializable]
    [XmlRoot("Mercancia")]
    public class Mercancia
    {
        [XmlAttribute]
        public string NoIdentificacion { get; set; }

        [XmlAttribute]
        public string FraccionArancelaria { get; set; }

        [XmlAttribute]
        public string CantidadAduana { get; set; }

        [XmlAttribute]
        public string UnidadAduana { get; set; }

        [XmlAttribute]
        public string ValorUnitarioAduana { get; set; }

        [XmlAttribute]
        public string ValorDolares { get; set; }

        /// <summary>
        /// This is not an attribute: it is serialized as a child element named
        /// DescripcionesEspecificas and omitted when null.
        /// </summary>
        public ListDescripcionesEspecificas DescripcionesEspecificas { get; set; }

    }

    public class ListMercancia : ObservableCollection<Mercancia>
    {
    }

}
