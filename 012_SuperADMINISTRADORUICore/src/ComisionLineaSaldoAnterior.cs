/*
 * Holds a previous commission balance entry with start and end dates, an amount and a worker, plus
 * a display string for each. Stored properties notify via RaisePropertyChange; each ...Render
 * property recomputes its text from the stored value on every read, ignores assignments and is
 * never itself named in a notification.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionLineaSaldoAnterior : PropertyChange
    {
        private int _id;
        private DateTime? _fecha;
        private decimal _importe;
        private UsuarioDTO _trabajador;
        private DateTime? _fechaFin;

        public ComisionLineaSaldoAnterior() { }

        #region PROPIEDADES
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }
        /// <summary>
        /// Yields an empty string when Fecha is null; otherwise it uses the custom "dd/MM/yyyy"
        /// pattern, where day and month are zero-padded to two digits and "/" is replaced by the
        /// current culture's date separator.
        /// </summary>
        public string FechaRender
        {
            get
            {
                var valor = "";
                if (Fecha != null)
                {
                    valor = Fecha.Value.ToString("dd/MM/yyyy");
                }
                return valor;
            }
            set { }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }
        public string ImporteRender
        {
            // Always shows exactly two decimals with group separators, rounding anything beyond
            // them: 1234.567 shows as "1,234.57" under an en-US style culture.
            get { return Importe.ToString("#,##0.00"); }
            set { }
        }

        public UsuarioDTO Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }
        /// <summary>
        /// Once Trabajador is set, its Nombre is returned without an emptiness check, so a worker
        /// whose Nombre is null yields null rather than an empty string.
        /// </summary>
        public string TrabajadorRender
        {
            get
            {
                var valor = "";
                if (Trabajador != null)
                {
                    valor = Trabajador.Nombre;
                }
                return valor;
            }
            set { }
        }

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        public string FechaFinRender
        {
            get
            {
                var valor = "";
                if (FechaFin != null)
                {
                    valor = FechaFin.Value.ToString("dd/MM/yyyy");
                }
                return valor;
            }
            set { }
        }
        #endregion
    }

    public class ListaComisionLineaSaldoAnterior : System.Collections.ObjectModel.ObservableCollection<ComisionLineaSaldoAnterior> { }
}
