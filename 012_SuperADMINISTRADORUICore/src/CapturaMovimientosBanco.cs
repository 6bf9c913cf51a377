/*
 * Defines a bank movement entry (id, order, amount, concept, date) whose setters each notify by
 * property name through RaisePropertyChange, plus an empty ObservableCollection subclass that
 * gives lists of these entries a named type for binding.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class BancoOtroMovimiento : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Orden is only stored; nothing here keeps it unique or contiguous within a
        /// ListaBancoOtroMovimiento, so code that sorts or renumbers entries must do it itself.
        /// </summary>
        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
    }

    public class ListaBancoOtroMovimiento : ObservableCollection<BancoOtroMovimiento>
    {

    }
}
