/*
 * Bindable record for one tax line of a sale: base, rate, amount, a type text, an
 * included-in-price flag and links to a tax type and a sale detail, each setter raising a change
 * notification with its own name.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaImpuesto : PropertyChange
    {
        private long _id;
        private int _numero;
        private ImpuestoTipo _impuesto;
        private int _idImpuesto;
        private int _impuestoId;
        private decimal _base;
        private decimal _tasa;
        private decimal _importe;
        private string _nombreImpuesto;
        /// <summary>
        /// Starts as an empty string, so Tipo reads "" rather than null until it is set.
        /// </summary>
        private string _tipo="";
        private bool _incluidoEnPrecio;
        private VentaDetalle _detalle;

        /// <summary>
        /// IdImpuesto, ImpuestoId and Impuesto each have their own storage; setting one does not
        /// update the others.
        /// </summary>
        public int IdImpuesto { get { return _idImpuesto; } set { _idImpuesto = value; RaisePropertyChange("IdImpuesto"); } }
        public int ImpuestoId { get { return _impuestoId; } set { _impuestoId = value; RaisePropertyChange("ImpuestoId"); } }

        /// <summary>
        /// Id is a long, wider than the int ids of the other models in this namespace.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Numero { get { return _numero; } set { _numero = value; RaisePropertyChange("Numero"); } }
        public ImpuestoTipo Impuesto { get { return _impuesto; } set { _impuesto = value; RaisePropertyChange("Impuesto"); } }
        public decimal Base { get { return _base; } set { _base = value; RaisePropertyChange("Base"); } }
        public decimal Tasa { get { return _tasa; } set { _tasa = value; RaisePropertyChange("Tasa"); } }
        /// <summary>
        /// Importe is stored as given; nothing here computes it from Base and Tasa.
        /// </summary>
        public decimal Importe { get { return _importe; } set { _importe = value; RaisePropertyChange("Importe"); } }
        public string NombreImpuesto { get { return _nombreImpuesto; } set { _nombreImpuesto = value; RaisePropertyChange("NombreImpuesto"); } }
        public string Tipo { get { return _tipo; } set { _tipo = value; RaisePropertyChange("Tipo"); } }
        public bool IncluidoEnPrecio { get { return _incluidoEnPrecio; } set { _incluidoEnPrecio = value; RaisePropertyChange("IncluidoEnPrecio"); } }
        public VentaDetalle Detalle { get { return _detalle; } set { _detalle = value; RaisePropertyChange("Detalle"); } } 

    }

    public class ListaVentaImpuesto : ObservableCollection<VentaImpuesto>
    {
    }
}
