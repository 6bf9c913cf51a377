/*
 * Holds accounting, company-setup, delivery and sales-prospect data as property bags, some of them
 * marked for data-contract serialization. SaldoMensualCapturaPolizaExtraLibro stores D and H
 * amounts for periods 00 to 13 of one account in one year. From these it derives running balances
 * S00 to S13: each balance adds one period onto the one before, and the account's
 * NaturalezaDelSaldo picks the sign. TAD, TAH and TSAC summarize the same amounts.
 * ProspectoComportamiento derives a goal and monthly averages from twelve prospected and twelve
 * converted counts. The other classes have no logic beyond storing what callers assign.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VelleLio.CFD;
using System.Runtime.Serialization;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With [DataContract], DataContractSerializer writes only the [DataMember] properties: Id, the
    /// four references, Anio and the 28 D/H amounts. All the derived read-outs below are recomputed
    /// on the receiving side rather than transmitted.
    /// </summary>
    [DataContract]
    public class SaldoMensualCapturaPolizaExtraLibro
    {
        /// <summary>
        /// Each stored value sits in its own backing field. Every D/H field starts at zero and
        /// every reference starts null, so a new instance has all balances at zero until
        /// CuentaContable and amounts are assigned.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaContable _cuentaContable;
        private CentroCosto _centroCosto;
        private int _anio;
        /// <summary>
        /// Fourteen D slots, 00 through 13. Period 00 seeds the running balance and period 13 is
        /// the last link, but neither is part of the TAD total.
        /// </summary>
        private decimal _d00;
        private decimal _d01;
        private decimal _d02;
        private decimal _d03;
        private decimal _d04;
        private decimal _d05;
        private decimal _d06;
        private decimal _d07;
        private decimal _d08;
        private decimal _d09;
        private decimal _d10;
        private decimal _d11;
        private decimal _d12;
        private decimal _d13;
        /// <summary>
        /// The fourteen H slots mirror the D slots index by index; each S balance pairs Dnn with
        /// Hnn of the same index.
        /// </summary>
        private decimal _h00;
        private decimal _h01;
        private decimal _h02;
        private decimal _h03;
        private decimal _h04;
        private decimal _h05;
        private decimal _h06;
        private decimal _h07;
        private decimal _h08;
        private decimal _h09;
        private decimal _h10;
        private decimal _h11;
        private decimal _h12;
        private decimal _h13;

        /// <summary>
        /// The constructor sets nothing, so Empresa, Sucursal, CuentaContable and CentroCosto are
        /// null until assigned. Reading EmpresaId, SucursalId, CuentaContableId or
        /// CuentaContableNivel before then throws NullReferenceException.
        /// </summary>
        public SaldoMensualCapturaPolizaExtraLibro()
        {

        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }
        [DataMember]
        public CentroCosto CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        /// <summary>
        /// D00 enters only S00, and through it every later balance. TAD does not include it.
        /// </summary>
        [DataMember]
        public decimal D00
        {
            get { return _d00; }
            set { _d00 = value; }
        }
        [DataMember]
        public decimal D01
        {
            get { return _d01; }
            set { _d01 = value; }
        }
        [DataMember]
        public decimal D02
        {
            get { return _d02; }
            set { _d02 = value; }
        }
        [DataMember]
        public decimal D03
        {
            get { return _d03; }
            set { _d03 = value; }
        }
        [DataMember]
        public decimal D04
        {
            get { return _d04; }
            set { _d04 = value; }
        }
        [DataMember]
        public decimal D05
        {
            get { return _d05; }
            set { _d05 = value; }
        }
        [DataMember]
        public decimal D06
        {
            get { return _d06; }
            set { _d06 = value; }
        }
        [DataMember]
        public decimal D07
        {
            get { return _d07; }
            set { _d07 = value; }
        }
        [DataMember]
        public decimal D08
        {
            get { return _d08; }
            set { _d08 = value; }
        }
        [DataMember]
        public decimal D09
        {
            get { return _d09; }
            set { _d09 = value; }
        }
        [DataMember]
        public decimal D10
        {
            get { return _d10; }
            set { _d10 = value; }
        }
        [DataMember]
        public decimal D11
        {
            get { return _d11; }
            set { _d11 = value; }
        }
        [DataMember]
        public decimal D12
        {
            get { return _d12; }
            set { _d12 = value; }
        }
        /// <summary>
        /// D13 enters S13, and therefore TSAC, but is left out of TAD.
        /// </summary>
        [DataMember]
        public decimal D13
        {
            get { return _d13; }
            set { _d13 = value; }
        }
        [DataMember]
        public decimal H00
        {
            get { return _h00; }
            set { _h00 = value; }
        }
        [DataMember]
        public decimal H01
        {
            get { return _h01; }
            set { _h01 = value; }
        }
        [DataMember]
        public decimal H02
        {
            get { return _h02; }
            set { _h02 = value; }
        }
        [DataMember]
        public decimal H03
        {
            get { return _h03; }
            set { _h03 = value; }
        }
        [DataMember]
        public decimal H04
        {
            get { return _h04; }
            set { _h04 = value; }
        }
        [DataMember]
        public decimal H05
        {
            get { return _h05; }
            set { _h05 = value; }
        }
        [DataMember]
        public decimal H06
        {
            get { return _h06; }
            set { _h06 = value; }
        }
        [DataMember]
        public decimal H07
        {
            get { return _h07; }
            set { _h07 = value; }
        }
        [DataMember]
        public decimal H08
        {
            get { return _h08; }
            set { _h08 = value; }
        }
        [DataMember]
        public decimal H09
        {
            get { return _h09; }
            set { _h09 = value; }
        }
        [DataMember]
        public decimal H10
        {
            get { return _h10; }
            set { _h10 = value; }
        }
        [DataMember]
        public decimal H11
        {
            get { return _h11; }
            set { _h11 = value; }
        }
        [DataMember]
        public decimal H12
        {
            get { return _h12; }
            set { _h12 = value; }
        }
        /// <summary>
        /// H13 enters S13 and TSAC but is left out of TAH.
        /// </summary>
        [DataMember]
        public decimal H13
        {
            get { return _h13; }
            set { _h13 = value; }
        }


		/// <summary>
		/// These read-outs pull fields through Empresa and Sucursal with no null check, so both
		/// must be set before reading. Their setters are empty: assigning a value does nothing, and
		/// the getter keeps returning the referenced object's value.
		/// </summary>
		public int EmpresaId { get { return this.Empresa.Id; } set {} } 
		public int EmpresaClave { get { return this.Empresa.Clave; } set {} } 
		public string EmpresaNombre { get { return this.Empresa.Nombre; } set {} } 
		public int SucursalId { get { return this.Sucursal.Id; } set {} } 
		public int SucursalClave { get { return this.Sucursal.Clave; } set {} } 
		public string SucursalNombre { get { return this.Sucursal.Nombre; } set {} } 
        /// <summary>
        /// CuentaContableId has no null guard, unlike the Clave, Nombre and Naturaleza read-outs
        /// next to it. A null CuentaContable makes it throw instead of returning a default.
        /// </summary>
        public int CuentaContableId { get { return this.CuentaContable.Id; } set {} } 
        /// <summary>
        /// CuentaContableClave returns the account's LineaImpresion, not a field named Clave. It
        /// falls back to an empty string when CuentaContable is null.
        /// </summary>
        public string CuentaContableClave { get { string _datoDebuelto = "";  if(this.CuentaContable != null){  _datoDebuelto = this.CuentaContable.LineaImpresion; }  return _datoDebuelto; } set {} } 
        public string CuentaContableNombre { get { string _datoDebuelto = "";  if(this.CuentaContable != null){  _datoDebuelto = this.CuentaContable.Nombre; }  return _datoDebuelto; } set {} } 
        /// <summary>
        /// A NaturalezaDelSaldo of 1 yields "D" and any other value yields "A"; a null account
        /// yields an empty string. This is the same test of 1 that the S balances use to choose
        /// their sign.
        /// </summary>
        public string CuentaContableNaturaleza { get {  string _datoDebuelto =  "";  if(this.CuentaContable != null) {  _datoDebuelto = this.CuentaContable.NaturalezaDelSaldo == 1 ? "D" : "A"; }   return _datoDebuelto; } set {} } 
        /// <summary>
        /// The level is read directly from CuentaContable, so this getter throws when no account is
        /// assigned.
        /// </summary>
        public int CuentaContableNivel { get { return this.CuentaContable.NumeroNivel; } set {} } 

        /// <summary>
        /// S00 is the first link of the balance chain. When NaturalezaDelSaldo is 1 it is D00 minus
        /// H00, otherwise H00 minus D00. For example, D00=100 and H00=30 give 70 for nature 1, or
        /// -70 for any other nature. With no account it is 0.
        /// </summary>
        public decimal S00 
        { 
            get 
            { 
                decimal _saldo = 0;  

                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.D00 - this.H00) : (this.H00 - this.D00); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        /// <summary>
        /// Each later balance is the previous S plus that period's signed movement. With nature 1,
        /// S00=70, D01=50 and H01=20 give S01=70+30=100. With another nature and the same numbers,
        /// S00=-70 and S01=-70-30=-100.
        /// </summary>
        public decimal S01 
        { 
            get 
            { 
                decimal _saldo = 0;   

                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S00 + (this.D01 - this.H01) ): (this.S00 + (this.H01 - this.D01) ); 
                } 
                return _saldo; 
            } 
            set {} 
        }  
        /// <summary>
        /// The parentheses differ from S01, but S01 + D02 - H02 equals S01 + (D02 - H02), so every
        /// link applies the same rule.
        /// </summary>
        public decimal S02 
        { 
            get 
            { 
                decimal _saldo = 0;  

                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S01 + this.D02 - this.H02 ) : (this.S01 + this.H02 - this.D02 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        /// <summary>
        /// A null CuentaContable makes this return 0 on its own, whatever S02 would be. Every level
        /// repeats that check, so the whole chain reads as zeros without an account.
        /// </summary>
        public decimal S03 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S02 + this.D03 - this.H03 ) : (this.S02 + this.H03 - this.D03 ); 
                }  
                return _saldo; 
            } 
            set {} 
        } 

        public decimal S04 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S03 + this.D04 - this.H04 ) : (this.S03 + this.H04 - this.D04 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S05 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S04 + this.D05 - this.H05 ) : (this.S04 + this.H05 - this.D05 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S06 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S05 + this.D06 - this.H06 ) : (this.S05 + this.H06 - this.D06 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S07 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S06 + this.D07 - this.H07 ) : (this.S06 + this.H07 - this.D07 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S08 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S07 + this.D08 - this.H08 ) : (this.S07 + this.H08 - this.D08 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S09 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S08 + this.D09 - this.H09 ) : (this.S08 + this.H09 - this.D09 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S10 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S09 + this.D10 - this.H10 ) : (this.S09 + this.H10 - this.D10 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S11 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S10 + this.D11 - this.H11 ) : (this.S10 + this.H11 - this.D11 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        public decimal S12 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S11 + this.D12 - this.H12 ) : (this.S11 + this.H12 - this.D12 ); 
                }  
                return _saldo; 
            } 
            set {} 
        }  
        /// <summary>
        /// S13 closes the chain. Reading it calls S12, which calls S11, and so on down to S00. One
        /// read of S13 therefore evaluates all fourteen getters and reads NaturalezaDelSaldo
        /// fourteen times. Nothing is cached, so each read recomputes from the current D/H values.
        /// </summary>
        public decimal S13 
        { 
            get 
            { 
                decimal _saldo = 0;  
                if(this.CuentaContable != null) 
                { 
                    // D13 and H13 are read without this. but are the same instance properties.
                    // Period 13 uses the same sign rule as the other links.
                    _saldo = this.CuentaContable.NaturalezaDelSaldo == 1 ? (this.S12 + (D13 - H13) ): (this.S12 + (H13 - D13) ); 
                }  
                return _saldo; 
            } 
            set {} 
        } 

        /// <summary>
        /// TAD sums D01 through D12 only, skipping D00 and D13. For example, D00=100, D01=10 and
        /// D13=5, with all others zero, give TAD=10. It does not depend on CuentaContable, so it
        /// works even when no account is set.
        /// </summary>
        public decimal TAD 
		{ 
			get
			{
				return D01 + D02 + D03 + D04 + D05 + D06 + D07 + D08 + D09 + D10 + D11 + D12;
			} 
			set{}
		} 

        /// <summary>
        /// TAH is the H counterpart of TAD and sums H01 through H12. Like TAD, it ignores the
        /// account nature, so it is a raw total, not a signed balance.
        /// </summary>
        public decimal TAH 
		{ 
			get
			{
				return H01 + H02 + H03 + H04 + H05 + H06 + H07 + H08 + H09 + H10 + H11 + H12;
			} 
			set{}
		} 

        /// <summary>
        /// TSAC is the final running balance S13, which already includes periods 00 and 13. So TSAC
        /// is not TAD minus TAH when those two periods hold amounts: with nature 1, D00=100 and all
        /// else zero give TSAC=100 but TAD-TAH=0.
        /// </summary>
        public decimal TSAC
        {
            get
            {
                return S13;
            }
            set { }
        }
    }

    /// <summary>
    /// Being an ObservableCollection, it raises CollectionChanged when balance rows are added,
    /// removed or replaced. It adds no members of its own.
    /// </summary>
    public class ListaSaldoMensualCapturaPolizaExtraLibro : ObservableCollection<SaldoMensualCapturaPolizaExtraLibro>
    {
        public ListaSaldoMensualCapturaPolizaExtraLibro()
        {

        }

    }

    /// <summary>
    /// Groups a company's setup data in one object: identity, address, station count, modules,
    /// certificate and key file names, PAC and mail settings, a first article, a first client and
    /// user access. No field is initialized, so strings, addresses and the module list are null
    /// until assigned.
    /// </summary>
    public class RegistroEmpresa
    {
        private int _idEmpresa;
        private int _idClaseEmpresa;
        private String _rfcEmpresa;
        private String _curpEmpresa;
        private Direccion _direccionEmpresa;
        private int _numeroEstaciones;
        /// <summary>
        /// ListaModulos starts null. Callers must assign a list before adding modules through the
        /// property.
        /// </summary>
        private IList<SubModulo> _listaModulos;

        private String _serie;
        private String _nombreLogo;
        private String _contrasenaCSD;
        private int _pac;

        private String _nombreKey;
        private String _nombreCer;
        private String _usuarioPAC;
        private String _passPAC;
        private int _idRegimen;

        private String _servidorSMTP;
        /// <summary>
        /// The mail port is kept as a string next to the UtilizaSSL flag. Any conversion to a
        /// number happens outside this class.
        /// </summary>
        private String _puerto;
        private Boolean _utilizaSSL;
        private String _correo;
        private String _contrasenaCorreo;

        private String _claveArticulo;
        private String _nombreArticulo;
        private int _idUnidadMedida;
        private Decimal _precioBase;

        /// <summary>
        /// Client data sits beside company data, so one RegistroEmpresa carries both the company
        /// and its first client. ClaveCliente is an int here, while ClaveArticulo is a string.
        /// </summary>
        private int _claveCliente;
        private int _tipoPersonaSAT;
        private String _nombreCliente;
        private String _rfcCliente;
        private String _correoCliente;
        private Direccion _direccionCliente;

        private String _claveAccesoUsuario;
        private String _contrasenaUsuario;

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdClaseEmpresa
        {
            get { return _idClaseEmpresa; }
            set { _idClaseEmpresa = value; }
        }

        public String RfcEmpresa
        {
            get { return _rfcEmpresa; }
            set { _rfcEmpresa = value; }
        }

        public String CurpEmpresa
        {
            get { return _curpEmpresa; }
            set { _curpEmpresa = value; }
        }

        public Direccion DireccionEmpresa
        {
            get { return _direccionEmpresa; }
            set { _direccionEmpresa = value; }
        }

        public int NumeroEstaciones
        {
            get { return _numeroEstaciones; }
            set { _numeroEstaciones = value; }
        }

        public IList<SubModulo> ListaModulos
        {
            get { return _listaModulos; }
            set { _listaModulos = value; }
        }

        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public String NombreLogo
        {
            get { return _nombreLogo; }
            set { _nombreLogo = value; }
        }

        public String ContrasenaCSD
        {
            get { return _contrasenaCSD; }
            set { _contrasenaCSD = value; }
        }

        public int Pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        public String NombreKey
        {
            get { return _nombreKey; }
            set { _nombreKey = value; }
        }

        public String NombreCer
        {
            get { return _nombreCer; }
            set { _nombreCer = value; }
        }

        public String UsuarioPAC
        {
            get { return _usuarioPAC; }
            set { _usuarioPAC = value; }
        }

        public String PassPAC
        {
            get { return _passPAC; }
            set { _passPAC = value; }
        }

        public int IdRegimen
        {
            get { return _idRegimen; }
            set { _idRegimen = value; }
        }

        public String ServidorSMTP
        {
            get { return _servidorSMTP; }
            set { _servidorSMTP = value; }
        }

        public String Puerto
        {
            get { return _puerto; }
            set { _puerto = value; }
        }

        public Boolean UtilizaSSL
        {
            get { return _utilizaSSL; }
            set { _utilizaSSL = value; }
        }

        public String Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        public String ContrasenaCorreo
        {
            get { return _contrasenaCorreo; }
            set { _contrasenaCorreo = value; }
        }

        public String ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        public String NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        public int IdUnidadMedida
        {
            get { return _idUnidadMedida; }
            set { _idUnidadMedida = value; }
        }

        public Decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }

        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }

        public int TipoPersonaSAT
        {
            get { return _tipoPersonaSAT; }
            set { _tipoPersonaSAT = value; }
        }

        public String NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        public String RfcCliente
        {
            get { return _rfcCliente; }
            set { _rfcCliente = value; }
        }

        public String CorreoCliente
        {
            get { return _correoCliente; }
            set { _correoCliente = value; }
        }

        public Direccion DireccionCliente
        {
            get { return _direccionCliente; }
            set { _direccionCliente = value; }
        }

        public String ClaveAccesoUsuario
        {
            get { return _claveAccesoUsuario; }
            set { _claveAccesoUsuario = value; }
        }

        public String ContrasenaUsuario
        {
            get { return _contrasenaUsuario; }
            set { _contrasenaUsuario = value; }
        }
    }

    /// <summary>
    /// Wraps the day-by-day list of PostProduccionControlDiarioMensualAcumulado entries in one
    /// object.
    /// </summary>
    public class ListaPorDiaPostProduccionControlDiarioMensualAcumulado
    {
        /// <summary>
        /// The list is created at construction, so ListaDias is never null unless a caller assigns
        /// null through the setter. Items can be added without setting it first.
        /// </summary>
        private List<PostProduccionControlDiarioMensualAcumulado> _listaDias = new List<PostProduccionControlDiarioMensualAcumulado>();

        public List<PostProduccionControlDiarioMensualAcumulado> ListaDias
        {
            get { return _listaDias; }
            set { _listaDias = value; }
        }
    }

    /// <summary>
    /// Holds delivery details for a voucher: the Cobrar and Firmar flags, street data with its two
    /// cross streets, the colonia and free-text notes. Id is a 64-bit integer, unlike the int ids
    /// in the other classes here.
    /// </summary>
    public class DatosEntregaComprobante
    {
        private Int64 _id;
        private Boolean _cobrar;
        private Boolean _firmar;
        private String _calle;
        private String _numero;
        private String _entre;
        private String _yEntre;
        private String _colonia;
        private String _observaciones;

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Boolean Cobrar
        {
            get { return _cobrar; }
            set { _cobrar = value; }
        }
        public Boolean Firmar
        {
            get { return _firmar; }
            set { _firmar = value; }
        }
        public String Calle
        {
            get  { return _calle; }
            set { _calle = value; }
        }
        public String Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        public String Entre
        {
            get { return _entre; }
            set { _entre = value; }
        }
        public String YEntre
        {
            get { return _yEntre; }
            set { _yEntre = value; }
        }
        public String Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }
        public String Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
    }


    /// <summary>
    /// Stores a sales prospect: contact fields, its company and branch, an address, the assigned
    /// Vendedor, quotation contacts and generic dates and comments. IdCliente and ClaveCliente sit
    /// beside EsCliente and FechaConversion, so one record can hold both the prospect and the
    /// client it became.
    /// </summary>
    public class Prospecto
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private string _rfc;
        private int _idCliente;
        private int _claveCliente;
        private string _nombre;
        private string _cargo;
        private string _departamento;
        private string _telefono;
        private string _celular;
        private string _fax;
        private bool _esCliente;
        private string _correoElectronico;
        private Direccion _direccion;
        private string _observaciones;
        /// <summary>
        /// _activo is the only field with a non-default initial value, so a new Prospecto counts as
        /// active until Activo is set to false.
        /// </summary>
        private bool _activo = true;
        private string _nombreEmpresa;
        private string _observacionesEstado;
        /// <summary>
        /// FechaConversion is nullable and stays null until a conversion date is assigned.
        /// EsCliente is a separate flag, and nothing here keeps the two in step.
        /// </summary>
        private DateTime? _fechaConversion;
        private UsuarioDTO _vendedor;
        /// <summary>
        /// ContactosCotizacion is not initialized, so it is null until a list is assigned.
        /// </summary>
        private IList<ContactoCotizacion> _contactosCotizacion;
        private InformacionGenerica _fechasyComentarios;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public string Cargo
        {
            get { return _cargo; }
            set { _cargo = value; }
        }
        public string Departamento
        {
            get { return _departamento; }
            set { _departamento = value; }
        }
        public string Telefono
        {
            get { return _telefono; }
            set { _telefono = value; }
        }
        public string Celular
        {
            get { return _celular; }
            set { _celular = value; }
        }
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        public bool EsCliente
        {
            get { return _esCliente; }
            set { _esCliente = value; }
        }
        public string CorreoElectronico
        {
            get { return _correoElectronico; }
            set { _correoElectronico = value; }
        }
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public bool Activo
        {
            get { return _activo; }
            set { _activo = value; }
        }
        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }
        public string ObservacionesEstado
        {
            get { return _observacionesEstado; }
            set { _observacionesEstado = value; }
        }
        public DateTime? FechaConversion
        {
            get { return _fechaConversion; }
            set { _fechaConversion = value; }
        }
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        public IList<ContactoCotizacion> ContactosCotizacion
        {
            get { return _contactosCotizacion; }
            set { _contactosCotizacion = value; }
        }
        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set { _fechasyComentarios = value; }
        }
    }

    /// <summary>
    /// Holds one vendor's prospect counts per month of a year, prospected and converted, plus two
    /// goal values. From these it derives a single goal and integer monthly averages. All counts
    /// default to zero.
    /// </summary>
    public class ProspectoComportamiento
    {
        public EmpresaDTO Empresa { get; set; }
        public UsuarioDTO Vendedor { get; set; }
        public int ProspectosPorPerfil { get; set; }
        public int ProspectosPorUsuario { get; set; }
        public int EneroProspectado { get; set; }
        public int FebreroProspectado { get; set; }
        public int MarzoProspectado { get; set; }
        public int AbrilProspectado { get; set; }
        public int MayoProspectado { get; set; }
        public int JunioProspectado { get; set; }
        public int JulioProspectado { get; set; }
        public int AgostoProspectado { get; set; }
        public int SeptiembreProspectado { get; set; }
        public int OctubreProspectado { get; set; }
        public int NoviembreProspectado { get; set; }
        public int DiciembreProspectado { get; set; }
        public int EneroConvertido { get; set; }
        public int FebreroConvertido { get; set; }
        public int MarzoConvertido { get; set; }
        public int AbrilConvertido { get; set; }
        public int MayoConvertido { get; set; }
        public int JunioConvertido { get; set; }
        public int JulioConvertido { get; set; }
        public int AgostoConvertido { get; set; }
        public int SeptiembreConvertido { get; set; }
        public int OctubreConvertido { get; set; }
        public int NoviembreConvertido { get; set; }
        public int DiciembreConvertido { get; set; }

        /// <summary>
        /// EmpresaNombre has only a getter and dereferences Empresa without a null check, so
        /// Empresa must be assigned before it is read.
        /// </summary>
        public string EmpresaNombre { get { return this.Empresa.Nombre; } }
        /// <summary>
        /// Meta uses the per-user goal when it is above zero. Otherwise it uses the per-profile
        /// goal when that is above zero, and else returns 0. For example, ProspectosPorUsuario=0
        /// and ProspectosPorPerfil=15 give 15, while 8 and 15 give 8. Negative values are treated
        /// like zero.
        /// </summary>
        public int Meta
        {
            get
            {
                if (ProspectosPorUsuario > 0)
                {
                    return ProspectosPorUsuario;
                }
                if (ProspectosPorPerfil > 0)
                {
                    return ProspectosPorPerfil;
                }
                return 0;
            }
        }
        /// <summary>
        /// Sums the twelve prospected months and divides by a fixed 12, whatever the number of
        /// months with data. Integer division truncates: a total of 30 gives 2, and a total of 11
        /// gives 0. The setter is empty, so assigning does nothing.
        /// </summary>
        public int PromedioProspectacion
        {
            get 
            {
                var _totalProspectado = this.EneroProspectado + this.FebreroProspectado + this.MarzoProspectado + this.AbrilProspectado + this.MayoProspectado + this.JunioProspectado + this.JulioProspectado + this.AgostoProspectado + this.SeptiembreProspectado + this.OctubreProspectado + this.NoviembreProspectado + this.DiciembreProspectado;
                // The division is by 12 even partway through a year. For example, 24 prospects in
                // January alone average 2, not 24.
                return _totalProspectado / 12;
            }
            set { }
        }
        /// <summary>
        /// Does the same for the converted counts: twelve months summed, then divided by 12 with
        /// truncation. A total of 5 conversions returns 0. Assigning through the empty setter has
        /// no effect.
        /// </summary>
        public int PromedioConversion
        {
            get 
            {
                var _totalConvertido = this.EneroConvertido + this.FebreroConvertido + this.MarzoConvertido + this.AbrilConvertido + this.MayoConvertido + this.JunioConvertido + this.JulioConvertido + this.AgostoConvertido + this.SeptiembreConvertido + this.OctubreConvertido + this.NoviembreConvertido + this.DiciembreConvertido;
                return _totalConvertido / 12;
            }
            set { }
        }
    }

}
