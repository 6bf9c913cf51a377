/*
 * Carries the serial number and customs-entry data for one identified article on a purchase line,
 * as a data contract. Every property except Detalle is a DataMember, so the link back to the
 * owning CompraDetalle is dropped on serialization and arrives null on the other side.
 * ListaCompraDetalleSeriePedimento is the change-notifying list of these records.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CompraDetalleSeriePedimento
    {
        public CompraDetalleSeriePedimento() { }

        #region Declarations
        private Int64 _id;
        private Int64 _idArticuloIdentificado;

        private String _serie;
        private String _numeroPedimento;

        /// <summary>
        /// Nullable, so a record can exist without a customs-entry date; it stays null until set.
        /// </summary>
        private DateTime? _fechaPedimento;
        private CompraDetalle _detalle;
        private String _aduana;
        private String _agenciaAduanal;
        #endregion

        #region Properties
        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public Int64 IdArticuloIdentificado
        {
            get { return _idArticuloIdentificado; }
            set { _idArticuloIdentificado = value; }
        }

        [DataMember]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public String NumeroPedimento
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
        /// Not a DataMember, so serializing a record does not pull in the whole CompraDetalle;
        /// after deserialization the caller must reattach it if code needs to reach the purchase
        /// line.
        /// </summary>
        public CompraDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [DataMember]
        public String Aduana
        {
            get { return _aduana; }
            set { _aduana = value; }
        }
        [DataMember]
        public String AgenciaAduanal
        {
            get { return _agenciaAduanal; }
            set { _agenciaAduanal = value; }
        }
        #endregion
    }
    public class ListaCompraDetalleSeriePedimento : System.Collections.ObjectModel.ObservableCollection<CompraDetalleSeriePedimento> { }
}
