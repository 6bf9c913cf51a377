/*
 * Holds one row of accumulated tonnage for a Barco: month and year totals, each also kept in Reduc
 * and Corte variants, plus a named observable list type for a set of rows. The totals are
 * independent decimals that the class neither sums nor checks. For example, TonMes 10 with
 * TonMesReduc 4 and TonMesCorte 5 is stored as given.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class RecepcionMateriaPrimaAcum
    {
        #region Atributos

        private string _barco;
        private decimal _tonMes;
        private decimal _tonAnio;
        private decimal _tonMesReduc;
        private decimal _tonAnioReduc;
        private decimal _tonMesCorte;
        private decimal _tonAnioCorte;

        #endregion
        #region Propiedades
        public string Barco
        {
            get { return _barco; }
            set { _barco = value; }
        }
        public decimal TonMes
        {
            get { return _tonMes; }
            set { _tonMes = value; }
        }
        public decimal TonAnio
        {
            get { return _tonAnio; }
            set { _tonAnio = value; }
        }
        public decimal TonMesReduc
        {
            get { return _tonMesReduc; }
            set { _tonMesReduc = value; }
        }
        public decimal TonAnioReduc
        {
            get { return _tonAnioReduc; }
            set { _tonAnioReduc = value; }
        }
        public decimal TonMesCorte
        {
            get { return _tonMesCorte; }
            set { _tonMesCorte = value; }
        }
        public decimal TonAnioCorte
        {
            get { return _tonAnioCorte; }
            set { _tonAnioCorte = value; }
        }

        #endregion
    }

    /// <summary>
    /// Named observable collection type for these rows, with no added members.
    /// </summary>
    public class ListaRecepcionMateriaPrimaAcum : ObservableCollection<RecepcionMateriaPrimaAcum>
    {
    }
}
