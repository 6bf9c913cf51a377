/*
 * Describes one row of the rptCorteCajaFacturasCreditos report. Each row carries sucursal, date,
 * bank, bank account, reference, factura and the preparing user, with the amount split across
 * EfectivoCheque, Tarjeta and Transferencia. All of these are DataMembers of the contract. An
 * observable list type gathers rows for binding.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using VelleLio.Infraestructure;
    using System.Collections.ObjectModel;

    [DataContractAttribute]
    public class rptCorteCajaFacturasCreditosEnt
    {
        #region Attributes

        private int _id;

        private System.String _sucursal;

        /// <summary>
        /// Fecha is stored as text, not DateTime, so sorting or filtering on it compares strings
        /// and any parsing is left to the consumer.
        /// </summary>
        private System.String _fecha;

        private System.String _banco;

        private System.String _cuentaBanco;

        private System.String _referencia;

        private System.String _factura;

        /// <summary>
        /// The three payment amounts are independent fields with no computed total. A row of 100
        /// cash, 50 card and 0 transfer sums to 150 only if the consumer adds them.
        /// </summary>
        private decimal _efectivoCheque;

        private decimal _tarjeta;

        private decimal _transferencia;

        private string _usuarioElabora;
        #endregion

        #region Constructor
        public rptCorteCajaFacturasCreditosEnt()
        {
        }

        /// <summary>
        /// Sets only Id; every other field keeps its default, null for text and 0 for amounts.
        /// </summary>
        public rptCorteCajaFacturasCreditosEnt(int id)
        {
            Id = id;            
        }

        #endregion

        #region Properties
        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMemberAttribute]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
        [DataMemberAttribute]
        public decimal EfectivoCheque
        {
            get { return _efectivoCheque; }
            set { _efectivoCheque = value; }
        }
        [DataMemberAttribute]
        public decimal Tarjeta
        {
            get { return _tarjeta; }
            set { _tarjeta = value; }
        }
        [DataMemberAttribute]
        public decimal Transferencia
        {
            get { return _transferencia; }
            set { _transferencia = value; }
        }
        [DataMemberAttribute]
        public System.String Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMemberAttribute]
        public System.String Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMemberAttribute]
        public System.String Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }
        [DataMemberAttribute]
        public System.String CuentaBanco
        {
            get { return _cuentaBanco; }
            set { _cuentaBanco = value; }
        }
        [DataMemberAttribute]
        public System.String Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMemberAttribute]
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        #endregion
    }

    /// <summary>
    /// Relies on the implicit parameterless constructor, so it behaves exactly like an
    /// ObservableCollection of these rows.
    /// </summary>
    public class ListarptCorteCajaFacturasCreditosEnt : ObservableCollection<rptCorteCajaFacturasCreditosEnt> { }

}
