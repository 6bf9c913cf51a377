/*
 * Holds a RetencionDividOUtil record: several decimal amounts plus a TipoDividendo, a
 * TipoSocDistrDiv object and codes kept as strings. Each setter calls RaisePropertyChange using
 * the property's own name. No amount is validated or derived from another; each is stored exactly
 * as set. ListaRetencionDividOUtil groups records in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RetencionDividOUtil : PropertyChange
    {
        #region Propieades
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private TipoDividendo _tipoDividendo;

        public TipoDividendo TipoDividendo
        {
            get { return _tipoDividendo; }
            set { _tipoDividendo = value; RaisePropertyChange("TipoDividendo"); }
        }
        /// <summary>
        /// This type is kept twice: this property holds a TipoSocDistrDiv object, while the
        /// TipoSocDistrDiv property below holds a string. Neither setter updates the other.
        /// </summary>
        private TipoSocDistrDiv _tipoSocDistrDivEnt;

        public TipoSocDistrDiv TipoSocDistrDivEnt
        {
            get { return _tipoSocDistrDivEnt; }
            set { _tipoSocDistrDivEnt = value; RaisePropertyChange("TipoSocDistrDivEnt"); }
        }
        /// <summary>
        /// CveTipDivOUtil is a string code kept next to the TipoDividendo object; nothing here
        /// keeps the two in step.
        /// </summary>
        private string _cveTipDivOUtil;

        public string CveTipDivOUtil
        {
            get { return _cveTipDivOUtil; }
            set { _cveTipDivOUtil = value; RaisePropertyChange("CveTipDivOUtil"); }
        }
        /// <summary>
        /// Decimal and decimal name the same System.Decimal type, so the mixed spellings in this
        /// class change nothing. No amount is checked for sign.
        /// </summary>
        private Decimal _montISRAcredRetMexico;

        public Decimal MontISRAcredRetMexico
        {
            get { return _montISRAcredRetMexico; }
            set { _montISRAcredRetMexico = value; RaisePropertyChange("MontISRAcredRetMexico"); }
        }
        private Decimal _montISRAcredRetExtranjero;

        public Decimal MontISRAcredRetExtranjero
        {
            get { return _montISRAcredRetExtranjero; }
            set { _montISRAcredRetExtranjero = value; RaisePropertyChange("MontISRAcredRetExtranjero"); }
        }
        private decimal _montRetExtDivExt;

        public decimal MontRetExtDivExt
        {
            get { return _montRetExtDivExt; }
            set { _montRetExtDivExt = value; RaisePropertyChange("MontRetExtDivExt"); }
        }
        private string _tipoSocDistrDiv;

        public string TipoSocDistrDiv
        {
            get { return _tipoSocDistrDiv; }
            set { _tipoSocDistrDiv = value; RaisePropertyChange("TipoSocDistrDiv"); }
        }
        private Decimal _montISRAcredNal;

        public Decimal MontISRAcredNal
        {
            get { return _montISRAcredNal; }
            set { _montISRAcredNal = value; RaisePropertyChange("MontISRAcredNal"); }
        }
        private Decimal _montDivAcumNal;

        public Decimal MontDivAcumNal
        {
            get { return _montDivAcumNal; }
            set { _montDivAcumNal = value; RaisePropertyChange("MontDivAcumNal"); }
        }
        private Decimal _montDivAcumExt;

        public Decimal MontDivAcumExt
        {
            get { return _montDivAcumExt; }
            set { _montDivAcumExt = value; RaisePropertyChange("MontDivAcumExt"); }
        }
        #endregion
    }
    public class ListaRetencionDividOUtil : ObservableCollection<RetencionDividOUtil>
    {

    }
}
