/*
 * Groups one set of ConfiguracionesFotografia options as a data contract. It holds include flags
 * for banks, inventories, client portfolio, sundry creditors, suppliers and purchase control. It
 * also holds text codes for suppliers, articles, clients and account lists, plus label texts. The
 * rest are a price currency and an inventory unit, a Plazo with its count and a list of article
 * quality entries. The only logic is the constructor, which fills two of the reference-type
 * settings; everything else starts at its type default. ListaConfiguracionesFotografia holds
 * several of these objects in an ObservableCollection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConfiguracionesFotografia
    {
        #region Atributos
        /// <summary>
        /// Field names and property names differ in places; for example, _articuloCalidad is
        /// exposed as ArticulosCalidad. Serialized names follow the properties.
        /// </summary>
        private long _id;
        private bool _incluirBancos;
        private bool _incluirInventarios;
        private bool _incluirCarteradeClientes;
        private bool _incluirAcreedoresDiversos;
        private bool _incluirProveedores;
        private bool _incluirControlCompras;
        /// <summary>
        /// These code fields are free strings. The class does not parse them or look them up, so
        /// callers must keep to any format they agree on.
        /// </summary>
        private string _proveedorEnt;
        private string _articuloEnt;
        private string _proveedorVic;
        private string _articuloVic;
        /// <summary>
        /// Nullable, so an unset start date can be told apart from DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaInicio;
        private string _clienteMatPri;
        private string _articuloMatPrim;
        private string _otrosTextoEtiqueta1;
        private string _otrosTextoEtiqueta2;
        private string _otrosTextoEtiqueta3;
        private string _otrosTextoEtiquetaSeccion;
        /// <summary>
        /// The CxC and CxP account and company lists, in plain and Dolares variants, are each kept
        /// as a single string. No splitting into separate items happens in this class.
        /// </summary>
        private string _cuentasCxCDolares;
        private string _cuentasCxC;
        private string _empresasCxC;
        private string _cuentasCxP;
        private string _cuentasCxPDolares;
        private string _empresasCxP;
        private bool _capturarPrecioenOtraMoneda;
        private Moneda _monedaDelPrecio;
        private UnidadMedida _unidadMedidaInventario;
        private bool _inventarioGlobalEmpresaSucursal;
        private string _tipoComprobanteMatPrim;
        private Plazo _plazo;
        private int _numeroPlazo;
        private IList<ArticuloCalidadFotografia> _articuloCalidad;
        #endregion

        #region Constructores
        /// <summary>
        /// On a fresh object both backing fields are null, so both checks pass and both defaults
        /// are created. DataContractSerializer does not run constructors, so a deserialized
        /// instance has these objects only if the data carries them.
        /// </summary>
        public ConfiguracionesFotografia()
        {
            if (MonedaDelPrecio == null)
            {
                // Gives MonedaDelPrecio an empty Moneda, so reading its members right after
                // construction does not hit a null reference.
                MonedaDelPrecio = new Moneda();
            }
            if (UnidadMedidaInventario == null)
            {
                // Does the same for UnidadMedidaInventario, giving it an empty UnidadMedida
                // instead of null.
                UnidadMedidaInventario = new UnidadMedida();
            }
        }
        #endregion

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public bool IncluirBancos
        {
            get { return _incluirBancos; }
            set { _incluirBancos = value; }
        }

        [DataMember]
        public bool IncluirInventarios
        {
            get { return _incluirInventarios; }
            set { _incluirInventarios = value; }
        }

        [DataMember]
        public bool IncluirCarteradeClientes
        {
            get { return _incluirCarteradeClientes; }
            set { _incluirCarteradeClientes = value; }
        }

        [DataMember]
        public bool IncluirAcreedoresDiversos
        {
            get { return _incluirAcreedoresDiversos; }
            set { _incluirAcreedoresDiversos = value; }
        }

        [DataMember]
        public bool IncluirProveedores
        {
            get { return _incluirProveedores; }
            set { _incluirProveedores = value; }
        }

        [DataMember]
        public bool IncluirControlCompras
        {
            get { return _incluirControlCompras; }
            set { _incluirControlCompras = value; }
        }

        [DataMember]
        public string ProveedorEnt
        {
            get { return _proveedorEnt; }
            set { _proveedorEnt = value; }
        }

        [DataMember]
        public string ArticuloEnt
        {
            get { return _articuloEnt; }
            set { _articuloEnt = value; }
        }

        [DataMember]
        public string ProveedorVic
        {
            get { return _proveedorVic; }
            set { _proveedorVic = value; }
        }

        [DataMember]
        public string ArticuloVic
        {
            get { return _articuloVic; }
            set { _articuloVic = value; }
        }

        [DataMember]
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public string ClienteMatPri
        {
            get { return _clienteMatPri; }
            set { _clienteMatPri = value; }
        }

        [DataMember]
        public string ArticuloMatPrim
        {
            get { return _articuloMatPrim; }
            set { _articuloMatPrim = value; }
        }

        [DataMember]
        public string OtrosTextoEtiqueta1
        {
            get { return _otrosTextoEtiqueta1; }
            set { _otrosTextoEtiqueta1 = value; }
        }

        [DataMember]
        public string OtrosTextoEtiqueta2
        {
            get { return _otrosTextoEtiqueta2; }
            set { _otrosTextoEtiqueta2 = value; }
        }

        [DataMember]
        public string OtrosTextoEtiqueta3
        {
            get { return _otrosTextoEtiqueta3; }
            set { _otrosTextoEtiqueta3 = value; }
        }

        [DataMember]
        public string OtrosTextoEtiquetaSeccion
        {
            get { return _otrosTextoEtiquetaSeccion; }
            set { _otrosTextoEtiquetaSeccion = value; }
        }

        [DataMember]
        public string CuentasCxCDolares
        {
            get { return _cuentasCxCDolares; }
            set { _cuentasCxCDolares = value; }
        }

        [DataMember]
        public string CuentasCxC
        {
            get { return _cuentasCxC; }
            set { _cuentasCxC = value; }
        }

        [DataMember]
        public string EmpresasCxC
        {
            get { return _empresasCxC; }
            set { _empresasCxC = value; }
        }

        [DataMember]
        public string CuentasCxP
        {
            get { return _cuentasCxP; }
            set { _cuentasCxP = value; }
        }

        [DataMember]
        public string CuentasCxPDolares
        {
            get { return _cuentasCxPDolares; }
            set { _cuentasCxPDolares = value; }
        }

        [DataMember]
        public string EmpresasCxP
        {
            get { return _empresasCxP; }
            set { _empresasCxP = value; }
        }

        /// <summary>
        /// A flag stored next to MonedaDelPrecio. Setting it neither changes nor checks the
        /// currency object.
        /// </summary>
        [DataMember]
        public bool CapturarPrecioenOtraMoneda
        {
            get { return _capturarPrecioenOtraMoneda; }
            set { _capturarPrecioenOtraMoneda = value; }
        }

        /// <summary>
        /// The setter accepts null, which undoes the constructor's default.
        /// </summary>
        [DataMember]
        public Moneda MonedaDelPrecio
        {
            get { return _monedaDelPrecio; }
            set { _monedaDelPrecio = value; }
        }

        [DataMember]
        public UnidadMedida UnidadMedidaInventario
        {
            get { return _unidadMedidaInventario; }
            set { _unidadMedidaInventario = value; }
        }

        [DataMember]
        public bool InventarioGlobalEmpresaSucursal
        {
            get { return _inventarioGlobalEmpresaSucursal; }
            set { _inventarioGlobalEmpresaSucursal = value; }
        }

        [DataMember]
        public string TipoComprobanteMatPrim
        {
            get { return _tipoComprobanteMatPrim; }
            set { _tipoComprobanteMatPrim = value; }
        }

        /// <summary>
        /// Unlike MonedaDelPrecio, Plazo gets no default and stays null until assigned or
        /// deserialized. NumeroPlazo starts at 0.
        /// </summary>
        [DataMember]
        public Plazo Plazo
        {
            get { return _plazo; }
            set { _plazo = value; }
        }

        [DataMember]
        public int NumeroPlazo
        {
            get { return _numeroPlazo; }
            set { _numeroPlazo = value; }
        }

        /// <summary>
        /// Starts null rather than empty, so assign a list before adding items. Serialized under
        /// the name ArticulosCalidad.
        /// </summary>
        [DataMember]
        public IList<ArticuloCalidadFotografia> ArticulosCalidad
        {
            get { return _articuloCalidad; }
            set { _articuloCalidad = value; }
        }
        #endregion Propiedades
    }

    /// <summary>
    /// Empty subclass of ObservableCollection that gives the collection a named type. Change
    /// notifications come from the base class.
    /// </summary>
    public class ListaConfiguracionesFotografia : System.Collections.ObjectModel.ObservableCollection<ConfiguracionesFotografia>
    {
    }
}
