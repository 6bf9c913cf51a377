/*
 * Stores a period as MesIni, MesFin and Ejerc with an Id, calling RaisePropertyChange with each
 * property's name on set; ListaRetencionPeriodo collects them in an observable collection.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RetencionPeriodo : PropertyChange
    {
        #region Atributos

        private Int32 _id;
        private Int32 _mesIni;
        private Int32 _mesFin;
        private Int32 _ejerc;

        #endregion
        #region Constructor

        public RetencionPeriodo()
        {

        }

        #endregion

        #region Propiedades

        public Int32 Id
        {
            get { return _id; } set { _id = value; RaisePropertyChange("Id"); }
        }
        
        /// <summary>
        /// Setters accept any Int32: nothing limits the months to a range or requires MesIni not to
        /// exceed MesFin, so MesIni 5 with MesFin 3 is stored as given.
        /// </summary>
        public Int32 MesIni
        {
            get { return _mesIni; } set { _mesIni = value; RaisePropertyChange("MesIni"); }
        }

        public Int32 MesFin
        {
            get { return _mesFin; } set { _mesFin = value; RaisePropertyChange("MesFin"); }
        }
        
        public Int32 Ejerc
        {
            get { return _ejerc; } set { _ejerc = value; RaisePropertyChange("Ejerc"); }
        }
        #endregion
    }

    public class ListaRetencionPeriodo : System.Collections.ObjectModel.ObservableCollection<RetencionPeriodo>
    {
    }
}
