/*
 * Holds the counts and amounts that summarize a ResultadoEnviarReporteSAT, split into cancelled
 * and current comprobantes, with overall totals and a list of error messages. Every total is an
 * independent field: nothing computes TotalComprobantes from the two counts or TotalMonto from the
 * partial amounts, so whoever fills the object decides whether they agree. The class has no logic
 * and no constructor, so every field starts at 0 or null.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using VelleLio.Base;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Transaction;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace SuperADMINISTRADOR.Core
{
    public class ResultadoEnviarReporteSAT
    {
        private int _totalComprobantesCancelados;

        private decimal _totalMontoComprobantesCancelados;

        private decimal _totalIvaComprobantesCancelados;

        private int _totalComprobantesVigentes;

        private decimal _totalMontoComprobantesVigentes;

        private decimal _totalIvaComprobantesVigentes;

        /// <summary>
        /// Kept as a string rather than a bool, so whatever text the caller sets is passed on
        /// unchanged.
        /// </summary>
        private string _incluyoArchivo;

        private decimal _importeArchivoAntesIVA;

        /// <summary>
        /// Not derived from TotalComprobantesCancelados and TotalComprobantesVigentes; it holds
        /// only what is assigned.
        /// </summary>
        private int _totalComprobantes;

        private decimal _totalMonto;

        private decimal _totalMontoIVA;

        /// <summary>
        /// Stays null until a list is assigned, because no constructor creates one, so readers must
        /// check for null before enumerating or adding.
        /// </summary>
        private List<string> _listaErrores;

        #region Propiedades

        public int TotalComprobantesCancelados
        {
            get { return _totalComprobantesCancelados; }
            set { _totalComprobantesCancelados = value; }
        }

        public decimal TotalMontoComprobantesCancelados
        {
            get { return _totalMontoComprobantesCancelados; }
            set { _totalMontoComprobantesCancelados = value; }
        }

        public decimal TotalIvaComprobantesCancelados
        {
            get { return _totalIvaComprobantesCancelados; }
            set { _totalIvaComprobantesCancelados = value; }
        }

        public int TotalComprobantesVigentes
        {
            get { return _totalComprobantesVigentes; }
            set { _totalComprobantesVigentes = value; }
        }

        public decimal TotalMontoComprobantesVigentes
        {
            get { return _totalMontoComprobantesVigentes; }
            set { _totalMontoComprobantesVigentes = value; }
        }

        public decimal TotalIvaComprobantesVigentes
        {
            get { return _totalIvaComprobantesVigentes; }
            set { _totalIvaComprobantesVigentes = value; }
        }

        public string IncluyoArchivo
        {
            get { return _incluyoArchivo; }
            set { _incluyoArchivo = value; }
        }

        public decimal ImporteArchivoAntesIVA
        {
            get { return _importeArchivoAntesIVA; }
            set { _importeArchivoAntesIVA = value; }
        }

        public int TotalComprobantes
        {
            get { return _totalComprobantes; }
            set { _totalComprobantes = value; }
        }

        public decimal TotalMonto
        {
            get { return _totalMonto; }
            set { _totalMonto = value; }
        }

        public decimal TotalMontoIVA
        {
            get { return _totalMontoIVA; }
            set { _totalMontoIVA = value; }
        }

        /// <summary>
        /// Hands back the held list instance itself, so items added through this getter change the
        /// object's own error list.
        /// </summary>
        public List<String> ListaErrores
        {
            get { return _listaErrores; }
            set { _listaErrores = value; }
        }

        #endregion
    }
}
