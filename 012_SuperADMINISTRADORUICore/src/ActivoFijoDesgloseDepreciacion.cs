/*
 * Holds one row of a fixed-asset depreciation breakdown for data binding: an identifier, a key,
 * three decimal amounts with formatted text companions, and a nested detail list. Each settable
 * property stores its value and then calls RaisePropertyChange, inherited from PropertyChange,
 * with its own name.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ActivoFijoDesgloseDepreciacion : PropertyChange
    {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private decimal _depreciacion;
        public decimal Depreciacion { get { return _depreciacion; } set { _depreciacion = value; RaisePropertyChange("Depreciacion"); } }
        /// <summary>
        /// Formats the amount with group separators and exactly two decimals in the current
        /// culture, e.g. 1234.5 becomes "1,234.50"; the setter discards its value, so the text
        /// always follows Depreciacion.
        /// </summary>
        public string DepreciacionRender { get { return  Depreciacion.ToString("#,##0.00"); } set { } }

        private decimal _acumulado;
        public decimal Acumulado { get { return _acumulado; } set { _acumulado = value; RaisePropertyChange("Acumulado"); } }
        public string AcumuladoRender { get { return Acumulado.ToString("#,##0.00"); } set { } }

        private decimal _pendiente;
        public decimal Pendiente { get { return _pendiente; } set { _pendiente = value; RaisePropertyChange("Pendiente"); } }
        public string PendienteRender { get { return Pendiente.ToString("#,##0.00"); } set { } }

        private ListaActivoFijoDesgloseDepreciacionDetalle _detalle;
        public ListaActivoFijoDesgloseDepreciacionDetalle Detalle { get { return _detalle; } set { _detalle = value; RaisePropertyChange("Detalle"); } }

    }

    public class ListaActivoFijoDesgloseDepreciacion : ObservableCollection<ActivoFijoDesgloseDepreciacion>
    {
    }
}
