/*
 * Holds plain data for an account statement and for bank card terminals. EstadodeCuenta carries
 * the party (client, consignee or supplier), the opening and current balances, charges and
 * payments, the credit limit and available credit, the detail and monthly lists, and overdue and
 * not-yet-due buckets. Every value is set from outside, and none is computed or cross-checked
 * here. TerminalBancaria links a terminal to a company, branch and bank. ListaTerminalBancaria
 * collects terminals in a collection that raises change notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class EstadodeCuenta
    {
        #region " Atributos "

        /// <summary>
        /// Cliente, Consignado and Proveedor are separate references. Nothing here requires exactly
        /// one of them to be set, so readers must test each one for null.
        /// </summary>
        private Cliente _cliente;
        private ConsignadoA _consignado;
     
        private Proveedor _proveedor;
        /// <summary>
        /// GrupoNombre, TipoNombre, CuentaClave and CuentaNombre are display text stored directly.
        /// They are not looked up from Cliente or Proveedor.
        /// </summary>
        private string _grupoNombre;
        private string tipoNombre;
        /// <summary>
        /// The balance fields are stored exactly as given, and no formula links them here. For a
        /// statement of 100 opening, 40 charges and 25 payments, SaldoActual only reads 115 if the
        /// caller stores 115.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        private decimal _saldoActual;
        private decimal _limiteCredito;
        /// <summary>
        /// CreditoDisponible is not derived from LimiteCredito or SaldoActual. All three are
        /// independent settable values.
        /// </summary>
        private decimal _creditoDisponible;
        /// <summary>
        /// Both lists stay null until assigned. The getters hand back the same list object, so
        /// adding to Auxiliar through the property changes this statement's own list.
        /// </summary>
        private IList<Auxiliar> _auxiliar;
        private IList<AcumuladoMensualCXC> _mensuales;
        private string _cuentaClave;
        private string _cuentaNombre;
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// MinValue is therefore the only sign that no charge or payment date was filled in.
        /// </summary>
        private DateTime _fechaUltimoCargo;
        private DateTime _fechaUltimoAbono;
        /// <summary>
        /// These are aging buckets, and each total sits beside its four parts without being summed
        /// from them. For example, Vencido1 to Vencido4 of 10, 20, 0 and 5 leave VencidoTotal at
        /// whatever was assigned, not at 35. The same holds for PorVencerTotal.
        /// </summary>
        private decimal _vencidoTotal;
        private decimal _vencido1;
        private decimal _vencido2;
        private decimal _vencido3;
        private decimal _vencido4;
        private decimal _porVencerTotal;
        private decimal _porVencer1;
        private decimal _porVencer2;
        private decimal _porVencer3;
        private decimal _porVencer4;

        #endregion
        #region " Propiedades "

        public Cliente Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public ConsignadoA Consignado
        {
            get { return _consignado; }
            set { _consignado = value; }
        }

        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        public string GrupoNombre
        {
            get { return _grupoNombre; }
            set { _grupoNombre = value; }
        }

        public string TipoNombre
        {
            get { return tipoNombre; }
            set { tipoNombre = value; }
        }

        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        public decimal LimiteCredito
        {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }

        public decimal CreditoDisponible
        {
            get { return _creditoDisponible; }
            set { _creditoDisponible = value; }
        }

        public IList<Auxiliar> Auxiliar
        {
            get { return _auxiliar; }
            set { _auxiliar = value; }
        }

        public IList<AcumuladoMensualCXC> Mensuales
        {
            get { return _mensuales; }
            set { _mensuales = value; }
        }

        public string CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        public string CuentaNombre
        {
            get { return _cuentaNombre; }
            set { _cuentaNombre = value; }
        }

        public DateTime FechaUltimoCargo
        {
            get { return _fechaUltimoCargo; }
            set { _fechaUltimoCargo = value; }
        }

        public DateTime FechaUltimoAbono
        {
            get { return _fechaUltimoAbono; }
            set { _fechaUltimoAbono = value; }
        }

        public decimal VencidoTotal
        {
            get { return _vencidoTotal; }
            set { _vencidoTotal = value; }
        }

        public decimal Vencido1
        {
            get { return _vencido1; }
            set { _vencido1 = value; }
        }

        public decimal Vencido2
        {
            get { return _vencido2; }
            set { _vencido2 = value; }
        }

        public decimal Vencido3
        {
            get { return _vencido3; }
            set { _vencido3 = value; }
        }

        public decimal Vencido4
        {
            get { return _vencido4; }
            set { _vencido4 = value; }
        }
        public decimal PorVencerTotal
        {
            get { return _porVencerTotal; }
            set { _porVencerTotal = value; }
        }

        public decimal PorVencer1
        {
            get { return _porVencer1; }
            set { _porVencer1 = value; }
        }

        public decimal PorVencer2
        {
            get { return _porVencer2; }
            set { _porVencer2 = value; }
        }

        public decimal PorVencer3
        {
            get { return _porVencer3; }
            set { _porVencer3 = value; }
        }

        public decimal PorVencer4
        {
            get { return _porVencer4; }
            set { _porVencer4 = value; }
        }

        #endregion
    }

    /// <summary>
    /// Bank terminal record. Empresa, Sucursal and Banco are object references that stay null until
    /// set. Numero is text, so leading zeros in a terminal number are kept.
    /// </summary>
    public class TerminalBancaria
    {
        #region " Atributos "

        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Banco _banco;
        private string _nombre;
        private string _numero;

        #endregion
        #region " Propiedades "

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

        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        #endregion
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove, replace, move or clear,
    /// so listeners see every change. This subclass adds no members of its own.
    /// </summary>
    public class ListaTerminalBancaria : ObservableCollection<TerminalBancaria> { }

}
