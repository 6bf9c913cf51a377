/*
 * Describes a CFDI by issuer and receiver RFC, series, folio and emission date, along with
 * EstatusSAT and display text derived from these values. The properties are plain fields without
 * change notification. ListaCfdiCancelado collects them.
 */
using System;
using VelleLio.Silverlight.FX;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CfdiCancelado
    {
        public CfdiCancelado()
        {
        }

        private string _rfcEmisor;

        public string RfcEmisor
        {       
           get { return _rfcEmisor; }
           set { _rfcEmisor = value; }
        }

        private string _rfcReceptor;
        public string RfcReceptor
        {                
          get { return _rfcReceptor; }
          set { _rfcReceptor = value; }
        }

        private string _serie;
        public string Serie
        {               
          get { return _serie; }
          set { _serie = value; }
        }

        private string _folio;
        public string Folio
        {                
          get { return _folio; }
          set { _folio = value; }
        }

        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
          get { return _fechaEmision; }
          set { _fechaEmision = value; }
        }

        /// <summary>
        /// Starts true, so a new instance reports "NO" from CanceladoEnSAT until EstatusSAT is set
        /// to false.
        /// </summary>
        private bool _estatusSAT=true;
        public bool EstatusSAT
        { 
           get { return _estatusSAT; }
           set { _estatusSAT = value; }
        }

        /// <summary>
        /// A null Serie is replaced by ""; a null Folio also concatenates as nothing, so both null
        /// give "".
        /// </summary>
        public string SerieFolio
        {
            get { return (Serie == null ? "" : Serie) + Folio; }
        }

        public string FechaEmisionRender
        {
            // Two-digit day, month and time fields with a four-digit year; "/" and ":" become the
            // current culture's date and time separators.
            get { return FechaEmision.ToString("dd/MM/yyyy hh:mm:ss"); }
        }

        /// <summary>
        /// Inverts EstatusSAT: false gives "SI" and true gives "NO".
        /// </summary>
        public string CanceladoEnSAT
        {
            get
            {
                if (EstatusSAT==false)
                {
                    return "SI";
                }
                else
                {
                    return "NO";
                }
                
            }
        }
    }

    public class ListaCfdiCancelado : ObservableCollection<CfdiCancelado>
    {
        public ListaCfdiCancelado()
        {
        }
    }
}
