/*
 * Represents one seller's sales summary per branch and payment type, serialized through
 * data-contract attributes. Every member except CreditoContado is a stored value. CreditoContado
 * is a label derived from PagoA each time it is read. Because it has no DataMember attribute, it
 * is left out of serialization, and the label is rebuilt from the transmitted PagoA wherever the
 * object is read.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AnalisisVentaDiaVendedorBase
    {
        /// <summary>
        /// PagoA drives CreditoContado: only the value 1 counts as cash, and every other value,
        /// including the default 0, reads as credit.
        /// </summary>
        private int _pagoA;
        private int _vendedorId;
        private string _vendedorNombre;
        private int _sucursalId;
        private string _sucursalNombre;
        private decimal _saldoAnterior;
        private decimal _ventas;
        private decimal _devoluciones;
        private decimal _ventaNeta;
        private decimal _saldoFinal;
        private decimal _porcentajeVenta;
        private decimal _porcentajeGlobal;
        private decimal _presupuesto;

        [DataMember]
        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        [DataMember]
        public int VendedorId
        {
            get { return _vendedorId; }
            set { _vendedorId = value; }
        }

        [DataMember]
        public string VendedorNombre
        {
            get { return _vendedorNombre; }
            set { _vendedorNombre = value; }
        }

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        /// <summary>
        /// Example: PagoA = 1 gives "Contado", and PagoA = 2 or 0 gives "Crédito". The empty setter
        /// discards any assigned value, so assigning to it has no effect and the label always
        /// follows PagoA.
        /// </summary>
        public string CreditoContado
        {
            get {
                return (PagoA == 1)? "Contado":"Crédito";
                 
            }
            set { }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal Ventas
        {
            get { return _ventas; }
            set { _ventas = value; }
        }

        [DataMember]
        public decimal Devoluciones
        {
            get { return _devoluciones; }
            set { _devoluciones = value; }
        }

        /// <summary>
        /// VentaNeta, SaldoFinal and the two percentages are stored as given; nothing here derives
        /// them from Ventas, Devoluciones or SaldoAnterior.
        /// </summary>
        [DataMember]
        public decimal VentaNeta
        {
            get { return _ventaNeta; }
            set { _ventaNeta = value; }
        }

        [DataMember]
        public decimal SaldoFinal
        {
            get { return _saldoFinal; }
            set { _saldoFinal = value; }
        }

        [DataMember]
        public decimal PorcentajeVenta
        {
            get { return _porcentajeVenta; }
            set { _porcentajeVenta = value; }
        }

        [DataMember]
        public decimal PorcentajeGlobal
        {
            get { return _porcentajeGlobal; }
            set { _porcentajeGlobal = value; }
        }

        [DataMember]
        public decimal Presupuesto
        {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        } 
    } 
}
