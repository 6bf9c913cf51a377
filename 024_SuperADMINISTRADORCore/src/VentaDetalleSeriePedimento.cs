/*
 * Data contract for one serie-and-pedimento record on a sale detail line, plus an observable list
 * of such records. Every property except Detalle is a DataMember. Serialization therefore sends
 * the identifiers, serie, pedimento data, aduana and quantity, but leaves out the back reference
 * to VentaDetalle.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class VentaDetalleSeriePedimento
    {
        private long _id;
        private long _idArticuloIdentificado;
        private string _serie;
        private string _numeroPedimento;
        /// <summary>
        /// The pedimento date is nullable, so a record with no date stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaPedimento;
        private VentaDetalle _detalle;
        private string _aduana;
        private string _agenciaAduanal;
        /// <summary>
        /// The quantity is held as a string, so no numeric parsing or range check happens here.
        /// </summary>
        private string _cantidadSalidaPedimento;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public long IdArticuloIdentificado
        {
            get { return _idArticuloIdentificado; }
            set { _idArticuloIdentificado = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public string NumeroPedimento
        {
            get { return _numeroPedimento; }
            set { _numeroPedimento = value; }
        }

        [DataMember]
        public DateTime? FechaPedimento
        {
            get { return _fechaPedimento; }
            set { _fechaPedimento = value; }
        }

        /// <summary>
        /// Detalle is not serialized, so after deserialization it is null and has to be set again
        /// by the caller.
        /// </summary>
        public VentaDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [DataMember]
        public string Aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }

        [DataMember]
        public string AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set { _agenciaAduanal = value; }
        }

        [DataMember]
        public string CantidadSalidaPedimento
        {
            get { return _cantidadSalidaPedimento; }
            set { _cantidadSalidaPedimento = value; }
        }
    }

    /// <summary>
    /// Raises CollectionChanged on adds and removals; editing an item's properties raises nothing.
    /// </summary>
    public class ListaVentaDetalleSeriePedimento : System.Collections.ObjectModel.ObservableCollection<VentaDetalleSeriePedimento>
    {
        public ListaVentaDetalleSeriePedimento()
        { 
        }
    }
}
