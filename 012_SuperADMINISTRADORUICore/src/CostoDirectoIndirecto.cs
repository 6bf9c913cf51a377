/*
 * Models a cost item with notifying properties, plus three read-only text properties that turn the
 * stored unit, cost type and unit cost into display strings. ListaCostoDirectoIndirecto is a named
 * observable collection of these items.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CostoDirectoIndirecto : PropertyChange
    {
        private int _id;
        private int _clave;
        private int _tipoCosto;
        private string _nombre;
        private string _descripcion;
        private decimal _costoUnitario;
        private UnidadMedida _unidadMedida;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }
        public int TipoCosto { get { return _tipoCosto; } set { _tipoCosto = value; RaisePropertyChange("TipoCosto"); } }
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }
        public string Descripcion { get { return _descripcion; } set { _descripcion = value; RaisePropertyChange("Descripcion"); } }
        public decimal CostoUnitario { get { return _costoUnitario; } set { _costoUnitario = value; RaisePropertyChange("CostoUnitario"); } }
        public UnidadMedida UnidadMedida { get { return _unidadMedida; } set { _unidadMedida = value; RaisePropertyChange("UnidadMedida"); } }

        /// <summary>
        /// Returns the unit's Nombre, or "no seleciono" when no unit is set. Setting UnidadMedida
        /// raises only "UnidadMedida", never this property's name.
        /// </summary>
        public string unidadMedidaRender
        {
            get
            {
                if (_unidadMedida != null)
                {
                    return _unidadMedida.Nombre;
                }
                return "no seleciono";
            }
        }
        /// <summary>
        /// Maps 1 to "Directo" and 2 to "Indirecto". Any other code, including the default 0, gives
        /// an empty string.
        /// </summary>
        public string TipoCostoRender
        {
            get
            {
                string retorno = string.Empty;
                if (_tipoCosto == 1)
                    retorno = "Directo";
                if (_tipoCosto == 2)
                    retorno = "Indirecto";

                return retorno;
            }
        }

        public string CostoUnitarioRender
        {
            get
            {
                // Shows at least two and at most four decimals, with group separators taken from
                // the current culture. Under en-US, 1234.5 becomes "1,234.50" and 1234.5678
                // becomes "1,234.5678".
                return _costoUnitario.ToString("#,###,##0.00##");
            }
        }
    }

    public class ListaCostoDirectoIndirecto : ObservableCollection<CostoDirectoIndirecto>
    { }
}
