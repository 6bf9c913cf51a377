/*
 * Holds one detail row linked to a DestinoForaneo, with a key, a name and a commission amount.
 * Each setter stores its value and then calls RaisePropertyChange with the property's name.
 * ListaDestinoForaneoDetalle collects these rows in an ObservableCollection.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DestinoForaneoDetalle:PropertyChange
    {
        #region atributos
        private int _id;
        private int _clave;
        private DestinoForaneo _idDestino;
        private string _nombre;
        private decimal _importeComision;
        #endregion

        #region propiedades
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

        /// <summary>
        /// Despite its Id-style name, this property holds the whole DestinoForaneo object, not a
        /// number.
        /// </summary>
        public DestinoForaneo IdDestino
        {
            get { return _idDestino; }
            set { _idDestino = value; RaisePropertyChange("IdDestino"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public Decimal ImporteComision
        {
            get { return _importeComision; }
            set { _importeComision = value; RaisePropertyChange("ImporteComision"); }
        }

        /// <summary>
        /// Returns ImporteComision as text with two to six decimals; for example, 1234.5 gives
        /// "1,234.50" and 0.1234567 gives "0.123457" under a culture that groups with commas.
        /// Assigning to this property has no effect, because the text is always built from
        /// ImporteComision.
        /// </summary>
        public string ImporteComisionRender
        {
            get
            {
                return ImporteComision.ToString("#,##0.00####");
            }
            set
            {

            }
        }
        #endregion
    }

    public class ListaDestinoForaneoDetalle : System.Collections.ObjectModel.ObservableCollection<DestinoForaneoDetalle>
    {
        public ListaDestinoForaneoDetalle() { }

    }
}
