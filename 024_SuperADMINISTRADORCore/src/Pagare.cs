/*
 * Holds one Pagare record: folio, date, Importe with its text form ImporteLetra, days, currency, a
 * Beneficiario, lists of SeriesPagare, Deudores and Avales, and observations, all exposed as
 * DataMembers. FechaParaReporte does not store anything; each read turns Fecha into Spanish
 * long-form date text through FormatFecha, so report output always follows the current Fecha.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class Pagare
    {
        #region Atributos
        private int _id;
        private Beneficiario _beneficiario;
        private int _folio;
        private DateTime _fecha;
        /// <summary>
        /// TotalPagares is stored on its own; nothing here checks it against the number of items in
        /// SeriesPagare.
        /// </summary>
        private int _totalPagares;
        private decimal _importe;
        /// <summary>
        /// ImporteLetra is not derived from Importe, so whoever changes one must set the other as
        /// well.
        /// </summary>
        private string _importeLetra;
        private int _dias;
        private string _interesMoratorio;
        private Moneda _moneda;
        private IList<SeriesPagare> _seriesPagare;
        private IList<Deudor> _deudores;
        private IList<Aval> _avales;
        /// <summary>
        /// IncluirObsevaciones does not clear or hide Observaciones in this class; both are carried
        /// as set.
        /// </summary>
        private bool _incluirObsevaciones;
        private string _observaciones;
        #endregion

        [DataMember()]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember()]
        public Beneficiario Beneficiario { get { return _beneficiario; } set { _beneficiario = value; } }
        [DataMember()]
        public int Folio { get { return _folio; } set { _folio = value; } }
        [DataMember()]
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        [DataMember()]
        public decimal Importe { get { return _importe; } set { _importe = value; } }
        [DataMember()]
        public int TotalPagares { get { return _totalPagares; } set { _totalPagares = value; } }       
        [DataMember()]
        public string ImporteLetra { get { return _importeLetra; } set { _importeLetra = value; } }
        [DataMember()]
        public int Dias { get { return _dias; } set { _dias = value; } }
        [DataMember()]
        public string InteresMoratorio { get { return _interesMoratorio; } set { _interesMoratorio = value; } }
        [DataMember()]
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; } }
        [DataMember()]
        public IList<SeriesPagare> SeriesPagare { get { return _seriesPagare; } set { _seriesPagare = value; } }
        [DataMember()]
        public IList<Deudor> Deudores { get { return _deudores; } set { _deudores = value; } }
        [DataMember()]
        public IList<Aval> Avales { get { return _avales; } set { _avales = value; } }
        [DataMember()]
        public string Observaciones { get { return _observaciones; } set { _observaciones = value; } }
        [DataMember()]
        public bool IncluirObsevaciones { get { return _incluirObsevaciones; } set { _incluirObsevaciones = value; } }
        /// <summary>
        /// The setter exists because a DataMember property needs one to be deserialized; any
        /// incoming value is dropped and the text is always rebuilt from Fecha.
        /// </summary>
        [DataMember()]
        public string FechaParaReporte 
        {
            get { return FormatFecha(_fecha); }
            set { }
        }

        private string FormatFecha(DateTime dt)
        {
            string retVal = "";
            // useUserOverride is false, so any local user customization of the es-MX settings is
            // ignored and the month names are the culture defaults on every machine.
            System.Globalization.DateTimeFormatInfo dfi = new System.Globalization.CultureInfo("es-MX", false).DateTimeFormat;
            // The day uses "0#", so day 5 becomes "05" and day 15 stays "15"; the month is the
            // full es-MX month name and the year is written unpadded, giving "05 de <month> de
            // <year>".
            retVal = string.Format("{0} de {1} de {2}",
                dt.Day.ToString("0#"),
                dt.ToString("MMMM", dfi),
                dt.Year.ToString("####"));
            return retVal;
        }
    }
}
