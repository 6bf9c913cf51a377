/*
 * Carries summary rows for a search over captured payables movements. Each
 * CapturaMovimientoCXPBusqueda holds the company and branch as plain integer ids, plus the policy
 * type, key, concept, date, an amount, and charge and payment totals, all marked DataMember.
 * ListaCapturaMovimientoCXPBusqueda wraps the rows in an ObservableCollection, so views bound to
 * it are told when rows are added, removed or replaced.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturaMovimientoCXPBusqueda
    {
        private int _id;
        private int _clave;
        private string _concepto;
        private DateTime _fecha;
        private decimal _importe;
        /// <summary>
        /// Company and branch are kept only as ids here, not as the EmpresaDTO and SucursalDTO
        /// objects used in MovimientoCXP.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private TipoPoliza _tipoPoliza;
        /// <summary>
        /// The two totals are separate from Importe; the class derives none of the three from the
        /// others.
        /// </summary>
        private decimal _totalImporteCargo;
        private decimal _totalImporteAbono;

        /// <summary>
        /// Does nothing: numbers start at zero, strings and TipoPoliza at null, and Fecha at
        /// DateTime.MinValue.
        /// </summary>
        public CapturaMovimientoCXPBusqueda()
        {

        }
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
    /// Change notification covers only membership of the collection. The row class does not
    /// implement INotifyPropertyChanged, so editing a property of a row already in the list raises
    /// no event.
    /// </summary>
    public class ListaCapturaMovimientoCXPBusqueda : ObservableCollection<CapturaMovimientoCXPBusqueda>
    {
        public ListaCapturaMovimientoCXPBusqueda() : base() { }

    }


}
