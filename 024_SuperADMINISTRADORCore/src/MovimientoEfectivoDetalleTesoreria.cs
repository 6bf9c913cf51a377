/*
 * Carries one detail line of a treasury cash movement: a document's series, folio, emission date,
 * total, the amount credited against it, the user involved, and a link to the owning movement.
 * Lines are gathered in an ObservableCollection subclass, which raises collection change events
 * when lines are added or removed.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoEfectivoDetalleTesoreria
    {
        #region Miembros
        
        private long _id;
        private string _serie;
        private long _folio;
        private DateTime _fechaEmision;
        private decimal _total;
        /// <summary>
        /// Abono and Total are independent, and nothing here keeps the credited amount within the
        /// total.
        /// </summary>
        private decimal _abono;
        private UsuarioDTO _usuario;
        private MovimientoEfectivoTesoreria _movimientoEfectivo;
        #endregion

        #region Propiedades
        [DataMember]
        public long Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return this._serie; }
            set { this._serie = value; }
        }
        [DataMember]
        public long Folio
        {
            get { return this._folio; }
            set { this._folio = value; }
        }
        [DataMember]
        public DateTime FechaEmision
        {
            get { return this._fechaEmision; }
            set { this._fechaEmision = value; }
        }
        [DataMember]
        public decimal Total
        {
            get { return this._total; }
            set { this._total = value; }
        }
        [DataMember]
        public decimal Abono
        {
            get { return this._abono; }
            set { this._abono = value; }
        }
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return this._usuario; }
            set { this._usuario = value; }
        }
        /// <summary>
        /// This link has no DataMember attribute, so it is left out of data contract serialization.
        /// A deserialized line comes back with it null, and it has to be set again if it is needed.
        /// </summary>
        public MovimientoEfectivoTesoreria MovimientoEfectivo
        {
            get { return this._movimientoEfectivo; }
            set { this._movimientoEfectivo = value; }
        }

        #endregion
    }
    public class ListaMovimientoEfectivoDetalleTesoreria : ObservableCollection<MovimientoEfectivoDetalleTesoreria>
    {

    }
}
