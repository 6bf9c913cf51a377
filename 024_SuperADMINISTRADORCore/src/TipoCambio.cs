/*
 * Exchange rate for a currency on a date, with separate sale and purchase values, generic info and
 * an id. The Description attributes attach encoded metadata that can be read by reflection.
 * ListaTipoCambio holds rates as an ObservableCollection.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCambio
    {
        private Moneda _moneda;
        /// <summary>
        /// A full DateTime; any time part stored with it stays as given.
        /// </summary>
        private DateTime _fecha;
        /// <summary>
        /// Venta and Compra are independent decimals, and nothing requires one to exceed the other.
        /// </summary>
        private decimal _venta;
        private decimal _compra;
        private InformacionGenerica _informacionGenerica;
        private int _id;
        private int _claveMoneda;

        [DataMember()]
        [Description("Moneda@3@true@0|10|Nombre")]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember()]
        [Description("Fecha@3@true@1|10")]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        [Description("Venta@3@true@2|9")]
        public decimal Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
        [Description("Compra@3@true@3|9")]
        [DataMember]
        public decimal Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// This is not a data member. The getter reads Moneda.Clave, so Moneda must be set before
        /// reading or a NullReferenceException is thrown.
        /// </summary>
        public  int ClaveMoneda
        {
            get { return this.Moneda.Clave; }
            set { _claveMoneda = value; }
        }

    }
    public class ListaTipoCambio : ObservableCollection<TipoCambio>
    {
  
    }
}
