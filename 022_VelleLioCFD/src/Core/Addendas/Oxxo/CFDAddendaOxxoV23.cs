/*
 * Models one detail row of an Oxxo addenda and a collection of such rows. Detalle carries nineteen
 * string values, each written by XmlSerializer as an attribute of a Detalle element named exactly
 * as in its XmlAttribute. Dates, quantities, percentages and amounts therefore pass through as
 * text formatted by the caller. ListDetalle gathers rows in an ObservableCollection, which raises
 * change notifications as rows are added or removed.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace VelleLio.CFD.Core.Addendas.Oxxo
{
    [Serializable]
    [XmlRoot("Detalle")]
    public class Detalle
    {
        /// <summary>
        /// Every field starts null, and XmlSerializer leaves out an attribute whose string is null,
        /// so unset values are missing from the output rather than empty.
        /// </summary>
        private string _pedidoAdicional;
        private string _remision;
        /// <summary>
        /// fechaEntrega is kept as text: no date parsing or format is applied, so whatever string
        /// the caller sets is written unchanged.
        /// </summary>
        private string _fechaEntrega;
        private string _crTienda;
        private string _nombreTienda;
        private string _numProducto;
        private string _descripcion;
        private string _unidadMedida;
        /// <summary>
        /// cantidad is text too, so a value such as 10.500 keeps its trailing zeros instead of
        /// being normalized by a numeric type.
        /// </summary>
        private string _cantidad;
        private string _noSerieProductos;
        /// <summary>
        /// Each porc field pairs by suffix with a monto field; nothing here checks that a monto
        /// agrees with its porc.
        /// </summary>
        private string _porcIva;
        private string _montoIva;
        /// <summary>
        /// The three numbered porcIeps/montoIeps pairs are independent slots; any of them may stay
        /// null and is then omitted.
        /// </summary>
        private string _porcIeps1;
        private string _montoIeps1;
        private string _porcIeps2;
        private string _montoIeps2;
        private string _porcIeps3;
        private string _montoIeps3;
        private string _ImporteNeto;

        [XmlAttribute("pedidoAdicional")]
        public string pedidoAdicional
        {
            get { return _pedidoAdicional; }
            set { _pedidoAdicional = value; }
        }

        [XmlAttribute("remision")]
        public string remision
        {
            get { return _remision; }
            set { _remision = value; }
        }

        [XmlAttribute("fechaEntrega")]
        public string fechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; }
        }

        [XmlAttribute("crTienda")]
        public string crTienda
        {
            get { return _crTienda; }
            set { _crTienda = value; }
        }

        [XmlAttribute("nombreTienda")]
        public string nombreTienda
        {
            get { return _nombreTienda; }
            set { _nombreTienda = value; }
        }

        [XmlAttribute("numProducto")]
        public string numProducto
        {
            get { return _numProducto; }
            set { _numProducto = value; }
        }

        [XmlAttribute("descripcion")]
        public string descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        [XmlAttribute("unidadMedida")]
        public string unidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        [XmlAttribute("cantidad")]
        public string cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [XmlAttribute("noSerieProductos")]
        public string noSerieProductos
        {
            get { return _noSerieProductos; }
            set { _noSerieProductos = value; }
        }

        [XmlAttribute("porcIva")]
        public string porcIva
        {
            get { return _porcIva; }
            set { _porcIva = value; }
        }

        [XmlAttribute("montoIva")]
        public string montoIva
        {
            get { return _montoIva; }
            set { _montoIva = value; }
        }

        [XmlAttribute("porcIeps1")]
        public string porcIeps1
        {
            get { return _porcIeps1; }
            set { _porcIeps1 = value; }
        }

        [XmlAttribute("montoIeps1")]
        public string montoIeps1
        {
            get { return _montoIeps1; }
            set { _montoIeps1 = value; }
        }

        [XmlAttribute("porcIeps2")]
        public string porcIeps2
        {
            get { return _porcIeps2; }
            set { _porcIeps2 = value; }
        }

        [XmlAttribute("montoIeps2")]
        public string montoIeps2
        {
            get { return _montoIeps2; }
            set { _montoIeps2 = value; }
        }

        [XmlAttribute("porcIeps3")]
        public string porcIeps3
        {
            get { return _porcIeps3; }
            set { _porcIeps3 = value; }
        }

        [XmlAttribute("montoIeps3")]
        public string montoIeps3
        {
            get { return _montoIeps3; }
            set { _montoIeps3 = value; }
        }

        /// <summary>
        /// ImporteNeto is the only attribute name here that starts with a capital, and XML names
        /// are case-sensitive, so changing this spelling changes the emitted attribute.
        /// </summary>
        [XmlAttribute("ImporteNeto")]
        public string ImporteNeto
        {
            get { return _ImporteNeto; }
            set { _ImporteNeto = value; }
        }

    }
    /// <summary>
    /// Adds no members; it gives ObservableCollection&lt;Detalle&gt; its own type name, and
    /// XmlSerializer writes it as a sequence of Detalle items.
    /// </summary>
    public class ListDetalle : ObservableCollection<Detalle>
    {
    }
}
