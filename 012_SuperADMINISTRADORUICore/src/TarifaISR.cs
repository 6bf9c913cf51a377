/*
 * A bindable row of RFC, name, date and three amounts, Base, Pagos and Retenciones, each setter
 * storing the value and calling RaisePropertyChange with its name; ListaTarifaISRUI keeps rows in
 * an ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;
    public class TarifaISRUI : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// RFC is held as free text, with no format or length checks.
        /// </summary>
        private string _rFC;
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; RaisePropertyChange("RFC"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        /// <summary>
        /// The three amounts are stored as assigned; no retention is computed from Base or Pagos
        /// here, and zero or negative values are accepted.
        /// </summary>
        private decimal _base;
        public decimal Base
        {
            get { return _base; }
            set { _base = value; RaisePropertyChange("Base"); }
        }

        private decimal _pagos;
        public decimal Pagos
        {
            get { return _pagos; }
            set { _pagos = value; RaisePropertyChange("Pagos"); }
        }

        private decimal _retenciones;
        public decimal Retenciones
        {
            get { return _retenciones; }
            set { _retenciones = value; RaisePropertyChange("Retenciones"); }
        }
    }
    public class ListaTarifaISRUI : ObservableCollection<TarifaISRUI>
    {        
    }
}
