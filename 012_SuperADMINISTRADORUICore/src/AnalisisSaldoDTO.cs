/*
 * These plain data classes carry a receivables balance report with no change notifications.
 * AnalisisSaldoDTO is one document row: its company, branch, account, group, customer and
 * salesperson keys and names, its dates, and amounts split into overdue and coming due, plus a
 * payment amount applied against them. The rows nest as GrupoEmpresaAnalisisSaldoDTO →
 * ListaGrupoAnalisisSaldoDTO of GrupoAnalisisSaldoDTO → ListaAnalisisSaldoDTO of documents, with
 * each list null until assigned. The Render properties format amounts as text on each read, and
 * the two Saldo properties subtract ImporteAbono from the overdue or coming-due amount each time
 * they are read.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;
namespace SuperADMINISTRADOR.UI.Core
{ 
    /// <summary>
    /// This class has no base type, so setting a property raises no change event. A bound grid
    /// shows new values only when it reads the item again.
    /// </summary>
    public class AnalisisSaldoDTO
    {
        private int _empresaId;
        private int _empresaClave;
        private int _sucursalClave;
        private int _cuentaClave;
        private int _grupoClave;
        private string _clienteClave;
        private string _numeroPoliza;

        private int _cuentaId;
        private string _vendedorClave;

        private string _empresaNombre;
        private string _sucursalNombre;
        private string _cuentaNombre;
        private string _grupoNombre;
        private string _clienteNombre;
        private string _vendedorNombre;
        private string _direccion;
        private string _telefonos;

        private string _docuSerie;
        private string _docuAfectaSerie;

        private DateTime _fecha;
        /// <summary>
        /// The three due-date fields are nullable, so a row can have no due date, while _fecha
        /// always holds a value and defaults to DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaVencimiento;
        private DateTime? _fechaVencimientoVencer;
        private DateTime? _fechaVencimientoVencido;
        private int _conceptoClave;
        private string _documento;
        private decimal _importeMovimiento;

        private string _documentoAfecta;
        private decimal _importeVencido;
        /// <summary>
        /// These day-count fields for payments are strings, while _diasVencido and _diasVencer
        /// below are ints, so they can hold any text, including null.
        /// </summary>
        private string _diasPagosVencido;
        private decimal _importeVencer;
        private string _diasPagosVencer;
        /// <summary>
        /// The document number is a long and is joined to the series by SerieFolio.
        /// </summary>
        private long _docuNumero;
        private bool _tieneVenta;
        private string _conceptoNombre;
        /// <summary>
        /// _diasVencido and _diasVencidos, and likewise _diasVencer and _diasPorVencer, are
        /// separate fields with their own properties. Nothing here keeps either pair equal.
        /// </summary>
        private int _diasVencido;

        private int _diasVencer;

        private string _formaPago;

        private bool _esPago;

        private int _diasVencidos;

        private int _diasPorVencer;

        /// <summary>
        /// ImporteAbonado is stored independently, and the Saldo calculations below subtract
        /// ImporteAbono, not this field.
        /// </summary>
        private decimal _importeAbonado;

        private decimal _saldoComprobanteVencido;

        private decimal _saldoComprobanteVencer;

        /// <summary>
        /// This is a string with no fixed set of values enforced here.
        /// </summary>
        private string _cargoAbono;

        private decimal _importeAbono;

        private long _id;

        private bool _agregar;

        private bool _esPPD;

        private int _clienteId;

        public bool EsPPD
        {
            get { return _esPPD; }
            set { _esPPD = value; }
        }

        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }


        private string SerieFolio
        {
            // Joins series and number with no separator, so "A" and 125 give "A125". A null series
            // gives just "125", because string concatenation treats null as empty.
            get { return DocuSerie + DocuNumero; }
        }

        public int CuentaId
        {
            get { return this._cuentaId; }
            set { this._cuentaId = value; }
        }

        public bool Agregar
        {
            get { return this._agregar; }
            set { this._agregar = value; }
        }
        public decimal ImporteAbono
        {
            get { return this._importeAbono; }
            set { this._importeAbono = value; }
        }
        public string ConceptoNombre
        {
            get { return this._conceptoNombre; }
            set { this._conceptoNombre = value; }
        }

        public bool TieneVenta
        {
            get { return this._tieneVenta; }
            set { this._tieneVenta = value; }
        }

        public int EmpresaId
        {
            get { return this._empresaId; }
            set { this._empresaId = value; }
        }

        /// <summary>
        /// The company and branch keys are ints here, while GrupoAnalisisSaldoDTO stores its
        /// company key as a string.
        /// </summary>
        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }
        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }
        public int CuentaClave
        {
            get { return this._cuentaClave; }
            set { this._cuentaClave = value; }
        }
        public int GrupoClave
        {
            get { return this._grupoClave; }
            set { this._grupoClave = value; }
        }
        public int ClienteId
        {
            get { return this._clienteId; }
            set { this._clienteId = value; }
        }

        /// <summary>
        /// The customer key is text, while ClienteId is the numeric identifier, and both are set
        /// separately.
        /// </summary>
        public string ClienteClave
        {
            get { return this._clienteClave; }
            set { this._clienteClave = value; }
        }
        public string VendedorClave
        {
            get { return this._vendedorClave; }
            set { this._vendedorClave = value; }
        }
        public string NumeroPoliza
        {
            get { return this._numeroPoliza; }
            set { this._numeroPoliza = value; }
        }
        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }
        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }
        public string CuentaNombre
        {
            get { return this._cuentaNombre; }
            set { this._cuentaNombre = value; }
        }

        public string GrupoNombre
        {
            get { return this._grupoNombre; }
            set { this._grupoNombre = value; }
        }
        public string ClienteNombre
        {
            get { return this._clienteNombre; }
            set { this._clienteNombre = value; }
        }
        public string VendedorNombre
        {
            get { return this._vendedorNombre; }
            set { this._vendedorNombre = value; }
        }
        public DateTime Fecha
        {
            get { return this._fecha; }
            set { this._fecha = value; }
        }
        public DateTime? FechaVencimiento
        {
            get { return this._fechaVencimiento; }
            set { this._fechaVencimiento = value; }
        }
        public DateTime? FechaVencimientoVencer
        {
            get { return this._fechaVencimientoVencer; }
            set { this._fechaVencimientoVencer = value; }
        }
        public DateTime? FechaVencimientoVencido
        {
            get { return this._fechaVencimientoVencido; }
            set { this._fechaVencimientoVencido = value; }
        }
        public int ConceptoClave
        {
            get { return this._conceptoClave; }
            set { this._conceptoClave = value; }
        }
        public string Documento
        {
            get { return this._documento; }
            set { this._documento = value; }
        }
        public decimal ImporteMovimiento
        {
            get { return this._importeMovimiento; }
            set { this._importeMovimiento = value; }
        }
        public string DocumentoAfecta
        {
            get { return this._documentoAfecta; }
            set { this._documentoAfecta = value; }
        }
        public decimal ImporteVencido
        {
            get { return this._importeVencido; }
            set { this._importeVencido = value; }
        }
        public string DiasPagosVencido
        {
            get { return this._diasPagosVencido; }
            set { this._diasPagosVencido = value; }
        }
        public decimal ImporteVencer
        {
            get { return this._importeVencer; }
            set { this._importeVencer = value; }
        }
        /// <summary>
        /// The property name lacks the "s" of its field _diasPagosVencer, so a binding must use
        /// DiasPagoVencer.
        /// </summary>
        public string DiasPagoVencer
        {
            get { return this._diasPagosVencer; }
            set { this._diasPagosVencer = value; }
        }

        public string Direccion
        {
            get
            {
                return _direccion;
            }
            set
            {
                _direccion = value;
            }
        }
        public string Telefonos
        {
            get
            {
                return _telefonos;
            }
            set
            {
                _telefonos = value;
            }
        }

        public long DocuNumero
        {
            get
            {
                return this._docuNumero;
            }
            set
            {
                this._docuNumero = value;
            }
        }

        public int DiasVencer
        {
            get { return this._diasVencer; }
            set { this._diasVencer = value; }
        }

        public int DiasVencido
        {
            get { return this._diasVencido; }
            set { this._diasVencido = value; }
        }

        public string FormaPago
        {
            get { return this._formaPago; }
            set { this._formaPago = value; }
        }

        public string FormaPagoRender
        {
            get
            {
                // Null or empty FormaPago shows the fixed label "Agregar" instead, and any other
                // value is returned unchanged.
                if (string.IsNullOrEmpty(FormaPago))
                {
                    return "Agregar";
                }
                return FormaPago;
            }
        }
        public bool EsPago
        {
            get { return this._esPago; }
            set { this._esPago = value; }
        }
        public int DiasPorVencer
        {
            get { return this._diasPorVencer; }
            set { this._diasPorVencer = value; }
        }

        public int DiasVencidos
        {
            get { return this._diasVencidos; }
            set { this._diasVencidos = value; }
        }

        public decimal ImporteAbonado
        {
            get { return this._importeAbonado; }
            set { this._importeAbonado = value; }
        }

        public decimal SaldoComprobanteVencido
        {
            get { return this._saldoComprobanteVencido; }
            set { this._saldoComprobanteVencido = value; }
        }

        public decimal SaldoComprobanteVencer
        {
            get { return this._saldoComprobanteVencer; }
            set { this._saldoComprobanteVencer = value; }
        }

        public string CargoAbono
        {
            get { return this._cargoAbono; }
            set { this._cargoAbono = value; }
        }

        public long Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string VencidoRender
        {
            get
            {
                // All three Render properties use the "#,##0.00" pattern in the current culture,
                // so 1500 becomes "1,500.00" and negative values keep their sign.
                return ImporteVencido.ToString("#,##0.00");
            }
        }

        public string ImporteAbonoRender
        {
            get
            {
                return ImporteAbono.ToString("#,##0.00");
            }
        }
        public string VencerRender
        {
            get
            {
                return ImporteVencer.ToString("#,##0.00");
            }
        }

        public decimal SaldoVencido
        {
            get
            {
                // Computed on every read. With ImporteVencido 1500.00 and ImporteAbono 400.00 it
                // gives 1100.00. No floor is applied, so an abono larger than the amount makes it
                // negative.
                return ImporteVencido - ImporteAbono;
            }
            // The setter discards any value, because the balance always follows the two amounts.
            set
            {

            }
        }

        public string SaldoVencidoRender
        {
            get
            {
                // This formats the computed balance, so it changes whenever ImporteVencido or
                // ImporteAbono changes.
                return (SaldoVencido).ToString("#,##0.00");
            }
            set
            {

            }
        }

        public decimal SaldoVencer
        {
            get
            {
                // The same ImporteAbono is subtracted here as in SaldoVencido. With ImporteVencido
                // 0, ImporteVencer 800 and ImporteAbono 300, SaldoVencido is -300 and SaldoVencer
                // is 500.
                return ImporteVencer - ImporteAbono;
            }
            set
            {

            }
        }

        public string SaldoVencerRender
        {
            get
            {
                // Formats SaldoVencer with the same pattern, and its setter also discards values.
                return SaldoVencer.ToString("#,##0.00");
            }
            set
            {

            }
        }

    }

    /// <summary>
    /// This is the top level of the nesting: one company with its groups, where Grupos is null
    /// until assigned.
    /// </summary>
    public class GrupoEmpresaAnalisisSaldoDTO
    {
        private int _claveEmpresa;
        private string _nombreEmpresa;
        private ListaGrupoAnalisisSaldoDTO _grupos;

        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }

        public ListaGrupoAnalisisSaldoDTO Grupos
        {
            get { return _grupos; }
            set { _grupos = value; }
        }
    }
    public class ListaGrupoEmpresaAnalisisSaldoDTO : ObservableCollection<GrupoEmpresaAnalisisSaldoDTO>
    {
    }

    public class GrupoAnalisisSaldoDTO
    {
        private string _cuentaClave;
        private decimal _totalCuenta;
        private string _empresaClave;
        private ListaAnalisisSaldoDTO _facturas;

        /// <summary>
        /// The property is named CuentaClaveNombre but stores the field _cuentaClave, so it is a
        /// single free-form string.
        /// </summary>
        public string CuentaClaveNombre
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        /// <summary>
        /// TotalCuenta is a stored value, not a sum over Facturas, so it must be set to match the
        /// list.
        /// </summary>
        public decimal TotalCuenta
        {
            get { return _totalCuenta; }
            set { _totalCuenta = value; }
        }

        public string EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        /// <summary>
        /// Facturas is null until assigned, because no constructor creates the list.
        /// </summary>
        public ListaAnalisisSaldoDTO Facturas
        {
            get { return _facturas; }
            set { _facturas = value; }
        }
    }
    public class ListaGrupoAnalisisSaldoDTO : ObservableCollection<GrupoAnalisisSaldoDTO>
    {
    }

    public class ListaAnalisisSaldoDTO : ObservableCollection<AnalisisSaldoDTO>
    {
    }
}
