/*
 * Defines two records that tie an inventory lot to a movement line, plus a bindable list of the
 * second. LotesMovimientosDetalleEnProceso can refer to a purchase detail, an inventory movement
 * detail, a physical-count detail or a post-production component detail. LotesMovimientosDetalle
 * refers only to an inventory movement detail, and adds a cancellation date, an entry/exit marker
 * and a running stock figure. In both classes, assigning Lote also copies its Id into LoteId, so
 * callers that set the lot object do not need to set the key separately.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel; 

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// None of these classes raises change notifications, so a binding only sees a value that was
    /// in place when it read the property.
    /// </summary>
    public class LotesMovimientosDetalleEnProceso
    {
        private Int64 _id;
        private LotesdeInventario _lote;
        private Int64 _loteId;

        /// <summary>
        /// Nothing in this class requires exactly one of the four detail references to be set, or
        /// forbids setting several at once.
        /// </summary>
        private CompraDetalleDTO _movimientoCompraDetalle;

        private MovimientoInventarioDetalleDTO _movimientoInventarioDetalle;

        private MovimientosInventarioFisicoDetalle _movimientoInventarioFisicoDetalle;

        private PostProduccionComponentesDetalle _postProduccionComponentesDetalle;   

        private DateTime? _fecha;

        private Decimal _cantidad;
     

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public LotesdeInventario Lote
        {
            get { return _lote; }
            // When a non-null lot is assigned, its Id is copied into LoteId. Assigning null clears
            // Lote but leaves the previous LoteId in place.
            set { _lote = value;
                    if ( _lote != null)
                    {
                        LoteId = _lote.Id;
                    }
            }
        }

        /// <summary>
        /// LoteId can also be set directly, and a later direct set is not checked against Lote.Id.
        /// For example, setting Lote with Id 7 and then LoteId = 9 leaves the two out of step.
        /// </summary>
        public Int64 LoteId
        {
            get { return _loteId; }
            set { _loteId = value; }
        }

        public CompraDetalleDTO MovimientoCompraDetalle
        {
            get { return _movimientoCompraDetalle; }
            set { _movimientoCompraDetalle = value; }
        }

        public MovimientoInventarioDetalleDTO MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

        public MovimientosInventarioFisicoDetalle  MovimientoInventarioFisicoDetalle
        {
            get { return _movimientoInventarioFisicoDetalle; }
            set { _movimientoInventarioFisicoDetalle = value; }
        }

        public PostProduccionComponentesDetalle  ProduccionComponentesDetalle
        {
            get { return _postProduccionComponentesDetalle; }
            set { _postProduccionComponentesDetalle = value; }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public Decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
    }


    public class LotesMovimientosDetalle
    {
        private Int64 _id;
        private LotesdeInventario _lote;
        private Int64 _loteId;
        private MovimientoInventarioDetalleDTO _movimientoInventarioDetalle;
        private DateTime? _fecha;
        private DateTime? _fechaCancelado;
        private Decimal _cantidad;
        /// <summary>
        /// EsEntradaSalida is kept as free text, and no allowed values are checked here.
        /// </summary>
        private string _esEntradaSalida;
        /// <summary>
        /// Existencia is a stored figure and is not derived from Cantidad in this class.
        /// </summary>
        private decimal _existencia;

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public LotesdeInventario   Lote
        {
            get { return _lote; }
            // This setter follows the same rule as the one above: a non-null lot copies its Id
            // into LoteId, and null leaves LoteId unchanged.
            set { _lote = value;
            if ( _lote != null)
            {
                LoteId = _lote.Id;
            }
            
            }
        }

        public Int64 LoteId
        {
            get { return _loteId; }
            set { _loteId = value; }
        }

        public MovimientoInventarioDetalleDTO MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }

        public Decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public string EsEntradaSalida
        {
            get { return _esEntradaSalida; }
            set { _esEntradaSalida = value; }
        }

        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }
    }

    /// <summary>
    /// Bindable list of lot movement details, which raises collection-change events on add and
    /// remove.
    /// </summary>
    public class ListaLotesMovimientosDetalle : ObservableCollection<LotesMovimientosDetalle>
    {
        public ListaLotesMovimientosDetalle()
        {
        }
    }
}
