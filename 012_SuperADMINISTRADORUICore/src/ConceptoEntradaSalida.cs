/*
 * Holds one bindable record of Id, Clave, Nombre, NombreCorto, TipoConcepto, InformacionGenerica,
 * NoPermitir and CuentaContable. Each setter stores the value and calls the inherited
 * RaisePropertyChange, and ListaConceptoEntradaSalida gathers the records in an
 * ObservableCollection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Proxy del entidad ConceptoEntradaSalida
    /// </summary>
    public class ConceptoEntradaSalida : PropertyChange
    {
        /// <summary>
        /// The fields start at 0, false or null until their setters run.
        /// </summary>
        int _id;
        int _clave;
        string _nombre;
        string _nombreCorto;
        TipoConceptoEntradaSalidaInventario _tipoConcepto;
        InformacionGenerica _informacionGenerica;

        bool _noPermitir;
        string _cuentaContable;

        /// <summary>
        /// The parameterless constructor lets a record be built first and filled through setters,
        /// each of which raises on assignment.
        /// </summary>
        public ConceptoEntradaSalida()
        {

        }

        public ConceptoEntradaSalida(int Id)
        {

        }

        public int Id
        {
            set { _id = value; RaisePropertyChange("Id"); }
            get { return _id; }
        }

        /// <summary>
        /// Clave is an int kept apart from Id; nothing here ties the two together.
        /// </summary>
        public int Clave
        {
            set { _clave = value; RaisePropertyChange("Clave"); }
            get { return _clave; }
        }

        public string Nombre
        {
            set { _nombre = value; RaisePropertyChange("Nombre"); }
            get { return _nombre; }
        }
        
        public string NombreCorto
        {
            set { _nombreCorto = value; RaisePropertyChange("NombreCorto"); }
            get { return _nombreCorto; }
        }

        public TipoConceptoEntradaSalidaInventario TipoConcepto
        {
            set { _tipoConcepto = value; RaisePropertyChange("TipoConceptoEntradaSalidaInventario"); }
            get { return _tipoConcepto; }
        }

        public InformacionGenerica InformacionGenerica
        {
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
            get { return _informacionGenerica; }
        }

        /// <summary>
        /// NoPermitir is a plain stored flag; no logic in this class reads it.
        /// </summary>
        public bool NoPermitir
        {
            set { _noPermitir = value; RaisePropertyChange("NoPermitir"); }
            get { return _noPermitir; }
        }

        public string CuentaContable
        {
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
            get { return _cuentaContable; }
        }

    }

    /// <summary>
    /// Proxy de la lista de entidad ConceptoEntradaSalida
    /// </summary>
    public class ListaConceptoEntradaSalida : ObservableCollection<ConceptoEntradaSalida> 
    {
        /// <summary>
        /// The collection reports adds and removals. Changes inside an item come only from the
        /// item's own setters.
        /// </summary>
        public ListaConceptoEntradaSalida() { }
    }
}
