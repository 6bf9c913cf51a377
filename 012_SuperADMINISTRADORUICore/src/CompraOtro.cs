/*
 * Holds one Tipo, Etiqueta and Valor entry that points to a Compra through its Compra property,
 * plus an ObservableCollection type to list such entries. Every setter assigns its field before
 * calling RaisePropertyChange with the property's own name.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraOtro : PropertyChange
    {
        private Int64 _id;

        public Int64 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _tipo;

        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        private string _etiqueta;

        public string Etiqueta
        {
            get { return _etiqueta; }
            set { _etiqueta = value; RaisePropertyChange("Etiqueta"); }
        }

        private string _valor;

        /// <summary>
        /// Kept as a string whatever Tipo is, so any parsing by type happens outside this class.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; RaisePropertyChange("Valor"); }
        }

        // Navigation Properties
        private Compra _compra;

        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; RaisePropertyChange("Compra"); }
        }
    }

    public class ListaCompraOtro : ObservableCollection<CompraOtro> { }
}
