/*
 * Holds one payment form as a bindable object. Every property setter stores its value and then
 * calls RaisePropertyChange with the property's own name, so bound views refresh on each
 * assignment, even when the value is unchanged. ListaFormaPago is an ObservableCollection of these
 * objects, which also reports items being added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FormaPago : PropertyChange
    {
        #region Campos
        /// <summary>
        /// The counts _numeroPagos and _numeroDias start at 0, and no setter checks their range, so
        /// negative values are stored as given.
        /// </summary>
        int _id, _clave, _numeroPagos;
        string _nombre;
        TipoCondicionPago _tipo;
        bool _noModificableEnVentas;
        int _numeroDias;
        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public TipoCondicionPago Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        public int NumeroPagos
        {
            get { return _numeroPagos; }
            set { _numeroPagos = value; RaisePropertyChange("NumeroPagos"); }
        }

        public bool NoModificableEnVentas
        {
            get { return _noModificableEnVentas; }
            set { _noModificableEnVentas = value; RaisePropertyChange("NoModificableEnVentas"); }
        }

        public int NumeroDias
        {
            get { return _numeroDias; }
            set { _numeroDias = value; RaisePropertyChange("NumeroDias"); }
        } 

        #endregion

        public FormaPago()
        { }

        /// <summary>
        /// Assigns through the Id setter, so an Id notification is raised during construction;
        /// every other field keeps its default.
        /// </summary>
        public FormaPago(int id)
        {
            this.Id = id;
        }
    }

    public class ListaFormaPago : ObservableCollection<FormaPago>
    { }
}
