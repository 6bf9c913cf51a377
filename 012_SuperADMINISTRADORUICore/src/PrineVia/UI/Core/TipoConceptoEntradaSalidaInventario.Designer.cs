using System.Windows;
using System.Collections.ObjectModel;
namespace PrineVia.UI.Core
{
    public class TipoConceptoEntradaSalidaInventario: PropertyChange
    {
        
        private int _id;

        private int _clave;

        private string _nombre;

        /// <summary>
        /// Identificador del TipoConceptoEntradaSalida
        /// </summary>
        /// <value>Historia: 20130327-19:47</value>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                this.RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Clave del TipoConceptoEntradaSalida
        /// </summary>
        /// <value>Historia: 20130327-19:48</value>
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Nombre del TipoConceptoEntradaSalida
        /// </summary>
        /// <value>Historia: 20130327-19:48</value>
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        public TipoConceptoEntradaSalidaInventario()
        {
        }
    }

    public class ListaTipoConceptoEntradaSalidaInventario : ObservableCollection<TipoConceptoEntradaSalidaInventario>
    {

        public ListaTipoConceptoEntradaSalidaInventario()
        {
        }
    }
}
