/*
 * Holds one customer payment as plain get/set state: who paid (customer, company, branch), how
 * (payment form, method, condition, currency id and exchange rate), when and how much, plus
 * free-text remarks and a list of per-document details. No member validates or derives anything,
 * so every value is whatever the caller last assigned. The Detalle items are the same Core detail
 * type that the WCF_Recibos proxy's FacturaPagoParcialGlobal carries, so a list can be moved
 * between the two by plain assignment.
 */
using System;

namespace VelleLio.Services.Core
{
    public class FacturaPagoParcialGlobal
    {
        private string _observaciones;
        private int _idCliente;
        private string _nombreCliente;
        private int _idEmpresa;
        private int _idSucursal;
        private string _formaPago;
        private int _idMetodo;
        private int _idCondicion;
        private DateTime _fechaAbono;
        private decimal _importeAbonado;
        /// <summary>
        /// Backs IdMonedaPago; like _tipoCambioPago, it is stored exactly as given with no range
        /// check.
        /// </summary>
        private int idMonedaPago;
        private decimal _tipoCambioPago;
        /// <summary>
        /// Starts as null, so Detalle returns null until a list is assigned, and the setter keeps
        /// the caller's list reference itself.
        /// </summary>
        private System.Collections.Generic.IList<FacturaPagoParcialGlobalDetalle> _detalle;

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        public int IdMetodo
        {
            get { return _idMetodo; }
            set { _idMetodo = value; }
        }

        public int IdCondicion
        {
            get { return _idCondicion; }
            set { _idCondicion = value; }
        }

        public DateTime FechaAbono
        {
            get { return _fechaAbono; }
            set { _fechaAbono = value; }
        }

        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }

        public int IdMonedaPago
        {
            get { return idMonedaPago; }
            set { idMonedaPago = value; }
        }

        public decimal TipoCambioPago
        {
            get { return _tipoCambioPago; }
            set { _tipoCambioPago = value; }
        }

        public System.Collections.Generic.IList<FacturaPagoParcialGlobalDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
