/*
 * Carries one flat summary row for a CapturaPoliza record: Id, Clave, Concepto, Fecha, Importe,
 * IdEmpresa, IdSucursal, TipoPoliza and a numeric Estado, all plain serialized pass-throughs.
 * ListaCapturaPolizaBusqueda gathers these rows into an observable collection.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturaPolizaBusqueda
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _concepto;
        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private decimal _importe;
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        private int _idEmpresa;
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idSucursal;
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private TipoPoliza _tipoPoliza;
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        /// <summary>
        /// Estado is an int here, while the other forms use enumEstadoPoliza. Converting between
        /// them needs a cast, and an int with no matching enum member still casts without error.
        /// </summary>
        private int _estado;
        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Has no DataMember, so it is dropped on serialization and reads 0 after a round trip.
        /// </summary>
        private decimal _totalImporte;
        public decimal TotalImporte
        {
            get { return _totalImporte; }
            set { _totalImporte = value; }
        }

    }

    /// <summary>
    /// ObservableCollection raises change notifications when rows are added, removed or replaced.
    /// CapturaPolizaBusqueda does not implement INotifyPropertyChanged, so edits to a row's own
    /// properties raise nothing.
    /// </summary>
    public class ListaCapturaPolizaBusqueda : ObservableCollection<CapturaPolizaBusqueda>
    {
    }
}
