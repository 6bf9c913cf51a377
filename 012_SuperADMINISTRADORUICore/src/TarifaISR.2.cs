/*
 * Holds one row tagged with Anio of three decimals, LimiteSuperior, CuotaFija and
 * PorcentajeExcedente, each paired with a read-only text form for display. Setters store the value
 * and then call RaisePropertyChange with the property's name. ListaTarifaISR is an observable
 * collection of rows.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TarifaISR: PropertyChange
    {
            
        #region Constructor
        
        public TarifaISR()
        {
            
        }

        #endregion

        #region Atributos
        
        private Int32 _id;
        private Int32 _anio;
        private Decimal _limiteSuperior;
        private Decimal _cuotaFija;
        private Decimal _porcentajeExcedente;
        
        #endregion

        #region Propiedades

        public Int32 Id
        {
            get { return _id; } set { _id = value; RaisePropertyChange("Id"); }
        }

        public Int32 Anio
        {
            get { return _anio; } set { _anio = value; RaisePropertyChange("Anio"); }
        }

        public Decimal LimiteSuperior
        {
            get { return _limiteSuperior; } 
            set { _limiteSuperior = value; RaisePropertyChange("LimiteSuperior"); }
        }

        /// <summary>
        /// The empty setter discards any assigned text, so the shown value always comes from
        /// LimiteSuperior: 12345.678 gives "12,345.68". Setting LimiteSuperior raises only
        /// "LimiteSuperior", not this property's name.
        /// </summary>
        public String LimiteSuperiorRender
        { 
            get { return this.LimiteSuperior.ToString("#,##0.00"); } 
            set { }
        }

        public Decimal CuotaFija
        {
            get { return _cuotaFija; } set { _cuotaFija = value; RaisePropertyChange("CuotaFija"); }
        }

        public String CuotaFijaRender
        { 
            get { return this.CuotaFija.ToString("#,##0.00"); } 
            set { }
        }

        public Decimal PorcentajeExcedente
        {
            get { return _porcentajeExcedente; } 
            set { _porcentajeExcedente = value; RaisePropertyChange("PorcentajeExcedente"); }
        }
        
        /// <summary>
        /// Formats the stored number as it is, without scaling or a percent sign: 10.88 gives
        /// "10.88" and 1.5 gives "1.50".
        /// </summary>
        public String PorcentajeExcedenteRender
        { 
            get { return this.PorcentajeExcedente.ToString("#,##0.00"); } 
            set { }
        }

        #endregion
    }

    public class ListaTarifaISR : ObservableCollection<TarifaISR> 
    {

    }
}
