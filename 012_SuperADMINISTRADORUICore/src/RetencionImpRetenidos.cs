/*
 * Holds one entry of Id, BaseRet, Impuesto, montoRet and TipoPagoRet, and
 * ListaRetencionImpRetenidos gathers entries in an observable collection. Each setter stores the
 * value and then calls the inherited RaisePropertyChange with the property's name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RetencionImpRetenidos : PropertyChange
    {
        #region Atributos

        private Int32 _id;
        private Decimal _baseRet;
        private String _impuesto;
        private Decimal _montoRet;
        private String _tipoPagoRet;
        

        #endregion
        #region Constructor

        public RetencionImpRetenidos()
        {

        }

        #endregion

        #region Propiedades

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public Decimal BaseRet
        {
            get { return _baseRet; }
            set { _baseRet = value; RaisePropertyChange("BaseRet"); }
        }

        public String Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; RaisePropertyChange("Impuesto"); }
        }

        /// <summary>
        /// Both the property and the raised name are lowercase "montoRet", so anything binding or
        /// listening by name must use that casing. Nothing computes it from BaseRet; the two are
        /// set independently.
        /// </summary>
        public Decimal montoRet
        {
            get { return _montoRet; }
            set { _montoRet = value; RaisePropertyChange("montoRet"); }
        }

        public String TipoPagoRet
        {
            get { return _tipoPagoRet; }
            set { _tipoPagoRet = value; RaisePropertyChange("TipoPagoRet"); }
        }
       
        #endregion
    }

    public class ListaRetencionImpRetenidos : System.Collections.ObjectModel.ObservableCollection<RetencionImpRetenidos>
    {
    }
}
