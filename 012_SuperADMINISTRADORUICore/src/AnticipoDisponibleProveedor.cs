/*
 * Holds one row of advance amounts for display: identifiers, a selection flag, and three decimal
 * amounts. Each amount also has a matching ...Render string formatted for showing in a list. The
 * row type only stores values in backing fields and never announces changes itself.
 * ListaAnticipoDisponibleProveedor groups rows in an ObservableCollection, so adding or removing
 * rows is reported, while edits to a row's own properties are not.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AnticipoDisponibleProveedor
    {
        private int _id;
        private bool _seleccionado;
        private string _claveEmpresa;
        private string _cheque;
        private string _egreso;
        private decimal _anticipoOriginal;
        private decimal _anticipoUsado;
        private decimal _anticipoDisponible;
        private string _serie;
        private Int64 _folio;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Plain flag with no change notification, so a view sees a new value only when it reads
        /// the property again.
        /// </summary>
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        public string ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        public string Cheque
        {
            get { return _cheque; }
            set { _cheque = value; }
        }

        public string Egreso
        {
            get { return _egreso; }
            set { _egreso = value; }
        }

        public decimal AnticipoOriginal
        {
            get { return _anticipoOriginal; }
            set { _anticipoOriginal = value; }
        }

        public decimal AnticipoUsado
        {
            get { return _anticipoUsado; }
            set { _anticipoUsado = value; }
        }

        /// <summary>
        /// Stored on its own, not derived: nothing here keeps it equal to AnticipoOriginal minus
        /// AnticipoUsado, so all three must be set consistently by whoever fills the row.
        /// </summary>
        public decimal AnticipoDisponible
        {
            get { return _anticipoDisponible; }
            set { _anticipoDisponible = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Formatted on each read with the current culture's group separator and exactly two
        /// decimals, e.g. 1234.5 becomes "1,234.50" under an English culture and 0 becomes "0.00".
        /// </summary>
        public string AnticipoOriginalRender
        {
            get
            {
                return AnticipoOriginal.ToString("#,##0.00");
            }
        }

        public string AnticipoUsadoRender
        {
            get
            {
                return AnticipoUsado.ToString("#,##0.00");
            }
        }

        public string AnticipoDisponibleRender
        {
            get
            {
                return AnticipoDisponible.ToString("#,##0.00");
            }
        }
    }

    public class ListaAnticipoDisponibleProveedor : ObservableCollection<AnticipoDisponibleProveedor> { }
}
