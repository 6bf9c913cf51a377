/*
 * Represents one row of a general ledger style report as a flat, serializable record. A row may be
 * a heading (EsTitulo with Titulo), a label (EsEtiqueta), a month row (EsMes with Mes), or an
 * account row. An account row carries company, branch, account and cost-center data with the
 * balance figures SaldoAnterior, Debe, Haber and SaldoActual. The account and cost-center
 * hierarchies are flattened into nine numbered level fields each. Every property is a plain stored
 * value except CuentaCentroRender, which is composed from two keys.
 */
using System;
using System.Runtime.Serialization;
using Ar = VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MayorGeneralContabilidad
    {
        /// <summary>
        /// The row-kind flags are independent booleans; the class does not enforce that only one of
        /// EsTitulo, EsEtiqueta, EsMes and EsAuxiliar is true.
        /// </summary>
        private bool _esTitulo;
        private bool _esEtiqueta;
        private string _titulo;
        private int _id;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _anio;
        private int _cuentaContableId;
        private string _cuentaContableClave;
        private string _cuentaContableNombre;
        private string _cuentaContableNaturaleza;
        private int _cuentaContableNivel;
        private int _cuentaContableNumeroHijos;
        private int _centroCostoId;
        private string _centroCostoClave;
        private string _centroCostoNombre;
        /// <summary>
        /// Balances are decimal, which keeps cents exact, unlike double. SaldoActual is stored
        /// rather than computed from SaldoAnterior, Debe and Haber, so whoever fills the row must
        /// supply a consistent value.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _debe;
        private decimal _haber;
        private decimal _saldoActual;
        private string _tipoPolizaClave;
        private int _clave;
        private DateTime _fechaMovimiento;
        private string _mes;
        private bool _esMes;
        private int _orden;
        private int _idCapturaPoliza;
        private bool _esAuxiliar;
        /// <summary>
        /// CuentaNivel1 to CuentaNivel9 hold one int per level of the account hierarchy, and
        /// CentroNivel1 to CentroNivel9 do the same for the cost center; levels left unset stay 0.
        /// </summary>
        private int _cuentaNivel1;
        private int _cuentaNivel2;
        private int _cuentaNivel3;
        private int _cuentaNivel4;
        private int _cuentaNivel5;
        private int _cuentaNivel6;
        private int _cuentaNivel7;
        private int _cuentaNivel8;
        private int _cuentaNivel9;
        private int _centroNivel1;
        private int _centroNivel2;
        private int _centroNivel3;
        private int _centroNivel4;
        private int _centroNivel5;
        private int _centroNivel6;
        private int _centroNivel7;
        private int _centroNivel8;
        private int _centroNivel9;
        
        private string _referenciaConciliacion;

        [DataMember]
        public bool EsTitulo
        {
            get { return _esTitulo; }
            set { _esTitulo = value; }
        }

        [DataMember]
        public bool EsEtiqueta
        {
            get { return _esEtiqueta; }
            set { _esEtiqueta = value; }
        }

        [DataMember]
        public string Titulo
        {
            get { return _titulo; }
            set { _titulo = value; }
        }

        #region Mapeo de valor a un campo

        #region Mapeo Automapper [DataMember]
        /// <summary>
        /// The members that carry [DataMember] are what data-contract serialization transfers.
        /// CuentaCentroRender, EsMes, Orden, IdCapturaPoliza and EsAuxiliar lack it, so after
        /// deserialization they read false or 0, or the computed value.
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        /// <summary>
        /// Anio is an int year kept apart from FechaMovimiento; the two are not cross-checked.
        /// </summary>
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int CuentaContableId
        {
            get { return _cuentaContableId; }
            set { _cuentaContableId = value; }
        }

        [DataMember]
        public string CuentaContableClave
        {
            get { return _cuentaContableClave; }
            set { _cuentaContableClave = value; }
        }

        [DataMember]
        public string CuentaContableNombre
        {
            get { return _cuentaContableNombre; }
            set { _cuentaContableNombre = value; }
        }

        /// <summary>
        /// Naturaleza is free text; no set of allowed values is enforced here.
        /// </summary>
        [DataMember]
        public string CuentaContableNaturaleza
        {
            get { return _cuentaContableNaturaleza; }
            set { _cuentaContableNaturaleza = value; }
        }

        /// <summary>
        /// CuentaContableNivel and CuentaContableNumeroHijos are stored counts; the class does not
        /// relate the level to which CuentaNivel fields are filled.
        /// </summary>
        [DataMember]
        public int CuentaContableNivel
        {
            get { return _cuentaContableNivel; }
            set { _cuentaContableNivel = value; }
        }

        [DataMember]
        public int CuentaContableNumeroHijos
        {
            get { return _cuentaContableNumeroHijos; }
            set { _cuentaContableNumeroHijos = value; }
        }

        [DataMember]
        public int CentroCostoId
        {
            get { return _centroCostoId; }
            set { _centroCostoId = value; }
        }

        [DataMember]
        public string CentroCostoClave
        {
            get { return _centroCostoClave; }
            set { _centroCostoClave = value; }
        }

        /// <summary>
        /// Joins the account key and the cost-center key with one space: for example, "1101" and
        /// "05" give "1101 05". string.Format treats a null argument as empty, so a missing
        /// cost-center key gives "1101 " with a trailing space. The empty setter discards any
        /// assigned value, so writes from binders or mappers succeed but change nothing.
        /// </summary>
        public string CuentaCentroRender
        {
            get { return string.Format("{0} {1}", CuentaContableClave, CentroCostoClave); }
            set {}
        }

        [DataMember]
        public string CentroCostoNombre
        {
            get { return _centroCostoNombre; }
            set { _centroCostoNombre = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal Debe
        {
            get { return _debe; }
            set { _debe = value; }
        }

        [DataMember]
        public decimal Haber
        {
            get { return _haber; }
            set { _haber = value; }
        }

        [DataMember]
        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }
        [DataMember]
        public string TipoPolizaClave
        {
            get { return _tipoPolizaClave; }
            set { _tipoPolizaClave = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public DateTime FechaMovimiento
        {
            get { return _fechaMovimiento; }
            set { _fechaMovimiento = value; }
        }
        /// <summary>
        /// Mes holds the month as text and is serialized, while the EsMes flag below is not, so
        /// after deserialization EsMes reads false even on a month row.
        /// </summary>
        [DataMember]
        public string Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        public bool EsMes
        {
            get { return _esMes; }
            set { _esMes = value; }
        }
        /// <summary>
        /// Orden, IdCapturaPoliza and EsAuxiliar are likewise not data members and default to 0 or
        /// false after deserialization; set them again if the receiving side needs them.
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public int IdCapturaPoliza
        {
            get { return _idCapturaPoliza; }
            set { _idCapturaPoliza = value; }
        }

        public bool EsAuxiliar
        {
            get { return _esAuxiliar; }
            set { _esAuxiliar = value; }
        }

        /// <summary>
        /// Each level field is serialized on its own; adding a tenth level means a new field,
        /// property and [DataMember] in the same pattern.
        /// </summary>
        [DataMember]
        public int CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; }
        }

        [DataMember]
        public int CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; }
        }

        [DataMember]
        public int CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; }
        }

        [DataMember]
        public int CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; }
        }

        [DataMember]
        public int CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; }
        }

        [DataMember]
        public int CuentaNivel6
        {
            get { return _cuentaNivel6; }
            set { _cuentaNivel6 = value; }
        }

        [DataMember]
        public int CuentaNivel7
        {
            get { return _cuentaNivel7; }
            set { _cuentaNivel7 = value; }
        }

        [DataMember]
        public int CuentaNivel8
        {
            get { return _cuentaNivel8; }
            set { _cuentaNivel8 = value; }
        }

        [DataMember]
        public int CuentaNivel9
        {
            get { return _cuentaNivel9; }
            set { _cuentaNivel9 = value; }
        }

        [DataMember]
        public int CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; }
        }

        [DataMember]
        public int CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; }
        }

        [DataMember]
        public int CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; }
        }

        [DataMember]
        public int CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; }
        }

        [DataMember]
        public int CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; }
        }

        [DataMember]
        public int CentroNivel6
        {
            get { return _centroNivel6; }
            set { _centroNivel6 = value; }
        }

        [DataMember]
        public int CentroNivel7
        {
            get { return _centroNivel7; }
            set { _centroNivel7 = value; }
        }

        [DataMember]
        public int CentroNivel8
        {
            get { return _centroNivel8; }
            set { _centroNivel8 = value; }
        }

        [DataMember]
        public int CentroNivel9
        {
            get { return _centroNivel9; }
            set { _centroNivel9 = value; }
        }

        /// <summary>
        /// ReferenciaConciliacion is text and stays null unless assigned; it works the same way as
        /// the other stored properties.
        /// </summary>
        [DataMember]
        public string ReferenciaConciliacion
        {
            get { return _referenciaConciliacion; }
            set { _referenciaConciliacion = value; }
        }
        #endregion


        #endregion
    }
}
