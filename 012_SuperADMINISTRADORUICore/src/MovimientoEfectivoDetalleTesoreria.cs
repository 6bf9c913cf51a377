/*
 * Bindable row for a treasury cash-movement detail, showing document series, folio, issue date,
 * total, payment amount and user, with an owning-movement reference. Most setters store the value
 * and then call the inherited RaisePropertyChange with the property's own name, so bound views are
 * told which field changed.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoEfectivoDetalleTesoreria: PropertyChange
    {
        private Int64 _id;
        private String   _serie;
        private Int64 _folio;
        private DateTime _fechaEmision;
        private Decimal _total;
        private Decimal _abono;
        private UsuarioDTO _usuario;
        private MovimientoEfectivoTesoreria _movimientoEfectivo;

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public String Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; RaisePropertyChange("FechaEmision"); }
        }

        public Decimal Total
        {
            get { return _total; }
            set { _total = value; RaisePropertyChange("Total"); }
        }

        public Decimal Abono
        {
            get { return _abono; }
            set { _abono = value; RaisePropertyChange("Abono");}
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario");}
        }

        /// <summary>
        /// ImagenRender always returns the same fixed icon path for every row, regardless of the
        /// row's data.
        /// </summary>
        public string ImagenRender
        {
            get { return "Content/css/iconos/equis.png"; }
        }

        /// <summary>
        /// Unlike the other setters, this one raises no change notice. Replacing MovimientoEfectivo
        /// is therefore not reported to bindings.
        /// </summary>
        public MovimientoEfectivoTesoreria MovimientoEfectivo
        {
            get { return _movimientoEfectivo; }
            set { _movimientoEfectivo = value; }
        }

    }

    /// <summary>
    /// Bindable list of cash-movement detail rows.
    /// </summary>
    public class ListaMovimientoEfectivoDetalleTesoreria : ObservableCollection<MovimientoEfectivoDetalleTesoreria>
    {
        public ListaMovimientoEfectivoDetalleTesoreria()
        {
        }
    }
}
