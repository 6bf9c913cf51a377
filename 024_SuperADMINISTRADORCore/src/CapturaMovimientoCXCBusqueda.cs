/*
 * Carries one row of an accounts-receivable movement search as a data contract. Each row holds an
 * id and key, a concept text, a date and an amount, the company and branch ids, the policy type,
 * and separate charge and credit totals. ListaCapturaMovimientoCXCBusqueda wraps these rows in an
 * observable collection, so a view bound to it is notified as rows are added or removed.
 */
#region Includes

using System.Runtime.Serialization;
using System;

#endregion

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only the properties marked DataMember travel through DataContractSerializer, and the private
    /// fields behind them are not serialized directly. The empty constructor is not run when an
    /// instance is deserialized.
    /// </summary>
    [DataContract]
    public class CapturaMovimientoCXCBusqueda
    {
        private int _id;
        private int _clave;
        private string _concepto;
        private DateTime _fecha;
        private decimal _importe;
        private int _idEmpresa;
        private int _idSucursal;
        private TipoPoliza _tipoPoliza;
        /// <summary>
        /// These charge and credit totals are stored apart from Importe and are not computed from
        /// it here. Each keeps whatever the caller sets and is 0 by default.
        /// </summary>
        private decimal _totalImporteCargo;
        private decimal _totalImporteAbono;

        /// <summary>
        /// Constructor para la clase CapturaMovimientoCXCBusqueda
        /// </summary>
        public CapturaMovimientoCXCBusqueda() { }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        [DataMember]
        public decimal TotalImporteCargo
        {
            get { return _totalImporteCargo; }
            set { _totalImporteCargo = value; }
        }
        [DataMember]
        public decimal TotalImporteAbono
        {
            get { return _totalImporteAbono; }
            set { _totalImporteAbono = value; }
        }
    }

    /// <summary>
    /// Adds no members. It gives these rows a named ObservableCollection type, which raises
    /// CollectionChanged on each add, remove or replace.
    /// </summary>
    public class ListaCapturaMovimientoCXCBusqueda : System.Collections.ObjectModel.ObservableCollection<CapturaMovimientoCXCBusqueda>
    { }
}
