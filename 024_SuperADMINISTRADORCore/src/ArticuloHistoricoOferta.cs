/*
 * Records one Oferta period for an article, from Desde to Hasta, with a PrecioBase, a
 * PorcentajeDescuento and a final Precio, exposed through five data-contract members.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [Serializable]
    [DataContract(Namespace="SuperADMINISTRADOR.Core")]
    public class ArticuloHistoricoOferta
    {

        DateTime _desde;
        DateTime _hasta;
        Decimal _precioBase;
        Decimal _porcentajeDescuento;
        Decimal _precio;
        [DataMember]
        public DateTime Desde
        {
            get { return _desde; }
            set { _desde = value; }
        }
        [DataMember]
        public DateTime Hasta
        {
            get { return _hasta; }
            set { _hasta = value; }
        }
        [DataMember]
        public Decimal PorcentajeDescuento
        {
            get { return _porcentajeDescuento; }
            set { _porcentajeDescuento = value; }
        }
        [DataMember]
        public Decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }
        /// <summary>
        /// Precio is stored as set; nothing here derives it from PrecioBase and PorcentajeDescuento
        /// or checks that Desde comes before Hasta.
        /// </summary>
        [DataMember]
        public Decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }
    }
}
