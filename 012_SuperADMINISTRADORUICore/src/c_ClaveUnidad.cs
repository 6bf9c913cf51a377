/*
 * Holds one c_ClaveUnidad catalog entry: id, a string Clave, name, description, symbol and a
 * validity window. Each setter calls RaisePropertyChange with the property's own name. An
 * ObservableCollection list type groups the entries.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    public class c_ClaveUnidad : PropertyChange {

        #region Propiedades
        private int _id;
        public int Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        /// <summary>
        /// Clave is a string, so leading zeros or letters are kept as entered.
        /// </summary>
        private string _clave;
        public string Clave {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        private string _nombre;
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        private string _descripcion;
        public string Descripcion {
            get { return _descripcion; }
            set { _descripcion = value; RaisePropertyChange("Descripcion"); }
        }
        /// <summary>
        /// The start date is required while the end date is nullable, letting null mean no end.
        /// Nothing here checks that the end falls after the start.
        /// </summary>
        private DateTime _fechaInicioVigencia;
        public DateTime FechaInicioVigencia {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; RaisePropertyChange("FechaInicioVigencia"); }
        }
        private DateTime? _fechaFinVigencia;
        public DateTime? FechaFinVigencia {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; RaisePropertyChange("FechaFinVigencia"); }
        }
        private string _simbolo;

        public string Simbolo {
            get { return _simbolo; }
            set { _simbolo = value; RaisePropertyChange("Simbolo"); }
        }
        #endregion
    }

    public class Listac_ClaveUnidad : ObservableCollection<c_ClaveUnidad> {
    }
}
