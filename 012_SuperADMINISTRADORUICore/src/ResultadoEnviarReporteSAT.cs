/*
 * Holds the cancelled and current receipt totals of one report run, tagged with RFC, year, month,
 * scheme and company id. Differences and grand totals are derived from them on each read. Each
 * derived getter recomputes its value from the stored totals and overwrites its own backing field
 * before returning it. TotalesGenerales also adds the previous amount from the ResultadoExportar
 * object, so that object must be set before the property is read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Stored totals notify through RaisePropertyChange. The derived properties never notify, so a
    /// binding to them refreshes only when it re-reads them.
    /// </summary>
    public class ResultadoEnviarReporteSAT : PropertyChange
    {
        private int _totalComprobantesCancelados;
        private decimal _totalMontoComprobantesCancelados;
        private  decimal _totalIvaComprobantesCancelados;
        private int _totalComprobantesVigentes;
        private decimal _totalMontoComprobantesVigentes;
        private decimal _totalIvaComprobantesVigentes;
        private string _incluyoArchivo;
        private decimal _importeArchivoAntesIVA;
        private int _totalComprobantes;
        private decimal _totalMonto;
        private decimal _totalMontoIVA;
        private List<String> _listaErrores;
        /// <summary>
        /// _TOTALGENERAL, _totalMonto, _totalesGenerales and the three diferencia fields only hold
        /// the most recent computed value; each read replaces it.
        /// </summary>
        private decimal _TOTALGENERAL;
        private string _RFC;
        private int _anio;
        private int _mes;
        private int _esquema;
        private int _idEmpresa;
        private ResultadoExportarReporteCFD _resultadoExportar;
        private decimal _totalComprobantesDiferencia;
        private decimal _totalMontoComprobantesDiferencia;
        private decimal _totalIvaComprobantesDiferencia;
        private decimal _totalesGenerales; 
        #region getter setter

        /// <summary>
        /// Leaves ListaErrores and ResultadoExportar null and every total at zero.
        /// </summary>
        public ResultadoEnviarReporteSAT()
        {
        }

        public int TotalComprobantesCancelados
        {
            get { return _totalComprobantesCancelados; }
            set { _totalComprobantesCancelados = value;
            RaisePropertyChange("TotalComprobantesCancelados");
            }
        }

        public decimal TotalMontoComprobantesCancelados
        {
            get { return _totalMontoComprobantesCancelados; }
            set { _totalMontoComprobantesCancelados = value;
            RaisePropertyChange("TotalMontoComprobantesCancelados");
            }
        }

        public decimal TotalIvaComprobantesCancelados
        {
            get { return _totalIvaComprobantesCancelados; }
            set { _totalIvaComprobantesCancelados = value;
            RaisePropertyChange("TotalIvaComprobantesCancelados");
            }
        }

        public int TotalComprobantesVigentes
        {
            get { return _totalComprobantesVigentes; }
            set { _totalComprobantesVigentes = value;
            RaisePropertyChange("TotalComprobantesVigentes");
            }
        }

        public decimal TotalMontoComprobantesVigentes
        {
            get { return _totalMontoComprobantesVigentes; }
            set { _totalMontoComprobantesVigentes = value;
            RaisePropertyChange("TotalMontoComprobantesVigentes");
            }
        }

        public decimal TotalIvaComprobantesVigentes
        {
            get { return _totalIvaComprobantesVigentes; }
            set { _totalIvaComprobantesVigentes = value;
            RaisePropertyChange("TotalIvaComprobantesVigentes");
            }
        }

        public string IncluyoArchivo
        {
            get { return _incluyoArchivo; }
            set { _incluyoArchivo = value;
            RaisePropertyChange("IncluyoArchivo");
            }
        }

        public decimal ImporteArchivoAntesIVA
        {
            get { return _importeArchivoAntesIVA; }
            set { _importeArchivoAntesIVA = value;
            RaisePropertyChange("ImporteArchivoAntesIVA");
            }
        }

        /// <summary>
        /// Stored independently; it is not computed from the cancelled and current counts.
        /// </summary>
        public int TotalComprobantes
        {
            get { return _totalComprobantes; }
            set { _totalComprobantes = value;
            RaisePropertyChange("TotalComprobantes");
            }
        }

        /// <summary>
        /// Absolute difference of the amounts minus absolute difference of the VAT. Current 1000
        /// and cancelled 300, with VAT 160 and 48, gives 700 - 112 = 588. If the VAT gap is larger
        /// than the amount gap, the result is negative.
        /// </summary>
        public decimal TotalMonto
        {
            get
            {_totalMonto=(Math.Max(this.TotalMontoComprobantesVigentes,this.TotalMontoComprobantesCancelados) - 
                            Math.Min(this.TotalMontoComprobantesVigentes, this.TotalMontoComprobantesCancelados))-
                                (Math.Max(this.TotalIvaComprobantesVigentes,this.TotalIvaComprobantesCancelados) -
                                    Math.Min(this.TotalIvaComprobantesVigentes, this.TotalIvaComprobantesCancelados));
                return _totalMonto; }
            // Whatever is assigned here is overwritten on the next read, because the getter always
            // recomputes; the setter still raises its notification.
            set { _totalMonto = value;
            RaisePropertyChange("TotalMonto");
            }
        }

        public decimal TotalMontoIVA
        {
            get { return _totalMontoIVA; }
            set { _totalMontoIVA = value;
            RaisePropertyChange("TotalMontoIVA");
            }
        }


        /// <summary>
        /// Null until assigned, so callers must create the list before adding errors.
        /// </summary>
        public List<string> ListaErrores
        {
            get { return _listaErrores; }
            set
            {
                _listaErrores = value;
            RaisePropertyChange("ListaErrores");
            }
        }

        /// <summary>
        /// Subtracts VAT within each state first, takes the absolute difference, then adds
        /// ImporteArchivoAntesIVA. With the TotalMonto numbers, 840 versus 252 gives 588, and an
        /// import of 50 gives 638. It matches TotalMonto only when both gaps run the same way;
        /// current 100 with VAT 0 against cancelled 50 with VAT 80 gives 130 here but -30 in
        /// TotalMonto.
        /// </summary>
        public decimal TOTALGENERAL
        {
            get
            {
                decimal TotalComprobantesCanceladosS = this.TotalMontoComprobantesCancelados - this.TotalIvaComprobantesCancelados;
                decimal TotalMontoComprobantesVigentesS = this.TotalMontoComprobantesVigentes - this.TotalIvaComprobantesVigentes;
                _TOTALGENERAL =( Math.Max(TotalComprobantesCanceladosS, TotalMontoComprobantesVigentesS) - Math.Min(TotalComprobantesCanceladosS, TotalMontoComprobantesVigentesS))+ this.ImporteArchivoAntesIVA;
                return _TOTALGENERAL; }
        }

        /// <summary>
        /// RFC, Anio, Mes, Esquema, IdEmpresa and ResultadoExportar are plain stored values with no
        /// change notification.
        /// </summary>
        public string RFC
        {
            get { return _RFC; }
            set { _RFC = value; }
        }

        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public int Esquema
        {
            get { return _esquema; }
            set { _esquema = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// Absolute difference of the two int counts returned as decimal; 7 cancelled and 20
        /// current give 13.
        /// </summary>
        public decimal TotalComprobantesDiferencia
        {
            get {
                _totalComprobantesDiferencia = Math.Max(this.TotalComprobantesCancelados, this.TotalComprobantesVigentes)-
                                                         Math.Min(this.TotalComprobantesCancelados, this.TotalComprobantesVigentes);
                return _totalComprobantesDiferencia; }
        }

        /// <summary>
        /// Absolute difference of the gross amounts; this is the first half of TotalMonto.
        /// </summary>
        public decimal TotalMontoComprobantesDiferencia
        {
            get {
                _totalMontoComprobantesDiferencia=Math.Max(this.TotalMontoComprobantesVigentes,this.TotalMontoComprobantesCancelados) - 
                                                                Math.Min(this.TotalMontoComprobantesVigentes,this.TotalMontoComprobantesCancelados);
                return _totalMontoComprobantesDiferencia; }
        }

        /// <summary>
        /// Absolute difference of the VAT amounts; this is the part TotalMonto subtracts.
        /// </summary>
        public decimal TotalIvaComprobantesDiferencia
        {
            get {
                _totalIvaComprobantesDiferencia =Math.Max(this.TotalIvaComprobantesVigentes, this.TotalIvaComprobantesCancelados) - 
                                                                Math.Min(this.TotalIvaComprobantesVigentes, this.TotalIvaComprobantesCancelados);
                return _totalIvaComprobantesDiferencia; }
        }

        public ResultadoExportarReporteCFD ResultadoExportar
        {
            get { return _resultadoExportar; }
            set { _resultadoExportar = value; }
        }

        /// <summary>
        /// Recomputed on every read, so an assigned value is lost.
        /// </summary>
        public decimal TotalesGenerales
        {
            get
            {
                // Dereferences ResultadoExportar, so a null ResultadoExportar throws
                // NullReferenceException here. With TotalMonto 588 and a previous amount of 100,
                // the result is 688.
                _totalesGenerales = this.TotalMonto + this.ResultadoExportar.TotalMontoAnterior;
                return _totalesGenerales;
            }
            set { _totalesGenerales = value; }
        } 
        #endregion
    }

    public class ListaResultadoEnviarReporteSAT : ObservableCollection<ResultadoEnviarReporteSAT> { }
}
