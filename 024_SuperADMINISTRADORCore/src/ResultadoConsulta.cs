/*
 * Holds one row of query data as a flat, mutable object that places accounting codes, cost
 * centers, party, bank, document, tax and amount values side by side. Every member is a plain
 * get/set property with no logic. Most use a private backing field, and a few are auto-properties.
 * The only behavior runs at construction: a field initializer and the constructor change a short
 * list of string properties from null to empty strings. Nothing computes one value from another,
 * so totals, paired members and SerieFolio agree only when whoever fills the object sets them to
 * agree.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The class has only a parameterless public constructor and public setters, so code can create
    /// it empty and fill it one member at a time. It carries no DataContract attribute, so the
    /// DataMember marks on some properties do not turn it into an opt-in data contract. Marked and
    /// unmarked properties sit side by side.
    /// </summary>
    public class ResultadoConsulta
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so ReferenciaPagoCredito already
        /// reads an empty string on a new object even though the constructor never touches it. The
        /// field sits far above its property near the end of the class, which does not matter
        /// because member order has no effect in C#.
        /// </summary>
        private System.String _referenciaPagoCredito = "";






        /// <summary>
        /// This and IdMovimientoDetalle are auto-properties with hidden backing fields. The string
        /// starts as null because the constructor does not default it. The Int64 starts at 0, so 0
        /// cannot be told apart from a value that was never assigned.
        /// </summary>
        public System.String ReferenciaConciliacion { get; set; } 
        public System.Int64 IdMovimientoDetalle { get; set; }
        /// <summary>
        /// From here on, each private field backs exactly one public property. The getters return
        /// the field and the setters store the incoming value unchanged, so nothing is trimmed,
        /// checked or converted on the way through.
        /// </summary>
        private System.String _uUID;
        /// <summary>
        /// UUID is held as plain text with no format check. Any string, including empty text or
        /// null, is accepted, and the value is null on a new object.
        /// </summary>
        public System.String UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }
        /// <summary>
        /// CuentaAgrupadora is independent of every CodigoContable member below. Setting it fills
        /// none of them, and none of them falls back to it when empty.
        /// </summary>
        private System.String _cuentaAgrupadora;
        public System.String CuentaAgrupadora
        {
            get { return _cuentaAgrupadora; }
            set { _cuentaAgrupadora = value; }
        }
        /// <summary>
        /// CodigoContable through CodigoContable9 are nine separate string slots with no fallback
        /// between them. If only CodigoContable was assigned, reading CodigoContable5 returns null
        /// rather than the first code.
        /// </summary>
        private System.String _codigoContable;
        public System.String CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
        private System.String _codigoContable2;
        public System.String CodigoContable2
        {
            get { return _codigoContable2; }
            set { _codigoContable2 = value; }
        }
        private System.String _codigoContable3;
        public System.String CodigoContable3
        {
            get { return _codigoContable3; }
            set { _codigoContable3 = value; }
        }
        private System.String _codigoContable4;
        public System.String CodigoContable4
        {
            get { return _codigoContable4; }
            set { _codigoContable4 = value; }
        }
        private System.String _codigoContable5;
        public System.String CodigoContable5
        {
            get { return _codigoContable5; }
            set { _codigoContable5 = value; }
        }
        private System.String _codigoContable6;
        public System.String CodigoContable6
        {
            get { return _codigoContable6; }
            set { _codigoContable6 = value; }
        }
        private System.String _codigoContable7;
        public System.String CodigoContable7
        {
            get { return _codigoContable7; }
            set { _codigoContable7 = value; }
        }
        private System.String _codigoContable8;
        public System.String CodigoContable8
        {
            get { return _codigoContable8; }
            set { _codigoContable8 = value; }
        }
        private System.String _codigoContable9;
        public System.String CodigoContable9
        {
            get { return _codigoContable9; }
            set { _codigoContable9 = value; }
        }

        /// <summary>
        /// ClaseArticuloId and ClaseArticuloClave are two unlinked ints. Setting the Id to 7 leaves
        /// the Clave at 0, and ClaseArticuloNombre stays null until assigned.
        /// </summary>
        public int ClaseArticuloId { get; set; }

        public int ClaseArticuloClave { get; set; }

        public string ClaseArticuloNombre { get; set; }
        /// <summary>
        /// CodigoContableChequera carries a DataMember mark while CodigoContableBeneficiario just
        /// below does not. Without a DataContract attribute on the class, that difference alone
        /// does not decide which of them a data-contract serializer writes.
        /// </summary>
        private System.String _codigoContableChequera;
        [System.Runtime.Serialization.DataMember]
        public System.String CodigoContableChequera
        {
            get { return _codigoContableChequera; }
            set { _codigoContableChequera = value; }
        }
        private System.String _codigoContableBeneficiario;
        public System.String CodigoContableBeneficiario
        {
            get { return _codigoContableBeneficiario; }
            set { _codigoContableBeneficiario = value; }
        }
        /// <summary>
        /// The codes from CodigoContableCargoExtra to CodigoContableArticulo each start as null. C#
        /// string concatenation treats a null one as empty text, but calling a method such as Trim
        /// on it throws NullReferenceException.
        /// </summary>
        private System.String _codigoContableCargoExtra;
        public System.String CodigoContableCargoExtra
        {
            get { return _codigoContableCargoExtra; }
            set { _codigoContableCargoExtra = value; }
        }
        private System.String _codigoContableGasto;
        public System.String CodigoContableGasto
        {
            get { return _codigoContableGasto; }
            set { _codigoContableGasto = value; }
        }
        private System.String _codigoContableCajaChica;
        public System.String CodigoContableCajaChica
        {
            get { return _codigoContableCajaChica; }
            set { _codigoContableCajaChica = value; }
        }
        private System.String _codigoContableConcepto;
        public System.String CodigoContableConcepto
        {
            get { return _codigoContableConcepto; }
            set { _codigoContableConcepto = value; }
        }
        private System.String _codigoContableArticulo;
        public System.String CodigoContableArticulo
        {
            get { return _codigoContableArticulo; }
            set { _codigoContableArticulo = value; }
        }
        /// <summary>
        /// Several CodigoContable properties here have a CentroCosto property with the same suffix
        /// (ConsigandoA, ClienteZona, Clase). The class does not tie the two halves together, so a
        /// code without its cost center, or the reverse, is accepted as is.
        /// </summary>
        private System.String _codigoContableConsigandoA;
        [System.Runtime.Serialization.DataMember]
        public System.String CodigoContableConsigandoA
        {
            get { return _codigoContableConsigandoA; }
            set { _codigoContableConsigandoA = value; }
        }
        private System.String _centroCostoConsigandoA;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoConsigandoA
        {
            get { return _centroCostoConsigandoA; }
            set { _centroCostoConsigandoA = value; }
        }
        private System.String _codigoContableClienteZona;
        [System.Runtime.Serialization.DataMember]
        public System.String CodigoContableClienteZona
        {
            get { return _codigoContableClienteZona; }
            set { _codigoContableClienteZona = value; }
        }
        private System.String _centroCostoClienteZona;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoClienteZona
        {
            get { return _centroCostoClienteZona; }
            set { _centroCostoClienteZona = value; }
        }
        /// <summary>
        /// CentroCostoCliente, CentroCostoActividad and CentroCostoCategoria are stored
        /// independently. None of them is copied into the general CentroCosto property further
        /// down, which keeps its own value.
        /// </summary>
        private System.String _centroCostoCliente;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoCliente
        {
            get { return _centroCostoCliente; }
            set { _centroCostoCliente = value; }
        }
        private System.String _centroCostoActividad;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoActividad
        {
            get { return _centroCostoActividad; }
            set { _centroCostoActividad = value; }
        }
        private System.String _centroCostoCategoria;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoCategoria
        {
            get { return _centroCostoCategoria; }
            set { _centroCostoCategoria = value; }
        }
        private System.String _codigoContableClase;
        [System.Runtime.Serialization.DataMember]
        public System.String CodigoContableClase
        {
            get { return _codigoContableClase; }
            set { _codigoContableClase = value; }
        }
        private System.String _centroCostoClase;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoClase
        {
            get { return _centroCostoClase; }
            set { _centroCostoClase = value; }
        }
        /// <summary>
        /// The subtype values are kept in three unlinked members. Right after construction
        /// SubTipoClave is 0, SubTipoNombre is null, and CodigoContableSubTipo is an empty string,
        /// because only that last one is defaulted by the constructor.
        /// </summary>
        private int _subTipoClave;
        public int SubTipoClave
        {
            get { return _subTipoClave; }
            set { _subTipoClave = value; }
        }
        private System.String _subTipoNombre;
        public System.String SubTipoNombre
        {
            get { return _subTipoNombre; }
            set { _subTipoNombre = value; }
        }
        private System.String _codigoContableSubTipo;
        public System.String CodigoContableSubTipo
        {
            get { return _codigoContableSubTipo; }
            set { _codigoContableSubTipo = value; }
        }
        /// <summary>
        /// Vehicle data follows the same pattern. VehiculoClave starts at 0, VehiculoNombre and
        /// VehiculoCentroCosto start as null, and CodigoContableVehiculo starts as an empty string
        /// because the constructor sets it.
        /// </summary>
        private int _vehiculoClave;
        public int VehiculoClave
        {
            get { return _vehiculoClave; }
            set { _vehiculoClave = value; }
        }
        private System.String _vehiculoNombre;
        public System.String VehiculoNombre
        {
            get { return _vehiculoNombre; }
            set { _vehiculoNombre = value; }
        }
        private System.String _codigoContableVehiculo;
        public System.String CodigoContableVehiculo
        {
            get { return _codigoContableVehiculo; }
            set { _codigoContableVehiculo = value; }
        }
        private System.String _vehiculoCentroCosto;
        public System.String VehiculoCentroCosto
        {
            get { return _vehiculoCentroCosto; }
            set { _vehiculoCentroCosto = value; }
        }
        /// <summary>
        /// A Decimal with no range check. Nothing here says whether 5 or 0.05 is meant for the same
        /// percentage, and negative values are accepted, so the scale is whatever the filling code
        /// chose.
        /// </summary>
        private System.Decimal _porcentajeProntoPago;
        [System.Runtime.Serialization.DataMember]
        public System.Decimal PorcentajeProntoPago
        {
            get { return _porcentajeProntoPago; }
            set { _porcentajeProntoPago = value; }
        }
        /// <summary>
        /// NotaCreditoNumero is text rather than a number, so leading zeros or letters are kept as
        /// given. It is unrelated to the Int32 TipoNotaCredito further down.
        /// </summary>
        private System.String _notaCreditoNumero;
        public System.String NotaCreditoNumero
        {
            get { return _notaCreditoNumero; }
            set { _notaCreditoNumero = value; }
        }
        /// <summary>
        /// Concepto is defaulted to an empty string by the constructor, while ConceptoNotaCredito
        /// right below is not and starts as null.
        /// </summary>
        private System.String _concepto;
        public System.String Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        private System.String _conceptoNotaCredito;
        public System.String ConceptoNotaCredito
        {
            get { return _conceptoNotaCredito; }
            set { _conceptoNotaCredito = value; }
        }
        /// <summary>
        /// CentroCosto is one of the strings the constructor sets to empty. The cost-center
        /// variants that follow, from CentroCostoOrigenDestino to CentroCostoTipoCheque, are not,
        /// and start as null.
        /// </summary>
        private System.String _centroCosto;
        public System.String CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
        /// <summary>
        /// CentroCostoOrigenDestino is stored on its own, not built from CentroCostoOrigen and
        /// CentroCostoDestino. Setting those two to "A" and "B" leaves it null until it is assigned
        /// directly.
        /// </summary>
        private System.String _centroCostoOrigenDestino;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoOrigenDestino
        {
            get { return _centroCostoOrigenDestino; }
            set { _centroCostoOrigenDestino = value; }
        }
        private System.String _centroCostoOrigen;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoOrigen
        {
            get { return _centroCostoOrigen; }
            set { _centroCostoOrigen = value; }
        }
        private System.String _centroCostoDestino;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoDestino
        {
            get { return _centroCostoDestino; }
            set { _centroCostoDestino = value; }
        }
        /// <summary>
        /// CentroCostoTipoCheque and CodigoContableTipoCheque further down are another separate
        /// code/cost-center pair. Both start as null and neither is filled from the other.
        /// </summary>
        private System.String _centroCostoTipoCheque;
        [System.Runtime.Serialization.DataMember]
        public System.String CentroCostoTipoCheque
        {
            get { return _centroCostoTipoCheque; }
            set { _centroCostoTipoCheque = value; }
        }
        /// <summary>
        /// IdCategoria is separate from CategoriaClave further down. Setting IdCategoria to 12
        /// leaves CategoriaClave at 0, so code must read whichever member the filler actually set.
        /// </summary>
        private int _idCategoria;
        public int IdCategoria
        {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }
        /// <summary>
        /// FormaPago and MetodoPago start empty because the constructor sets them. MetodoPagoClave
        /// starts at 0 and MetodoPagoNombre at null, and none of the MetodoPago members is derived
        /// from another.
        /// </summary>
        private System.String _formaPago;
        public System.String FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        
        private System.String _metodoPago;
        public System.String MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }
        public int MetodoPagoClave { get; set; }
        public string MetodoPagoNombre { get; set; }



        /// <summary>
        /// FolioPago is Int64, so it holds values up to 9,223,372,036,854,775,807. Its default is
        /// 0, the same as a stored 0.
        /// </summary>
        private System.Int64 _folioPago;
        public System.Int64 FolioPago
        {
            get { return _folioPago; }
            set { _folioPago = value; }
        }
        /// <summary>
        /// IdBanco is distinct from idBancoSAT further down. The class keeps both and does not map
        /// one to the other, just as IdCuentaBancaria is not linked to CuentaBanco.
        /// </summary>
        private int _idBanco;
        public int IdBanco
        {
            get { return _idBanco; }
            set { _idBanco = value; }
        }
        private int _idCuentaBancaria;
        public int IdCuentaBancaria
        {
            get { return _idCuentaBancaria; }
            set { _idCuentaBancaria = value; }
        }
        private System.String _cuentaBanco;
        public System.String CuentaBanco
        {
            get { return _cuentaBanco; }
            set { _cuentaBanco = value; }
        }
        private System.String _nombreBanco;
        public System.String NombreBanco
        {
            get { return _nombreBanco; }
            set { _nombreBanco = value; }
        }
        /// <summary>
        /// FechaAplicacionBanco is a string, not a DateTime, so no parsing happens here and any
        /// text is kept. Comparing or sorting it works character by character, so "9" sorts after
        /// "10".
        /// </summary>
        private System.String _fechaAplicacionBanco;
        public System.String FechaAplicacionBanco
        {
            get { return _fechaAplicacionBanco; }
            set { _fechaAplicacionBanco = value; }
        }
        /// <summary>
        /// TipoMoneda and TipoMonedaComprobante are two independent texts, and idMonedaSAT below is
        /// a third, numeric one. They may differ within one object, matching TipoCambio and
        /// TipoCambioComprobante, which are also kept apart.
        /// </summary>
        private System.String _tipoMoneda;
        public System.String TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }
        private System.String _tipoMonedaComprobante;
        public System.String TipoMonedaComprobante
        {
            get { return _tipoMonedaComprobante; }
            set { _tipoMonedaComprobante = value; }
        }
        /// <summary>
        /// FechaVencimiento is a non-nullable DateTime, so an unset value reads as
        /// DateTime.MinValue rather than null. Code that needs to know whether it was set has to
        /// test for that value.
        /// </summary>
        private System.DateTime _fechaVencimiento;
        public System.DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }
        /// <summary>
        /// TipoCambio and TipoCambioComprobante start at 0, not 1. An amount multiplied by an unset
        /// rate becomes 0 (100 × 0 = 0), and a decimal division by it throws DivideByZeroException.
        /// </summary>
        private System.Decimal _tipoCambio;
        public System.Decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        private System.Decimal _tipoCambioComprobante;
        public System.Decimal TipoCambioComprobante
        {
            get { return _tipoCambioComprobante; }
            set { _tipoCambioComprobante = value; }
        }
        /// <summary>
        /// TerminalBancaria is plain text with no link to IdBanco or IdCuentaBancaria, and it stays
        /// null on a new object.
        /// </summary>
        private System.String _terminalBancaria;
        public System.String TerminalBancaria
        {
            get { return _terminalBancaria; }
            set { _terminalBancaria = value; }
        }
        /// <summary>
        /// IdVentaAfecta and IdVenta are separate Int64 values with no relation enforced between
        /// them. Either may equal the other, and both default to 0.
        /// </summary>
        private System.Int64 _idVentaAfecta;
        public System.Int64 IdVentaAfecta
        {
            get { return _idVentaAfecta; }
            set { _idVentaAfecta = value; }
        }
        private System.Int64 _idVenta;
        public System.Int64 IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        /// <summary>
        /// IdCajaChicaDetalle is Int64, while IdGasto and IdTipoGasto are Int32, capped at
        /// 2,147,483,647. Moving a larger Int64 into them needs an explicit cast, which in an
        /// unchecked context keeps only the low 32 bits.
        /// </summary>
        private System.Int64 _idCajaChicaDetalle;
        public System.Int64 IdCajaChicaDetalle
        {
            get { return _idCajaChicaDetalle; }
            set { _idCajaChicaDetalle = value; }
        }
        private int _idGasto;
        [System.Runtime.Serialization.DataMember]
        public int IdGasto
        {
            get { return _idGasto; }
            set { _idGasto = value; }
        }
        private int _idTipoGasto;
        [System.Runtime.Serialization.DataMember]
        public int IdTipoGasto
        {
            get { return _idTipoGasto; }
            set { _idTipoGasto = value; }
        }
        /// <summary>
        /// OtrosImpuestos is an auto-property kept apart from Iva, IEPS and the other tax members.
        /// It is not added into any total here.
        /// </summary>
        public System.Decimal OtrosImpuestos { get; set; }
        private System.Int64 _idCompra;
        public System.Int64 IdCompra
        {
            get { return _idCompra; }
            set { _idCompra = value; }
        }
        /// <summary>
        /// NombreTipo, CuentaAlterna and ConceptoBanco are plain strings with no defaults, so they
        /// read null until assigned.
        /// </summary>
        private System.String _nombreTipo;
        public System.String NombreTipo
        {
            get { return _nombreTipo; }
            set { _nombreTipo = value; }
        }
        private System.String _cuentaAlterna;
        public System.String CuentaAlterna
        {
            get { return _cuentaAlterna; }
            set { _cuentaAlterna = value; }
        }
        private System.String _conceptoBanco;
        public System.String ConceptoBanco
        {
            get { return _conceptoBanco; }
            set { _conceptoBanco = value; }
        }
        /// <summary>
        /// AfectaSerie is text and AfectaFolio is Int64, the same split as Serie and Folio further
        /// down. Any combined form of the two has to be built by the reader.
        /// </summary>
        private System.String _afectaSerie;
        public System.String AfectaSerie
        {
            get { return _afectaSerie; }
            set { _afectaSerie = value; }
        }
        private System.Int64 _afectaFolio;
        public System.Int64 AfectaFolio
        {
            get { return _afectaFolio; }
            set { _afectaFolio = value; }
        }
        /// <summary>
        /// Diferencia is not computed from ImporteAbono, AbonoExtra, AbonoNotaCredito or
        /// ImporteFacturaCXCDiferencia. With ImporteAbono at 80 and the rest at 0, Diferencia still
        /// reads whatever was last assigned, which is 0 on a new object.
        /// </summary>
        private System.Decimal _importeFacturaCXCDiferencia;
        public System.Decimal ImporteFacturaCXCDiferencia
        {
            get { return _importeFacturaCXCDiferencia; }
            set { _importeFacturaCXCDiferencia = value; }
        }
        public System.Decimal AbonoExtra { get; set; }
        public System.Decimal AbonoNotaCredito { get; set; }
        /// <summary>
        /// The getter and setter use _diferencia, which is declared a few lines below. In C# a
        /// class member can be used before the line that declares it.
        /// </summary>
        public System.Decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }
        private System.Decimal _importeAbono;
        public System.Decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        private System.Decimal _diferencia;
        /// <summary>
        /// Costo is a Decimal that defaults to 0. It is not tied to Subtotal, Total or
        /// CantidadArticulo, so no unit or line cost is derived from them.
        /// </summary>
        private System.Decimal _costo;
        [System.Runtime.Serialization.DataMember]
        public System.Decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }
        /// <summary>
        /// Empresa and IdEmpresa are two separate Int32 values, as are Sucursal and IdSucursal.
        /// Setting Empresa to 3 leaves IdEmpresa at 0, so code must read the member the filler
        /// used.
        /// </summary>
        private System.Int32 _empresa;
        public System.Int32 Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private System.Int32 _idEmpresa;
        public System.Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        private System.Int32 _sucursal;
        public System.Int32 Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        private System.Int32 _idSucursal;
        public System.Int32 IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        /// <summary>
        /// ClaveArticulo is text, unlike the Int32 ClaseArticuloClave above. The two are unrelated
        /// members, and setting one does not affect the other.
        /// </summary>
        private System.String _claveArticulo;
        public System.String ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        /// <summary>
        /// CodigoContableOtraSucursal and the Int32 OtraSucursal are independent. SucursalRecibe
        /// and the SucursalTraspaso members further down are further separate branch values.
        /// </summary>
        private System.String _codigoContableOtraSucursal;
        public System.String CodigoContableOtraSucursal
        {
            get { return _codigoContableOtraSucursal; }
            set { _codigoContableOtraSucursal = value; }
        }
        private System.Int32 _otraSucursal;
        public System.Int32 OtraSucursal
        {
            get { return _otraSucursal; }
            set { _otraSucursal = value; }
        }
        /// <summary>
        /// The subtotal buckets from here down are independent decimals, and Subtotal is not their
        /// sum. For example, SubTotalParaIva 100 and SubTotalParaTasaCero 50 leave Subtotal at 0
        /// until it is assigned 150 or any other value.
        /// </summary>
        private System.Decimal _subTotalParaIvaAntesDescuentoRenglon;
        public System.Decimal SubTotalParaIvaAntesDescuentoRenglon
        {
            get { return _subTotalParaIvaAntesDescuentoRenglon; }
            set { _subTotalParaIvaAntesDescuentoRenglon = value; }
        }
        private System.Decimal _subTotalParaIva;
        public System.Decimal SubTotalParaIva
        {
            get { return _subTotalParaIva; }
            set { _subTotalParaIva = value; }
        }
        /// <summary>
        /// RFC is defaulted to an empty string by the constructor, while RFCAcreedor in the
        /// creditor group further down is not and starts as null.
        /// </summary>
        private System.String _rFC;
        public System.String RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }
        private System.Decimal _subTotalParaTasaCero;
        public System.Decimal SubTotalParaTasaCero
        {
            get { return _subTotalParaTasaCero; }
            set { _subTotalParaTasaCero = value; }
        }
        /// <summary>
        /// Poliza is text and PolizaFecha is a nullable DateTime, so a missing date reads as null
        /// rather than DateTime.MinValue. HasValue then reports false, and reading .Value throws
        /// InvalidOperationException.
        /// </summary>
        private System.String _poliza;
        public System.String Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }
        private System.Nullable<System.DateTime> _polizaFecha;
        public System.Nullable<System.DateTime> PolizaFecha
        {
            get { return _polizaFecha; }
            set { _polizaFecha = value; }
        }
        private System.Decimal _subTotalParaExcento;
        public System.Decimal SubTotalParaExcento
        {
            get { return _subTotalParaExcento; }
            set { _subTotalParaExcento = value; }
        }
        private System.Decimal _subtotal;
        public System.Decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        private System.Decimal _subtotalConDescuento;
        public System.Decimal SubtotalConDescuento
        {
            get { return _subtotalConDescuento; }
            set { _subtotalConDescuento = value; }
        }
        /// <summary>
        /// Each tax amount has its own decimal field with no link to the others. Writing Iva does
        /// not change IVAGravado, and IVARetenido is separate from TotalIVaRetenido further down.
        /// </summary>
        private System.Decimal _iva;
        public System.Decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        private System.Decimal _iVAGravado;
        public System.Decimal IVAGravado
        {
            get { return _iVAGravado; }
            set { _iVAGravado = value; }
        }
        private System.Decimal _iVARetenido;
        public System.Decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }
        /// <summary>
        /// ISRetenido and ISRRetenido are two distinct members whose names differ by one letter.
        /// Each has its own field, so writing one leaves the other at 0.
        /// </summary>
        private System.Decimal _iSRetenido;
        public System.Decimal ISRetenido
        {
            get { return _iSRetenido; }
            set { _iSRetenido = value; }
        }
        private System.Decimal _iSRRetenido;
        public System.Decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }
        private System.Decimal _iEPS;
        public System.Decimal IEPS
        {
            get { return _iEPS; }
            set { _iEPS = value; }
        }
        /// <summary>
        /// IEPSBebidas and ImpLocTras carry DataMember marks, unlike IEPS just above. They are
        /// still ordinary decimals that start at 0.
        /// </summary>
        private System.Decimal _iEPSBebidas;
        [System.Runtime.Serialization.DataMember]
        public System.Decimal IEPSBebidas
        {
            get { return _iEPSBebidas; }
            set { _iEPSBebidas = value; }
        }
        private System.Decimal _impLocTras;
        [System.Runtime.Serialization.DataMember]
        public System.Decimal ImpLocTras
        {
            get { return _impLocTras; }
            set { _impLocTras = value; }
        }
        /// <summary>
        /// TotalIVaRetenido and TotalISRRetenido are stored values, not sums of IVARetenido and
        /// ISRRetenido. Setting both line amounts to 10 leaves each total at 0 until it is
        /// assigned.
        /// </summary>
        private System.Decimal _totalIVaRetenido;
        public System.Decimal TotalIVaRetenido
        {
            get { return _totalIVaRetenido; }
            set { _totalIVaRetenido = value; }
        }
        private System.Decimal _totalISRRetenido;
        public System.Decimal TotalISRRetenido
        {
            get { return _totalISRRetenido; }
            set { _totalISRRetenido = value; }
        }
        /// <summary>
        /// CodigoContableVendedor and CodigoContableUsuario are separate codes.
        /// CodigoContableUsuario has no link to UsuarioId, UsuarioClave or UsuarioNombre near the
        /// end of the class.
        /// </summary>
        private System.String _codigoContableVendedor;
        public System.String CodigoContableVendedor
        {
            get { return _codigoContableVendedor; }
            set { _codigoContableVendedor = value; }
        }
        private System.String _codigoContableUsuario;
        public System.String CodigoContableUsuario
        {
            get { return _codigoContableUsuario; }
            set { _codigoContableUsuario = value; }
        }
        /// <summary>
        /// None of these totals is computed. Subtotal 100 and Iva 16 leave Total at 0 until 116 or
        /// another value is assigned, and TotalPago, TotalCheque and TotalPagosCXC are kept apart
        /// in the same way.
        /// </summary>
        private System.Decimal _totalPagosCXC;
        public System.Decimal TotalPagosCXC
        {
            get { return _totalPagosCXC; }
            set { _totalPagosCXC = value; }
        }
        private System.Decimal _total;
        public System.Decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        private System.Decimal _totalNotaCredito;
        public System.Decimal TotalNotaCredito
        {
            get { return _totalNotaCredito; }
            set { _totalNotaCredito = value; }
        }
        private System.Decimal _totalCheque;
        public System.Decimal TotalCheque
        {
            get { return _totalCheque; }
            set { _totalCheque = value; }
        }
        private System.Decimal _totalPago;
        public System.Decimal TotalPago
        {
            get { return _totalPago; }
            set { _totalPago = value; }
        }
        /// <summary>
        /// TipoComprobante is an Int32 kept apart from TipoComprobanteNombre,
        /// TipoComprobanteCodigoContable and TipoComprobanteCentroCosto. Changing the number does
        /// not refresh any of them.
        /// </summary>
        private System.Int32 _tipoComprobante;
        public System.Int32 TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        /// <summary>
        /// Serie starts empty because of the constructor, Folio starts at 0 and SerieFolio starts
        /// as null. SerieFolio is stored on its own, so with Serie "A" and Folio 15 it stays null
        /// until set, and a later change to Folio does not update it.
        /// </summary>
        private System.String _serie;
        public System.String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private System.Int64 _folio;
        public System.Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private System.String _serieFolio;
        public System.String SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        /// <summary>
        /// Estado is false on a new object, the same as an explicit false, so the flag alone cannot
        /// show that it was never loaded.
        /// </summary>
        private System.Boolean _estado;
        public System.Boolean Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        /// <summary>
        /// CuentaVenta and CuentaCompra are Int32 values, while CuentaCompraCodigoContable is a
        /// string. The class does not convert or link them.
        /// </summary>
        private System.Int32 _cuentaVenta;
        public System.Int32 CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }
        private System.Int32 _cuentaCompra;
        public System.Int32 CuentaCompra
        {
            get { return _cuentaCompra; }
            set { _cuentaCompra = value; }
        }
        private System.String _cuentaCompraCodigoContable;
        public System.String CuentaCompraCodigoContable
        {
            get { return _cuentaCompraCodigoContable; }
            set { _cuentaCompraCodigoContable = value; }
        }
        /// <summary>
        /// CuentaTesoreriaNombre and CuentaCagegoria are plain strings that start as null. Neither
        /// is derived from the CodigoContableTesoreria members further down.
        /// </summary>
        private System.String _cuentaTesoreriaNombre;
        public System.String CuentaTesoreriaNombre
        {
            get { return _cuentaTesoreriaNombre; }
            set { _cuentaTesoreriaNombre = value; }
        }
        private System.String _cuentaCagegoria;
        public System.String CuentaCagegoria
        {
            get { return _cuentaCagegoria; }
            set { _cuentaCagegoria = value; }
        }
        /// <summary>
        /// FechaEmision is the only non-nullable date in this group, so it reads DateTime.MinValue
        /// when unset. FechaFacturaProveedor, FechaComprobante and FechaCancelacion read null
        /// instead.
        /// </summary>
        private System.Nullable<System.DateTime> _fechaFacturaProveedor;
        public System.Nullable<System.DateTime> FechaFacturaProveedor
        {
            get { return _fechaFacturaProveedor; }
            set { _fechaFacturaProveedor = value; }
        }
        private System.DateTime _fechaEmision;
        public System.DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        private System.Nullable<System.DateTime> _fechaComprobante;
        public System.Nullable<System.DateTime> FechaComprobante
        {
            get { return _fechaComprobante; }
            set { _fechaComprobante = value; }
        }
        private System.Nullable<System.DateTime> _fechaCancelacion;
        public System.Nullable<System.DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        /// <summary>
        /// ConceptoClave, SucursalNombre and EmpresaNombre are labels stored next to the numeric
        /// Sucursal and Empresa members. They are not looked up from those numbers and start as
        /// null.
        /// </summary>
        private System.String _conceptoClave;
        public System.String ConceptoClave
        {
            get { return _conceptoClave; }
            set { _conceptoClave = value; }
        }
        private System.String _sucursalNombre;
        public System.String SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        private System.String _empresaNombre;
        public System.String EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        private System.String _tipoComprobanteNombre;
        public System.String TipoComprobanteNombre
        {
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
        }
        /// <summary>
        /// TipoComprobanteCodigoContable and TipoComprobanteCentroCosto form another unlinked
        /// code/cost-center pair. Both start as null.
        /// </summary>
        private System.String _tipoComprobanteCodigoContable;
        public System.String TipoComprobanteCodigoContable
        {
            get { return _tipoComprobanteCodigoContable; }
            set { _tipoComprobanteCodigoContable = value; }
        }
        private System.String _tipoComprobanteCentroCosto;
        public System.String TipoComprobanteCentroCosto
        {
            get { return _tipoComprobanteCentroCosto; }
            set { _tipoComprobanteCentroCosto = value; }
        }
        /// <summary>
        /// AplicoCargo and AplicoAbono are independent flags that both start false. Nothing stops
        /// both from being true, or both false, at the same time.
        /// </summary>
        private System.Boolean _aplicoCargo;
        public System.Boolean AplicoCargo
        {
            get { return _aplicoCargo; }
            set { _aplicoCargo = value; }
        }
        private System.Boolean _aplicoAbono;
        public System.Boolean AplicoAbono
        {
            get { return _aplicoAbono; }
            set { _aplicoAbono = value; }
        }
        /// <summary>
        /// IdClienteProveedor and ClaveClienteProveedor are separate Int32 values. Setting one to
        /// 40 leaves the other at 0.
        /// </summary>
        private System.Int32 _idClienteProveedor;
        public System.Int32 IdClienteProveedor
        {
            get { return _idClienteProveedor; }
            set { _idClienteProveedor = value; }
        }
        private System.Int32 _claveClienteProveedor;
        public System.Int32 ClaveClienteProveedor
        {
            get { return _claveClienteProveedor; }
            set { _claveClienteProveedor = value; }
        }
        /// <summary>
        /// This field backs NombreClienteProveedor, whose property is declared after the
        /// constructor. The constructor can still reach it through that property because member
        /// order does not matter in C#.
        /// </summary>
        private System.String _nombreClienteProveedor;

        /// <summary>
        /// Runs after the field initializers, while every backing field it tests is still null.
        /// Each test succeeds and sets its property to an empty string through the setter, and all
        /// other string members stay null. The setters accept null later, so these defaults hold
        /// only until something assigns null.
        /// </summary>
        public ResultadoConsulta()
        {
            // Each test reads the public getter rather than the field. Since the getters only
            // return their fields, the result is the same as testing the field directly.
            if (this.Serie == null)
            { this.Serie = ""; }
            if (this.FacturaProveedor == null)
            { this.FacturaProveedor = ""; }
            if (this.CentroCosto == null)
            { this.CentroCosto = ""; }
            if (this.RFC == null)
            { this.RFC = ""; }
            if (this.FormaPago == null)
            { this.FormaPago = ""; }
            if (this.MetodoPago == null)
            { this.MetodoPago = ""; }
            if (this.FacturaProveedor == null)
            { this.FacturaProveedor = ""; }
            // NombreClienteProveedor and NombreBeneficiario get empty defaults here, while
            // NombreAcreedor in the creditor group is left null.
            if (this.NombreClienteProveedor == null)
            { this.NombreClienteProveedor = ""; }
            if (this.NombreBeneficiario == null)
            { this.NombreBeneficiario = ""; }
            if (this.Referencia == null)
            { this.Referencia = ""; }
            // CodigoContableVehiculo and CodigoContableSubTipo are the only CodigoContable members
            // set here. Every other accounting code, including CodigoContable through
            // CodigoContable9, starts as null.
            if (this.CodigoContableVehiculo == null)
            { this.CodigoContableVehiculo = ""; }
            if (this.CodigoContableSubTipo == null)
            { this.CodigoContableSubTipo = ""; }
            if (this.Concepto == null)
            { this.Concepto = ""; }
            // Otro1 and Otro2 are DataMember-marked strings that start empty rather than null.
            // Nothing in the class gives them any further meaning.
            if (this.Otro1 == null)
            { this.Otro1 = ""; }
            if (this.Otro2 == null)
            { this.Otro2 = ""; }
        }

        public System.String NombreClienteProveedor
        {
            get { return _nombreClienteProveedor; }
            set { _nombreClienteProveedor = value; }
        }
        /// <summary>
        /// The creditor members are separate from the ClienteProveedor ones above. IdAcreedor and
        /// ClaveAcreedor start at 0, and the names and codes start as null.
        /// </summary>
        private System.Int32 _idAcreedor;
        public System.Int32 IdAcreedor
        {
            get { return _idAcreedor; }
            set { _idAcreedor = value; }
        }
        private System.Int32 _claveAcreedor;
        public System.Int32 ClaveAcreedor
        {
            get { return _claveAcreedor; }
            set { _claveAcreedor = value; }
        }
        private System.String _nombreAcreedor;
        public System.String NombreAcreedor
        {
            get { return _nombreAcreedor; }
            set { _nombreAcreedor = value; }
        }
        private System.String _rFCAcreedor;
        public System.String RFCAcreedor
        {
            get { return _rFCAcreedor; }
            set { _rFCAcreedor = value; }
        }
        /// <summary>
        /// CodigoContableAcreedor is independent of CodigoContableBeneficiario and
        /// CodigoContableConsigandoA. Each is set and read on its own.
        /// </summary>
        private System.String _codigoContableAcreedor;
        public System.String CodigoContableAcreedor
        {
            get { return _codigoContableAcreedor; }
            set { _codigoContableAcreedor = value; }
        }
        /// <summary>
        /// CodigoContableActividad goes with CentroCostoActividad near the top of the class. The
        /// two are not linked, and both start as null.
        /// </summary>
        private System.String _codigoContableActividad;
        [System.Runtime.Serialization.DataMember]
        public System.String CodigoContableActividad
        {
            get { return _codigoContableActividad; }
            set { _codigoContableActividad = value; }
        }
        private System.String _nombreBeneficiario;
        public System.String NombreBeneficiario
        {
            get { return _nombreBeneficiario; }
            set { _nombreBeneficiario = value; }
        }
        private System.String _facturaProveedor;
        public System.String FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
        /// <summary>
        /// CodigoContableTesoreria and CodigoContableTesoreria2 are two slots with no fallback
        /// between them. Reading the second returns null if only the first was set.
        /// </summary>
        private System.String _codigoContableTesoreria;
        public System.String CodigoContableTesoreria
        {
            get { return _codigoContableTesoreria; }
            set { _codigoContableTesoreria = value; }
        }
        private System.String _codigoContableTesoreria2;
        public System.String CodigoContableTesoreria2
        {
            get { return _codigoContableTesoreria2; }
            set { _codigoContableTesoreria2 = value; }
        }
        /// <summary>
        /// CodigoContableInventario is a plain code that starts as null. It has no relation to
        /// CantidadArticulo or Costo in this class.
        /// </summary>
        private System.String _codigoContableInventario;
        public System.String CodigoContableInventario
        {
            get { return _codigoContableInventario; }
            set { _codigoContableInventario = value; }
        }
        /// <summary>
        /// TotalSinAnticipo is stored, not derived. With Total 116, SubTotalAnticipo 50 and
        /// IvaAnticipo 8, it still reads 0 until assigned, not 58.
        /// </summary>
        private System.Decimal _subTotalAnticipo;
        public System.Decimal SubTotalAnticipo
        {
            get { return _subTotalAnticipo; }
            set { _subTotalAnticipo = value; }
        }
        private System.Decimal _ivaAnticipo;
        public System.Decimal IvaAnticipo
        {
            get { return _ivaAnticipo; }
            set { _ivaAnticipo = value; }
        }
        private System.Decimal _totalSinAnticipo;
        public System.Decimal TotalSinAnticipo
        {
            get { return _totalSinAnticipo; }
            set { _totalSinAnticipo = value; }
        }
        /// <summary>
        /// TotalCancelado, IvaCancelado and SubtotalCancelado are kept apart from Total, Iva and
        /// Subtotal. Cancelling is not reflected by changing those members here.
        /// </summary>
        private System.Decimal _totalCancelado;
        public System.Decimal TotalCancelado
        {
            get { return _totalCancelado; }
            set { _totalCancelado = value; }
        }
        private System.Decimal _ivaCancelado;
        public System.Decimal IvaCancelado
        {
            get { return _ivaCancelado; }
            set { _ivaCancelado = value; }
        }
        private System.Decimal _subtotalCancelado;
        public System.Decimal SubtotalCancelado
        {
            get { return _subtotalCancelado; }
            set { _subtotalCancelado = value; }
        }
        /// <summary>
        /// The Facturado and Aplicado members for subtotal and Iva are separate decimals. A
        /// difference such as 200 − 150 = 50 must be computed by the reader, because no member
        /// holds it.
        /// </summary>
        private System.Decimal _subtotalAnticipoFacturado;
        public System.Decimal SubtotalAnticipoFacturado
        {
            get { return _subtotalAnticipoFacturado; }
            set { _subtotalAnticipoFacturado = value; }
        }
        private System.Decimal _subtotalAnticipoAplicado;
        public System.Decimal SubtotalAnticipoAplicado
        {
            get { return _subtotalAnticipoAplicado; }
            set { _subtotalAnticipoAplicado = value; }
        }
        private System.Decimal _ivaAnticipoFacturado;
        public System.Decimal IvaAnticipoFacturado
        {
            get { return _ivaAnticipoFacturado; }
            set { _ivaAnticipoFacturado = value; }
        }
        private System.Decimal _ivaAnticipoAplicado;
        public System.Decimal IvaAnticipoAplicado
        {
            get { return _ivaAnticipoAplicado; }
            set { _ivaAnticipoAplicado = value; }
        }
        /// <summary>
        /// SucursalRecibe is an Int32 that defaults to 0. It is separate from Sucursal,
        /// OtraSucursal and SucursalTraspasoId.
        /// </summary>
        private System.Int32 _sucursalRecibe;
        public System.Int32 SucursalRecibe
        {
            get { return _sucursalRecibe; }
            set { _sucursalRecibe = value; }
        }
        /// <summary>
        /// CodigoContableOrigen and CodigoContableDestino are not linked to CentroCostoOrigen and
        /// CentroCostoDestino above. ObservacionesDestino is free text that starts as null.
        /// </summary>
        private System.String _codigoContableOrigen;
        public System.String CodigoContableOrigen
        {
            get { return _codigoContableOrigen; }
            set { _codigoContableOrigen = value; }
        }
        private System.String _codigoContableDestino;
        public System.String CodigoContableDestino
        {
            get { return _codigoContableDestino; }
            set { _codigoContableDestino = value; }
        }
        private System.String _observacionesDestino;
        public System.String ObservacionesDestino
        {
            get { return _observacionesDestino; }
            set { _observacionesDestino = value; }
        }
        /// <summary>
        /// CodigoContableSucursal and CodigoContableCuentaBancaria are plain codes. They are not
        /// looked up from IdSucursal or IdCuentaBancaria.
        /// </summary>
        private System.String _codigoContableSucursal;
        public System.String CodigoContableSucursal
        {
            get { return _codigoContableSucursal; }
            set { _codigoContableSucursal = value; }
        }
        private System.String _codigoContableCuentaBancaria;
        public System.String CodigoContableCuentaBancaria
        {
            get { return _codigoContableCuentaBancaria; }
            set { _codigoContableCuentaBancaria = value; }
        }
        /// <summary>
        /// CategoriaClave, CategoriaNombre and CodigoContableCategoria are three independent
        /// members. Right after construction they are 0, null and null.
        /// </summary>
        private System.Int32 _categoriaClave;
        public System.Int32 CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }
        private System.String _categoriaNombre;
        public System.String CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }
        private System.String _codigoContableCategoria;
        public System.String CodigoContableCategoria
        {
            get { return _codigoContableCategoria; }
            set { _codigoContableCategoria = value; }
        }
        /// <summary>
        /// CodigoContableTipoArticulo and CodigoContableTipoCheque are separate codes. Only the
        /// second carries a DataMember mark.
        /// </summary>
        private System.String _codigoContableTipoArticulo;
        public System.String CodigoContableTipoArticulo
        {
            get { return _codigoContableTipoArticulo; }
            set { _codigoContableTipoArticulo = value; }
        }
        private System.String _codigoContableTipoCheque;
        [System.Runtime.Serialization.DataMember]
        public System.String CodigoContableTipoCheque
        {
            get { return _codigoContableTipoCheque; }
            set { _codigoContableTipoCheque = value; }
        }
        /// <summary>
        /// IdCFD is an Int64 that defaults to 0. It has no relation to UUID, which is stored as
        /// text.
        /// </summary>
        private System.Int64 _idCFD;
        public System.Int64 IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }
        /// <summary>
        /// Cantidad is text while CantidadArticulo is a decimal. The class does not parse one into
        /// the other, so "2.5" in Cantidad leaves CantidadArticulo at 0.
        /// </summary>
        private System.String _cantidad;
        public System.String Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        private System.Decimal _cantidadArticulo;
        public System.Decimal CantidadArticulo
        {
            get { return _cantidadArticulo; }
            set { _cantidadArticulo = value; }
        }
        private System.String _nombreArticulo;
        public System.String NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        /// <summary>
        /// Referencia is defaulted to an empty string by the constructor. ReferenciaConciliacion at
        /// the top of the class is not and starts as null.
        /// </summary>
        private System.String _referencia;
        public System.String Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        private System.String _numeroMovimiento;
        public System.String NumeroMovimiento
        {
            get { return _numeroMovimiento; }
            set { _numeroMovimiento = value; }
        }
        /// <summary>
        /// idMonedaSAT and idBancoSAT start with a lower-case letter, unlike the other properties.
        /// Name-based mapping or serialization sees them with that exact casing, so a
        /// case-sensitive match against IdMonedaSAT would miss them.
        /// </summary>
        private System.Int32 _idMonedaSAT;
        public System.Int32 idMonedaSAT
        {
            get { return _idMonedaSAT; }
            set { _idMonedaSAT = value; }
        }
        private System.Int32 _idBancoSAT;
        public System.Int32 idBancoSAT
        {
            get { return _idBancoSAT; }
            set { _idBancoSAT = value; }
        }
        /// <summary>
        /// The two forms of the cheque number are stored independently. The text can keep leading
        /// zeros, such as "000123", while the Int64 form would hold 123, and neither is filled from
        /// the other.
        /// </summary>
        private System.String _numeroChequeString;
        public System.String NumeroChequeString
        {
            get { return _numeroChequeString; }
            set { _numeroChequeString = value; }
        }
        private System.Int64 _numeroCheque;
        public System.Int64 NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }
        /// <summary>
        /// The SucursalTraspaso members and SucursalCentroCosto are independent values. Setting
        /// SucursalTraspasoId to 5 leaves SucursalTraspasoClave at 0 and the texts at null.
        /// </summary>
        private System.Int32 _sucursalTraspasoId;
        public System.Int32 SucursalTraspasoId
        {
            get { return _sucursalTraspasoId; }
            set { _sucursalTraspasoId = value; }
        }
        private System.Int32 _sucursalTraspasoClave;
        public System.Int32 SucursalTraspasoClave
        {
            get { return _sucursalTraspasoClave; }
            set { _sucursalTraspasoClave = value; }
        }
        private System.String _sucursalTraspasoNombre;
        public System.String SucursalTraspasoNombre
        {
            get { return _sucursalTraspasoNombre; }
            set { _sucursalTraspasoNombre = value; }
        }
        private System.String _sucursalTraspasoCodigoContable;
        public System.String SucursalTraspasoCodigoContable
        {
            get { return _sucursalTraspasoCodigoContable; }
            set { _sucursalTraspasoCodigoContable = value; }
        }
        private System.String _sucursalCentroCosto;
        public System.String SucursalCentroCosto
        {
            get { return _sucursalCentroCosto; }
            set { _sucursalCentroCosto = value; }
        }
        /// <summary>
        /// TipoNotaCredito is an Int32 that defaults to 0. That default cannot be told apart from
        /// an explicit 0.
        /// </summary>
        private System.Int32 _tipoNotaCredito;
        public System.Int32 TipoNotaCredito
        {
            get { return _tipoNotaCredito; }
            set { _tipoNotaCredito = value; }
        }
        /// <summary>
        /// The constructor sets this field to an empty string through the Otro1 setter, so it is
        /// not null on a new object.
        /// </summary>
        private System.String _otro1;
        [System.Runtime.Serialization.DataMember]
        public System.String Otro1
        {
            get { return _otro1; }
            set { _otro1 = value; }
        }
        private System.String _otro2;
        [System.Runtime.Serialization.DataMember]
        public System.String Otro2
        {
            get { return _otro2; }
            set { _otro2 = value; }
        }
        /// <summary>
        /// UsuarioId, UsuarioClave and UsuarioNombre are separate DataMember-marked values. Setting
        /// the Id leaves the Clave at 0 and the name at null.
        /// </summary>
        private int _usuarioId;
        [System.Runtime.Serialization.DataMember]
        public int UsuarioId
        {
            get { return _usuarioId; }
            set { _usuarioId = value; }
        }
        private int _usuarioClave;
        [System.Runtime.Serialization.DataMember]
        public int UsuarioClave
        {
            get { return _usuarioClave; }
            set { _usuarioClave = value; }
        }
        private string _usuarioNombre;
        [System.Runtime.Serialization.DataMember]
        public string UsuarioNombre
        {
            get { return _usuarioNombre; }
            set { _usuarioNombre = value; }
        }
        /// <summary>
        /// ReferenciaPagoCredito reads the field initialized to an empty string at the top of the
        /// class. It is non-null on a new object until a caller assigns null.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.String ReferenciaPagoCredito
        {
            get { return _referenciaPagoCredito; }
            set { _referenciaPagoCredito = value; }
        }


         /// <summary>
         /// TipoClienteId, TipoClienteClave, TipoClienteNombre and TipoClienteCodigoContable are
         /// four unlinked members. The ints start at 0 and the strings start as null.
         /// </summary>
         private int _tipoClienteId;
         [System.Runtime.Serialization.DataMember]
        public int TipoClienteId
        {
            get { return _tipoClienteId; }
            set { _tipoClienteId = value; }
        }
         private int _tipoClienteClave;
         [System.Runtime.Serialization.DataMember]
        public int TipoClienteClave
        {
            get { return _tipoClienteClave; }
            set { _tipoClienteClave = value; }
        }
         private string _tipoClienteNombre;
         [System.Runtime.Serialization.DataMember]
        public string TipoClienteNombre
        {
            get { return _tipoClienteNombre; }
            set { _tipoClienteNombre = value; }
        }
         private string _tipoClienteCodigoContable;
         [System.Runtime.Serialization.DataMember]
        public string TipoClienteCodigoContable
        {
            get { return _tipoClienteCodigoContable; }
            set { _tipoClienteCodigoContable = value; }
        }

         /// <summary>
         /// LineaCodigoContable is a DataMember-marked string with no default. It reads null until
         /// assigned and is not tied to any other code in the class.
         /// </summary>
         private string _lineaCodigoContable;
         [System.Runtime.Serialization.DataMember]
         public string LineaCodigoContable
         {
             get { return _lineaCodigoContable; }
             set { _lineaCodigoContable = value; }
         }
    }
}
