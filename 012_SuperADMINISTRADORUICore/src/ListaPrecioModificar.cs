/*
 * Holds one price-list change: the ListaDePrecio, a text code in PorcPesos, and amounts kept as
 * text. Read-only properties turn these values into display strings. Its setters raise no
 * notifications.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ListaPrecioModificar : PropertyChange
    {
        #region ================= Variables
        private int _id;
        private ListaDePrecio _listaPrecio;
        private string _PorcPesos;
        private string _PrecioCosto;
        private string _importePorc;
        #endregion

        #region ============= Propieadades

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public ListaDePrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set 
            { 
                _listaPrecio = value; 
            }
        }
        public string PorcPesos
        {
            get { return _PorcPesos; }
            set { _PorcPesos = value; }
        }
        public string PrecioCosto
        {
            get { return _PrecioCosto; }
            set { _PrecioCosto = value; }
        }
        public string ImportePorc
        {
            get { return _importePorc; }
            set { _importePorc = value; }
        }
        #endregion

        #region ============== Propieadades calculadas
        public string ListaPrecioRender
        {
            get 
            {
                // Gives an empty string when no list is set, so display code needs no null check.
                if (this.ListaPrecio == null) return "";
                else 
                return this.ListaPrecio.Nombre; 
            }
        }
        public string PorcPesosRender
        {
            get 
            {
                // Only the exact text "1" gives "Pesos"; null, empty or any other value gives
                // "Porcentage".
                return PorcPesos == "1" ? "Pesos" : "Porcentage";
            }
        }
        public string PrecioCostoRender
        {
            get
            {
                // Also keyed on PorcPesos, not on PrecioCosto: "1" gives "Precio", anything else
                // gives "Costo".
                return PorcPesos == "1" ? "Precio" : "Costo";
            }
        }
        public string ImportePorcRender
        {
            get
            {
                // Null or empty shows "0" with no decimals. Otherwise decimal.Parse reads the text
                // under the current culture, and the result is shown with grouping and two
                // decimals. For example, "1234.5" becomes "1,234.50" where "." marks decimals.
                // Non-numeric text makes the parse throw a FormatException.
                if (string.IsNullOrEmpty(ImportePorc)) return "0";
                else 
                    return decimal.Parse(ImportePorc).ToString("#,##0.00");
            }
        }
        #endregion
        #region ================= Constructores
        public ListaPrecioModificar()
        {
            
        }
        public ListaPrecioModificar(int id)
        {
            Id = id;
        }
        #endregion


    }
    public class ListaListaPrecioModificar : ObservableCollection<ListaPrecioModificar> { }
}
