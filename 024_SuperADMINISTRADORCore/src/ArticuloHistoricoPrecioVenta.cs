/*
 * One dated price entry for an article: from Desde onward, the base price, the applicable tax and
 * a price table apply.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ArticuloHistoricoPrecioVenta
    {
        private int _id;
        private DateTime _desde;
        private decimal _precioBase;
        private ArticuloImpuestoAplicable _impuesto;
        /// <summary>
        /// Null until assigned; no constructor creates the list.
        /// </summary>
        private IList<ArticuloTablaPrecio> _tablaPrecio;
        private ArticuloServicio _articulo;

        /// <summary>
        /// This is not a data member, so the link back to the article is dropped when the entry is
        /// serialized and must be set again after deserialization.
        /// </summary>
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public DateTime Desde
        {
            get { return _desde; }
            set { _desde = value; }
        }
        [DataMember]
        public decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }
        [DataMember]
        public ArticuloImpuestoAplicable Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }
        [DataMember]
        public IList<ArticuloTablaPrecio> TablaPrecio
        {
            get { return _tablaPrecio; }
            set { _tablaPrecio = value; }
        }
    }
}
