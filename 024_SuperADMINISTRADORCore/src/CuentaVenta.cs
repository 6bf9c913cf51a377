/*
 * Defines a sales account with its key, name and abbreviation plus the payment, price list,
 * receivable account and print settings attached to it, all as DataContract data members.
 * CuentaVentaDTO is a lighter holder with only id, key and name and no serialization attributes;
 * nothing here converts one into the other. Both are plain storage, so any rule linking the
 * settings, such as applying the price increase, lives outside these classes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class CuentaVenta
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _abreviacion;
        private int _pagoA;
        private int _ordenReporte;
        /// <summary>
        /// The other catalogs are held as object references and start null; only the numeric and
        /// boolean settings have usable defaults.
        /// </summary>
        private TipoCuentaVenta _tipoCuentaVenta;
        private MetodoPago33 _metodoPago33;
        private InformacionGenerica _informacionGenerica;
        private string _razonesImprimir;
        /// <summary>
        /// Stored flag only; nothing in this class acts on it.
        /// </summary>
        private bool _noGeneraCartera;
        private string _textoImprimir;
        private CuentaDeCuentaPorCobrar _cxc;
        private ListaDePrecio _listaDePrecio;
        private FormaPago _condicionPago;
        private MetodoPago _metodoPago;
        /// <summary>
        /// A percentage stored as given; this class neither validates its range nor applies it to
        /// any price.
        /// </summary>
        private decimal _porcentajeAumentarPrecioBase;
        private bool _bloquearDescuento;

        public CuentaVenta()
        {

        }

        /// <summary>
        /// No Order is set on these DataMember marks, so DataContractSerializer writes the members
        /// in alphabetical order of their names, not in declaration order.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Declared with the System.String name, identical to string.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String RazonesImprimir
        {
            get { return _razonesImprimir; }
            set { _razonesImprimir = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool NoGeneraCartera
        {
            get { return _noGeneraCartera; }
            set { _noGeneraCartera = value; }
        }

        [System.Runtime.Serialization.DataMember]
        [System.ComponentModel.Description("Clave@0@false@2|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [System.Runtime.Serialization.DataMember]
        [System.ComponentModel.Description("Nombre@0@false@2|30")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [System.Runtime.Serialization.DataMember]
        [System.ComponentModel.Description("Abreviación@0@false@2|12")]
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }

        /// <summary>
        /// PagoA is a bare int; this class gives no meaning or range to its value.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        /// <summary>
        /// Kept alongside the separate MetodoPago property further down; both are serialized and
        /// set independently.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public MetodoPago33 MetodoPago33
        {
            get { return _metodoPago33; }
            set { _metodoPago33 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int OrdenReporte
        {
            get { return _ordenReporte; }
            set { _ordenReporte = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public TipoCuentaVenta TipoCuentaVenta
        {
            get { return _tipoCuentaVenta; }
            set { _tipoCuentaVenta = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public CuentaDeCuentaPorCobrar CXC
        {
            get { return _cxc; }
            set { _cxc = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string TextoImprimir
        {
            get { return _textoImprimir; }
            set { _textoImprimir = value; }
        }

        /// <summary>
        /// The property name and its FormaPago type differ; go by the type when mapping it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public FormaPago CondicionPago
        {
            get { return _condicionPago; }
            set { _condicionPago = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public MetodoPago MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal PorcentajeAumentarPrecioBase
        {
            get { return _porcentajeAumentarPrecioBase; }
            set { _porcentajeAumentarPrecioBase = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool BloquearDescuento
        {
            get { return _bloquearDescuento; }
            set { _bloquearDescuento = value; }
        }
    }


    /// <summary>
    /// Carries only the id, key and name of a sales account, without DataContract marks and without
    /// the Description metadata used on CuentaVenta.
    /// </summary>
    public class CuentaVentaDTO
    {
        private int _id;
        private int _clave;
        private string _nombre;

        
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

    }
}
