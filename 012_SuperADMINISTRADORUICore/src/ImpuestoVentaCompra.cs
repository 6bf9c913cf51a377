/*
 * Models a sales or purchase tax with its name, invoice name, ImpuestoTipo, a Tasa with an EsCuota
 * flag, a capture flag and generic information. Every setter raises a notification under its own
 * property name. Both constructors attach new ImpuestoTipo and InformacionGenerica objects, so
 * both are non-null right after construction. CapturarImporteSiNo turns the capture flag into text
 * for display.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ImpuestoVentaCompra : PropertyChange
    {
        public ImpuestoVentaCompra()
        {
            // Both fields are null when construction begins, so these checks always create the
            // objects; their setters raise notifications during construction.
            if (this.ImpuestoTipo == null) this.ImpuestoTipo = new ImpuestoTipo();
            if (this.InformacionGenerica == null) this.InformacionGenerica = new InformacionGenerica();
        }

        public ImpuestoVentaCompra(int id)
        {
            // Id is assigned before the two nested objects are attached, so RaisePropertyChange
            // runs for Id, ImpuestoTipo and InformacionGenerica in that order.
            this.Id = id;
            if (this.ImpuestoTipo == null) this.ImpuestoTipo = new ImpuestoTipo();
            if (this.InformacionGenerica == null) this.InformacionGenerica = new InformacionGenerica();
        }

        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        private string _nombreFactura;
        public string NombreFactura { get { return _nombreFactura; } set { _nombreFactura = value; RaisePropertyChange("NombreFactura"); } }

        private bool _aplicaIvaAerolineas;
        public bool AplicaIvaAerolineas { get { return _aplicaIvaAerolineas; } set { _aplicaIvaAerolineas = value; RaisePropertyChange("AplicaIvaAerolineas"); } }

        private ImpuestoTipo _impuestoTipo;
        public ImpuestoTipo ImpuestoTipo { get { return _impuestoTipo; } set { _impuestoTipo = value; RaisePropertyChange("ImpuestoTipo"); } }

        private bool _esCuota;
        public bool EsCuota { get { return _esCuota; } set { _esCuota = value; RaisePropertyChange("EsCuota"); } }

        /// <summary>
        /// Stored without a range check, so zero, negative or very large values are kept as given.
        /// </summary>
        private decimal _tasa;
        public decimal Tasa { get { return _tasa; } set { _tasa = value; RaisePropertyChange("Tasa"); } }

        private bool _capturarImporte;
        public bool CapturarImporte { get { return _capturarImporte; } set { _capturarImporte = value; RaisePropertyChange("CapturarImporte"); } }

        /// <summary>
        /// Returns "Si" when CapturarImporte is true and "No" otherwise. The CapturarImporte setter
        /// raises only "CapturarImporte", so this text is recomputed on each read rather than
        /// announced under its own name.
        /// </summary>
        public string CapturarImporteSiNo
        {
            get
            {
                if (this._capturarImporte)
                    return "Si";
                else
                    return "No";
            }
        }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica { get { return _informacionGenerica; } set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); } }
    }

    public class ListaImpuestoVentaCompra : ObservableCollection<ImpuestoVentaCompra>
    {

    }
}
