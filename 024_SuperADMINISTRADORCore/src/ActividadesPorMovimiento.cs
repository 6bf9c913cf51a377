/*
 * Describes one activity record with an integer Id and Clave plus name, accounting code and cost
 * center strings, sent through a WCF data contract, along with an observable list of such records.
 * Each property just stores or returns its field with no checks, so null strings and zero keys are
 * kept as given.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ActividadesPorMovimiento
    {
        private int _id;
        private int _clave;
        private String _nombre;
        private string _codigoContable;
        private string _centroCosto;



        public ActividadesPorMovimiento() { }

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
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
    }

    /// <summary>
    /// ObservableCollection raises change events on add and remove, which data-bound views use to
    /// refresh.
    /// </summary>
    public class ListaActividadesPorMovimiento : ObservableCollection<ActividadesPorMovimiento>
    {
        public ListaActividadesPorMovimiento() : base() { }
    }
}
