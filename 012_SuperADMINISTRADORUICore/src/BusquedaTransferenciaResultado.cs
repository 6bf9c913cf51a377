/*
 * Holds one row of a bank-transfer search result: source branch and account, amount and currency,
 * beneficiary, destination CLABE, reference, account type, branch, account and e-mail, plus
 * company, layout, bank and totals fields. Many of these fields are repeated with suffixes 2 and
 * 3, and there is also Moneda1 to Moneda3. Every stored property keeps a backing field and passes
 * its own name to RaisePropertyChange on set. The Render and Nombre properties are computed on
 * each read and their empty setters discard writes. No stored setter raises their names, so
 * changing Importe, Fecha, FechaEmision, TipoCuenta, SucursalBanco or CuentaBanco raises nothing
 * for the matching text.
 */
using System;
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core 
{
    public class BusquedaTransferenciaResultado : PropertyChange
    {
        /// <summary>
        /// Only FechaAplicacion and HoraAplicacion are set to the empty string here, through their
        /// setters, so those two names are raised during construction. Every other string property
        /// starts null.
        /// </summary>
        public BusquedaTransferenciaResultado()
        {
            if (FechaAplicacion == null)
                FechaAplicacion = "";
            if (HoraAplicacion == null) 
                HoraAplicacion = "";             
        }

        #region Properties
        /// <summary>
        /// Marks whether the row is selected and raises "SeleccionadoGrid" like the data fields; no
        /// computed property reads it.
        /// </summary>
        private bool _seleccionadoGrid;
        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set
            {
                _seleccionadoGrid = value;
                RaisePropertyChange("SeleccionadoGrid");
            }
        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// SucursalBanco and CuentaBanco are joined by SucursalCuentaBanco at the end of the class.
        /// </summary>
        private string _sucursalBanco;
        public string SucursalBanco
        {
            get { return _sucursalBanco; }
            set
            {
                _sucursalBanco = value;
                RaisePropertyChange("SucursalBanco");
            }
        }

        private string _cuentaBanco;
        public string CuentaBanco
        {
            get { return _cuentaBanco; }
            set
            {
                _cuentaBanco = value;
                RaisePropertyChange("CuentaBanco");
            }
        }


        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }
        /// <summary>
        /// Always prints two decimals with thousands separators, so 0 gives "0.00" rather than a
        /// blank, and 1234567.891 gives "1,234,567.89".
        /// </summary>
        public string ImporteRender { get { return Importe.ToString("#,##0.00"); } set { } }


        /// <summary>
        /// Moneda is text and MonedaClave is a number. Neither setter updates the other, so a
        /// caller that changes one must set the other itself.
        /// </summary>
        private string _moneda;
        public string Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }


        private int _monedaClave;
        public int MonedaClave
        {
            get { return _monedaClave; }
            set
            {
                _monedaClave = value;
                RaisePropertyChange("MonedaClave");
            }
        }


        private string _beneficiario;
        public string Beneficiario
        {
            get { return _beneficiario; }
            set
            {
                _beneficiario = value;
                RaisePropertyChange("Beneficiario");
            }
        }


        /// <summary>
        /// Clabe, ReferenciaBancaria and their suffixed forms are stored as plain strings with no
        /// length or digit checks.
        /// </summary>
        private string _clabe;
        public string Clabe
        {
            get { return _clabe; }
            set
            {
                _clabe = value;
                RaisePropertyChange("Clabe");
            }
        }


        private string _referenciaBancaria;
        public string ReferenciaBancaria
        {
            get { return _referenciaBancaria; }
            set
            {
                _referenciaBancaria = value;
                RaisePropertyChange("ReferenciaBancaria");
            }
        }
        

        /// <summary>
        /// Fecha is nullable and FechaEmision is not, which is why only FechaRender has a null
        /// branch.
        /// </summary>
        private DateTime? _fecha;
        public DateTime? Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        /// <summary>
        /// A null Fecha gives an empty string. Otherwise it prints day/month/year with the
        /// culture's date separator.
        /// </summary>
        public string FechaRender { get { return Fecha == null ? "": Fecha.Value.ToString("dd/MM/yyyy"); } set { } }


        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set
            {
                _fechaEmision = value;
                RaisePropertyChange("FechaEmision");
            }
        }
        /// <summary>
        /// An unset FechaEmision prints DateTime.MinValue's date, not a blank.
        /// </summary>
        public string FechaEmisionRender { get{ return FechaEmision.ToString("dd/MM/yyyy"); } set{} }


        /// <summary>
        /// RFC and RFCOrdenante are independent strings; nothing here compares or validates them.
        /// </summary>
        private string _rFC;
        public string RFC
        {
            get { return _rFC; }
            set
            {
                _rFC = value;
                RaisePropertyChange("RFC");
            }
        }


        private string _rFCOrdenante;
        public string RFCOrdenante
        {
            get { return _rFCOrdenante; }
            set
            {
                _rFCOrdenante = value;
                RaisePropertyChange("RFCOrdenante");
            }
        }
        

        /// <summary>
        /// Layout is stored as a plain int; no value is mapped to a name here.
        /// </summary>
        private int _layout;
        public int Layout
        {
            get { return _layout; }
            set
            {
                _layout = value;
                RaisePropertyChange("Layout");
            }
        }
        

        /// <summary>
        /// BancoSAT is a number and BancoSATNombre a separate string. Setting one leaves the other
        /// unchanged, and BancoAbreviacion further down is a third independent field.
        /// </summary>
        private int _bancoSAT;
        public int BancoSAT
        {
            get { return _bancoSAT; }
            set
            {
                _bancoSAT = value;
                RaisePropertyChange("BancoSAT");
            }
        }


        private string _bancoSATNombre;
        public string BancoSATNombre
        {
            get { return _bancoSATNombre; }
            set
            {
                _bancoSATNombre = value;
                RaisePropertyChange("BancoSATNombre");
            }
        }

        
        private int _tipoCuenta;
        public int TipoCuenta
        {
            get { return _tipoCuenta; }
            set
            {
                _tipoCuenta = value;
                RaisePropertyChange("TipoCuenta");
            }
        }
        /// <summary>
        /// Maps TipoCuenta 1, 2 and 3 to "Cheques", "Tarjeta" and "Cuenta Maestra". 0, negatives
        /// and any other number fall through the switch and give an empty string.
        /// </summary>
        public string TipoCuentaNombre
        {
            get {
                String cuen = "";
                switch (TipoCuenta)
                {
                    case 1: cuen = "Cheques";
                        break;
                    case 2: cuen = "Tarjeta";
                        break;
                    case 3: cuen = "Cuenta Maestra";
                        break;
                }
                return cuen; 
            }
            set { }
        }


        /// <summary>
        /// SucursalBancoDestino is an int while SucursalBanco above is a string, so the two can't
        /// be compared or copied without conversion.
        /// </summary>
        private int _sucursalBancoDestino;
        public int SucursalBancoDestino
        {
            get { return _sucursalBancoDestino; }
            set
            {
                _sucursalBancoDestino = value;
                RaisePropertyChange("SucursalBancoDestino");
            }
        }

        private string _cuentaBancoDestino;
        public string CuentaBancoDestino
        {
            get { return _cuentaBancoDestino; }
            set
            {
                _cuentaBancoDestino = value;
                RaisePropertyChange("CuentaBancoDestino");
            }
        }

        /// <summary>
        /// FechaAplicacion and HoraAplicacion are kept as strings rather than DateTime, so no
        /// format is enforced. The constructor's empty string is their starting value.
        /// </summary>
        private string _fechaAplicacion;
        public string FechaAplicacion
        {
            get { return _fechaAplicacion; }
            set
            {
                _fechaAplicacion = value;
                RaisePropertyChange("FechaAplicacion");                
            }
        }

        private string _horaAplicacion;
        public string HoraAplicacion
        {
            get { return _horaAplicacion; }
            set
            {
                _horaAplicacion = value;
                RaisePropertyChange("HoraAplicacion");
            }
        }
        
        /// <summary>
        /// Correo is stored as given. EnviarCorreo is a separate flag that nothing in this class
        /// ties to whether Correo, Correo2 or Correo3 is set.
        /// </summary>
        private string _correo;
        public string Correo
        {
            get { return _correo; }
            set
            {
                _correo = value;
                RaisePropertyChange("Correo");
            }
        }

        private string _comentarioGlobal;
        public string ComentarioGlobal
        {
            get { return _comentarioGlobal; }
            set
            {
                _comentarioGlobal = value;
                RaisePropertyChange("ComentarioGlobal");
            }
        }


        private bool _enviarCorreo;
        public bool EnviarCorreo
        {
            get { return _enviarCorreo; }
            set
            {
                _enviarCorreo = value;
                RaisePropertyChange("EnviarCorreo");
            }
        }



        /// <summary>
        /// IdEmpresa and IdSucursal are plain ints and EmpresaNombre is a separate string, so a
        /// caller that changes the company id must update the name too.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }


        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }


        private string _empresaNombre;
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set
            {
                _empresaNombre = value;
                RaisePropertyChange("EmpresaNombre");
            }
        }

        /// <summary>
        /// From here the suffixed fields repeat single values above for a second and third entry.
        /// Each has its own backing field and raises its own name, and none falls back to the
        /// unsuffixed value when left empty.
        /// </summary>
        private string _clabe2;
        public string Clabe2
        {
            get { return _clabe2; }
            set
            {
                _clabe2 = value;
                RaisePropertyChange("Clabe2");
            }
        }

        private string _clabe3;
        public string Clabe3
        {
            get { return _clabe3; }
            set
            {
                _clabe3 = value;
                RaisePropertyChange("Clabe3");
            }
        }

        private string _referenciaBancaria2;
        public string ReferenciaBancaria2
        {
            get { return _referenciaBancaria2; }
            set
            {
                _referenciaBancaria2 = value;
                RaisePropertyChange("ReferenciaBancaria2");
            }
        }

        private string _referenciaBancaria3;
        public string ReferenciaBancaria3
        {
            get { return _referenciaBancaria3; }
            set
            {
                _referenciaBancaria3 = value;
                RaisePropertyChange("ReferenciaBancaria3");
            }
        }

        /// <summary>
        /// Unlike TipoCuenta these have no text form in this class, so a grid showing them gets the
        /// raw number.
        /// </summary>
        private int _tipoCuenta2;
        public int TipoCuenta2
        {
            get { return _tipoCuenta2; }
            set
            {
                _tipoCuenta2 = value;
                RaisePropertyChange("TipoCuenta2");
            }
        }

        private int _tipoCuenta3;
        public int TipoCuenta3
        {
            get { return _tipoCuenta3; }
            set
            {
                _tipoCuenta3 = value;
                RaisePropertyChange("TipoCuenta3");
            }
        }

        private int _sucursalBancoDestino2;
        public int SucursalBancoDestino2
        {
            get { return _sucursalBancoDestino2; }
            set
            {
                _sucursalBancoDestino2 = value;
                RaisePropertyChange("SucursalBancoDestino2");
            }
        }
        private int _sucursalBancoDestino3;
        public int SucursalBancoDestino3
        {
            get { return _sucursalBancoDestino3; }
            set
            {
                _sucursalBancoDestino3 = value;
                RaisePropertyChange("SucursalBancoDestino3");
            }
        }        

        private string _cuentaBancoDestino2;
        public string CuentaBancoDestino2
        {
            get { return _cuentaBancoDestino2; }
            set
            {
                _cuentaBancoDestino2 = value;
                RaisePropertyChange("CuentaBancoDestino2");
            }
        }

        private string _cuentaBancoDestino3;
        public string CuentaBancoDestino3
        {
            get { return _cuentaBancoDestino3; }
            set
            {
                _cuentaBancoDestino3 = value;
                RaisePropertyChange("CuentaBancoDestino3");
            }
        }
                                        
        private string _correo2;
        public string Correo2
        {
            get { return _correo2; }
            set
            {
                _correo2 = value;
                RaisePropertyChange("Correo2");
            }
        }

        private string _correo3;
        public string Correo3
        {
            get { return _correo3; }
            set
            {
                _correo3 = value;
                RaisePropertyChange("Correo3");
            }
        }

        /// <summary>
        /// Moneda1 to Moneda3 are ints, separate from the string Moneda and the int MonedaClave; no
        /// setter copies between them.
        /// </summary>
        private int _moneda1;
        public int Moneda1
        {
            get { return _moneda1; }
            set
            {
                _moneda1 = value;
                RaisePropertyChange("Moneda1");
            }
        }

        private int _moneda2;
        public int Moneda2
        {
            get { return _moneda2; }
            set
            {
                _moneda2 = value;
                RaisePropertyChange("Moneda2");
            }
        }
        private int _moneda3;
        public int Moneda3
        {
            get { return _moneda3; }
            set
            {
                _moneda3 = value;
                RaisePropertyChange("Moneda3");
            }
        }

        private string _alias;
        public string Alias
        {
            get { return _alias; }
            set
            {
                _alias = value;
                RaisePropertyChange("Alias");
            }
        }

        /// <summary>
        /// MaximoImporte is only stored; no setter compares Importe or the other amounts against
        /// it.
        /// </summary>
        private decimal _maximoImporte;
        public decimal MaximoImporte
        {
            get { return _maximoImporte; }
            set
            {
                _maximoImporte = value;
                RaisePropertyChange("MaximoImporte");
            }
        }

        /// <summary>
        /// NoCliente is an int, so any leading zeros in a client number are not kept.
        /// </summary>
        private int _noCliente;
        public int NoCliente
        {
            get { return _noCliente; }
            set
            {
                _noCliente = value;
                RaisePropertyChange("NoCliente");
            }
        }

        /// <summary>
        /// CuentaDestino is another destination-account string, independent of CuentaBancoDestino
        /// and its suffixed forms.
        /// </summary>
        private string _cuentaDestino;
        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set
            {
                _cuentaDestino = value;
                RaisePropertyChange("CuentaDestino");
            }
        }

        private string _bancoAbreviacion;
        public string BancoAbreviacion
        {
            get { return _bancoAbreviacion; }
            set
            {
                _bancoAbreviacion = value;
                RaisePropertyChange("BancoAbreviacion");
            }
        }

        /// <summary>
        /// ImporteTerceros, ImporteInterbancario and the two counts are set from outside. Nothing
        /// here sums them or checks them against Importe, so 300 plus 200 is never compared with an
        /// Importe of 500.
        /// </summary>
        private decimal _importeTerceros;
        public decimal ImporteTerceros
        {
            get { return _importeTerceros; }
            set
            {
                _importeTerceros = value;
                RaisePropertyChange("ImporteTerceros");
            }
        }

        private decimal _importeInterbancario;
        public decimal ImporteInterbancario
        {
            get { return _importeInterbancario; }
            set
            {
                _importeInterbancario = value;
                RaisePropertyChange("ImporteInterbancario");
            }
        }

        /// <summary>
        /// No setter rejects negative counts.
        /// </summary>
        private int _pagoTerceroCount;
        public int PagoTerceroCount
        {
            get { return _pagoTerceroCount; }
            set
            {
                _pagoTerceroCount = value;
                RaisePropertyChange("PagoTerceroCount");
            }
        }

        private int _interbancarioCount;
        public int InterbancarioCount
        {
            get { return _interbancarioCount; }
            set
            {
                _interbancarioCount = value;
                RaisePropertyChange("InterbancarioCount");
            }
        }
        #endregion


        /// <summary>
        /// Joins the two strings as "{0}/{1}": SucursalBanco "12" and CuentaBanco "345" give
        /// "12/345". Nulls print as empty, so a row with neither set gives "/". The empty setter
        /// discards writes.
        /// </summary>
        public string SucursalCuentaBanco { get{ return string.Format("{0}/{1}", SucursalBanco, CuentaBanco); } set{} }
    }

    /// <summary>
    /// The collection reports its own adds and removes. A change inside a row is reported only
    /// through that row's RaisePropertyChange calls.
    /// </summary>
    public class ListaBusquedaTransferenciaResultado : ObservableCollection<BusquedaTransferenciaResultado>
    { }

}
