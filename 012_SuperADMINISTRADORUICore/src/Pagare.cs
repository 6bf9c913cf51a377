/*
 * Models a Pagare document for printing: Id and Folio, date, amount in figures and in words, days,
 * interest text, currency, series, debtors, avales and optional observations. Every stored
 * property calls RaisePropertyChange after assignment. FechaParaReporte, FormatoDeudores and
 * FormatoAvales are read-only strings rebuilt from the stored values on each read. Both
 * constructors fill every reference-typed member except the strings with a new object or an empty
 * list, so a fresh instance has no null references among them.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Client;
using System.Globalization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Pagare : PropertyChange
    {

        #region Propiedades
        private int _id;
        private Beneficiario _beneficiario;
        private int _folio;
        private DateTime _fecha;
        private int _totalPagares;
        private decimal _importe;
        /// <summary>
        /// Stored independently of Importe. Nothing in this class derives one from the other, so
        /// whoever sets Importe also sets this text.
        /// </summary>
        private string _importeLetra;
        private int _dias;
        /// <summary>
        /// Kept as free text rather than a number, so any rate formatting happens before it is
        /// assigned.
        /// </summary>
        private string _interesMoratorio;
        private Moneda _moneda;
        private ListaSeriesPagare _seriesPagare;
        /// <summary>
        /// Typed as IList, so any list implementation can be assigned. The constructors start it as
        /// an empty List&lt;Deudor&gt;.
        /// </summary>
        private IList<Deudor> _deudores;
        private IList<Aval> _avales;
        /// <summary>
        /// Independent of Observaciones: setting one does not change the other. The name is spelled
        /// IncluirObsevaciones in the public property as well.
        /// </summary>
        private bool _incluirObsevaciones;
        private String _observaciones;
        #endregion

        #region Propuedades del Reporte
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public Beneficiario Beneficiario
        {
            get { return _beneficiario; }
            set
            {
                _beneficiario = value;
                RaisePropertyChange("Beneficiario");
            }
        }

        public int Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public int TotalPagares
        {
            get { return _totalPagares; }
            set
            {
                _totalPagares = value;
                RaisePropertyChange("TotalPagares");
            }
        }

        public string ImporteLetra
        {
            get { return _importeLetra; }
            set
            {
                _importeLetra = value;
                RaisePropertyChange("ImporteLetra");
            }
        }

        public int Dias
        {
            get { return _dias; }
            set
            {
                _dias = value;
                RaisePropertyChange("Dias");
            }
        }

        public string InteresMoratorio
        {
            get { return _interesMoratorio; }
            set
            {
                _interesMoratorio = value;
                RaisePropertyChange("InteresMoratorio");
            }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public ListaSeriesPagare SeriesPagare
        {
            get { return _seriesPagare; }
            set
            {
                _seriesPagare = value;
                RaisePropertyChange("SeriesPagare");
            }
        }

        public IList<Deudor> Deudores
        {
            get { return _deudores; }
            set
            {
                _deudores = value;
                RaisePropertyChange("Deudores");
            }
        }

        public IList<Aval> Avales
        {
            get { return _avales; }
            set
            {
                _avales = value;
                RaisePropertyChange("Avales");
            }
        }

        public String Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        public bool IncluirObsevaciones
        {
            get { return _incluirObsevaciones; }
            set
            {
                _incluirObsevaciones = value;
                RaisePropertyChange("IncluirObsevaciones");
            }
        }

        /// <summary>
        /// Long-form date from FormatFecha, recomputed on every read. The Fecha setter raises only
        /// "Fecha", not this name.
        /// </summary>
        public String FechaParaReporte
        {
            get
            {
                return FormatFecha(_fecha);
            }
        }

        /// <summary>
        /// Builds "day de month de year" with the month name taken from the es-MX culture,
        /// regardless of the current thread culture. For example, day 5 of March gives 05 de marzo,
        /// then de and the year. The 0# pattern pads the day to two digits, and a new CultureInfo
        /// is created on every call.
        /// </summary>
        private String FormatFecha(DateTime dt)
        {
            String fecha = "";
            DateTimeFormatInfo provDatFor = new CultureInfo("es-MX").DateTimeFormat;
            fecha = String.Format("{0} de {1} de {2}", dt.Day.ToString("0#"), dt.ToString("MMMM", provDatFor), dt.Year.ToString("####"));
            return fecha;
        }

        /// <summary>
        /// Appends each debtor's Nombre followed by two spaces, so a non-empty result ends in a
        /// double space. A null or empty list yields an empty string.
        /// </summary>
        public String FormatoDeudores
        {
            get
            {
                String documento = "";
                if (Deudores != null)
                    foreach (Deudor p in Deudores)
                    {
                        documento = documento + p.Nombre + "  ";
                    }
                return documento;
            }
        }

        /// <summary>
        /// Same layout as FormatoDeudores, built over Avales.
        /// </summary>
        public String FormatoAvales
        {
            get
            {
                String documento = "";
                if (Avales != null)
                    foreach (Aval p in Avales)
                    {
                        documento = documento + p.Nombre + "  ";
                    }
                return documento;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Each null check is true on a new instance, so every branch runs. The object starts with
        /// a new Beneficiario, a new Moneda, an empty ListaSeriesPagare and empty Deudores and
        /// Avales lists, and RaisePropertyChange is called once per assignment during construction.
        /// </summary>
        public Pagare()
        {
            if (Beneficiario == null)
            {
                Beneficiario = new Beneficiario();
            }
            if (Moneda == null)
            {
                Moneda = new Moneda();
            }
            if (SeriesPagare == null)
            {
                SeriesPagare = new ListaSeriesPagare();
            }
            if (Deudores == null)
            {
                Deudores = new List<Deudor>();
            }
            if (Avales == null)
            {
                Avales = new List<Aval>();
            }
        }

        /// <summary>
        /// Sets Id first and then performs the same initialisation as the parameterless
        /// constructor. A change to one body has to be mirrored in the other.
        /// </summary>
        public Pagare(int id)
        {
            Id = id;

            if (Beneficiario == null)
            {
                Beneficiario = new Beneficiario();
            }
            if (Moneda == null)
            {
                Moneda = new Moneda();
            }
            if (SeriesPagare == null)
            {
                SeriesPagare = new ListaSeriesPagare();
            }
            if (Deudores == null)
            {
                Deudores = new List<Deudor>();
            }
            if (Avales == null)
            {
                Avales = new List<Aval>();
            }
        }
        #endregion
    }

    /// <summary>
    /// Named list type for Pagare with only an empty constructor.
    /// </summary>
    public class ListaPagare : System.Collections.ObjectModel.ObservableCollection<Pagare>
    {
        public ListaPagare()
        {

        }
    }
}
