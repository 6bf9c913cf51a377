/*
 * Carries the figures and labels for a reconciliation summary report. It holds a title, a date
 * range and a separate range text, and the treasury account id and name. It also holds current
 * balance, charges and credits for an Ellos side and a Nosotros side, company, branch and series
 * ids, and one label string for each of the six amounts. Every setter stores the value and then
 * raises a change notification with the matching property name. Nothing here computes one value
 * from another, so balances, range text and labels must each be assigned by the caller.
 */
using System;
using System.Windows;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptResumenConciliacionUI : PropertyChange
    {
        private string _titulo;
        /// <summary>
        /// These are non-nullable DateTime fields, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Rango is independent of FechaInicio and FechaFin, so changing either date does not
        /// rewrite this text.
        /// </summary>
        private string _rango;
        private int _cuentaTesoreriaId;
        /// <summary>
        /// The three Ellos amounts and the three Nosotros amounts are stored as given. The current
        /// balance is not derived from charges and credits here.
        /// </summary>
        private decimal _saldoActualEllos;
        private decimal _cargosEllos;
        private decimal _abonosEllos;
        private decimal _cargosNosotros;
        private decimal _abonosNosotros;
        private decimal _saldoActualNosotros;
        /// <summary>
        /// The account name is stored next to CuentaTesoreriaId, and nothing keeps the two
        /// consistent.
        /// </summary>
        private string _cuentaTesoreriaNombre;
        /// <summary>
        /// The company, branch and series are plain integer ids that start at 0.
        /// </summary>
        private int _empresaId;
        private int _sucursalId;
        private int _serieId;
        /// <summary>
        /// There is one label for each of the six amounts, and all six start as null until
        /// assigned.
        /// </summary>
        private string _etiquetaSaldoActualEllos;
        private string _etiquetaCargosEllos;
        private string _etiquetaAbonosEllos;
        /// <summary>
        /// The Nosotros-side label properties use the suffix Nos while the amounts use Nosotros, so
        /// binding paths must copy each name exactly.
        /// </summary>
        private string _etiquetaCargosNos;
        private string _etiquetaAbonosNos;
        private string _etiquetaSaldoActualNos;

        /// <summary>
        /// This explicit base call adds nothing beyond the default constructor, and no field is
        /// initialized here.
        /// </summary>
        public rptResumenConciliacionUI() : base()
        {
        }

        public string Titulo
        {
            get { return _titulo; }
            set
            {
                _titulo = value;
                RaisePropertyChange("Titulo");
            }
        }

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        /// <summary>
        /// This setter only stores the text and raises its notification, and it does not validate
        /// the content.
        /// </summary>
        public string Rango
        {
            get { return _rango; }
            set
            {
                _rango = value;
                RaisePropertyChange("Rango");
            }
        }

        public int CuentaTesoreriaId
        {
            get { return _cuentaTesoreriaId; }
            set
            {
                _cuentaTesoreriaId = value;
                RaisePropertyChange("CuentaTesoreriaId");
            }
        }

        public decimal SaldoActualEllos
        {
            get { return _saldoActualEllos; }
            set
            {
                _saldoActualEllos = value;
                RaisePropertyChange("SaldoActualEllos");
            }
        }

        public decimal CargosEllos
        {
            get { return _cargosEllos; }
            set
            {
                _cargosEllos = value;
                RaisePropertyChange("CargosEllos");
            }
        }

        public decimal AbonosEllos
        {
            get { return _abonosEllos; }
            set
            {
                _abonosEllos = value;
                RaisePropertyChange("AbonosEllos");
            }
        }

        public decimal CargosNosotros
        {
            get { return _cargosNosotros; }
            set
            {
                _cargosNosotros = value;
                RaisePropertyChange("CargosNosotros");
            }
        }

        public decimal AbonosNosotros
        {
            get { return _abonosNosotros; }
            set
            {
                _abonosNosotros = value;
                RaisePropertyChange("AbonosNosotros");
            }
        }

        /// <summary>
        /// A value written here is not checked against CargosNosotros or AbonosNosotros.
        /// </summary>
        public decimal SaldoActualNosotros
        {
            get { return _saldoActualNosotros; }
            set
            {
                _saldoActualNosotros = value;
                RaisePropertyChange("SaldoActualNosotros");
            }
        }

        public string CuentaTesoreriaNombre
        {
            get { return _cuentaTesoreriaNombre; }
            set
            {
                _cuentaTesoreriaNombre = value;
                RaisePropertyChange("CuentaTesoreriaNombre");
            }
        }

        public int EmpresaId
        {
            get { return _empresaId; }
            set
            {
                _empresaId = value;
                RaisePropertyChange("EmpresaId");
            }
        }

        public int SucursalId
        {
            get { return _sucursalId; }
            set
            {
                _sucursalId = value;
                RaisePropertyChange("SucursalId");
            }
        }

        public int SerieId
        {
            get { return _serieId; }
            set
            {
                _serieId = value;
                RaisePropertyChange("SerieId");
            }
        }

        public string EtiquetaSaldoActualEllos
        {
            get { return _etiquetaSaldoActualEllos; }
            set
            {
                _etiquetaSaldoActualEllos = value;
                RaisePropertyChange("EtiquetaSaldoActualEllos");
            }
        }

        public string EtiquetaCargosEllos
        {
            get { return _etiquetaCargosEllos; }
            set
            {
                _etiquetaCargosEllos = value;
                RaisePropertyChange("EtiquetaCargosEllos");
            }
        }

        public string EtiquetaAbonosEllos
        {
            get { return _etiquetaAbonosEllos; }
            set
            {
                _etiquetaAbonosEllos = value;
                RaisePropertyChange("EtiquetaAbonosEllos");
            }
        }

        public string EtiquetaCargosNos
        {
            get { return _etiquetaCargosNos; }
            set
            {
                _etiquetaCargosNos = value;
                RaisePropertyChange("EtiquetaCargosNos");
            }
        }

        public string EtiquetaAbonosNos
        {
            get { return _etiquetaAbonosNos; }
            set
            {
                _etiquetaAbonosNos = value;
                RaisePropertyChange("EtiquetaAbonosNos");
            }
        }

        public string EtiquetaSaldoActualNos
        {
            get { return _etiquetaSaldoActualNos; }
            set
            {
                _etiquetaSaldoActualNos = value;
                RaisePropertyChange("EtiquetaSaldoActualNos");
            }
        }
    }

    /// <summary>
    /// ListarptResumenConciliacionUI is an observable collection of report rows for binding.
    /// </summary>
    public class ListarptResumenConciliacionUI : System.Collections.ObjectModel.ObservableCollection<rptResumenConciliacionUI>
    {
    }
}
