/*
 * Holds one row of an article price table as a data contract. The row has an Id, a Hasta
 * threshold, a Precio and a Descuento, and all four are serialized. It also holds a reference to
 * an ArticuloHistoricoPrecioVenta object that lives only in memory.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{    [DataContract]
    public class ArticuloTablaPrecio
    {
        #region Atributos
        private int _id;
        private int _hasta;
        private decimal _precio;
        private decimal _descuento;
        private ArticuloHistoricoPrecioVenta _historicoPrecioVenta;
        #endregion Atributos

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Hasta
        {
            get { return _hasta; }
            set { _hasta = value; }
        }

        [DataMember]
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }

        [DataMember]
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }

        /// <summary>
        /// There is no DataMember attribute, so DataContractSerializer skips this reference. A
        /// deserialized row has it null until code assigns it.
        /// </summary>
        public ArticuloHistoricoPrecioVenta HistoricoPrecioVenta
        {
            get { return _historicoPrecioVenta; }
            set { _historicoPrecioVenta = value; }
        }

        #endregion Propiedades
    }
}
