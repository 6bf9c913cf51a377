/*
 * Holds one sales document row: company, branch, customer and document identity, issue and
 * cancellation dates, per-document amounts by tax, and a second set of amounts ending Tot and
 * rates ending Porc. Every property is a plain stored value with no notification or calculation,
 * so SubTotal, the taxes, Total, the Tot sums and NumImpuestos agree only if the code that fills a
 * row makes them agree. ListaDiarioVenta gathers rows in an observable collection for binding.
 */
using System;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.Core
{
    public class DiarioVenta
    {
        #region Campos

        /// <summary>
        /// Company, branch and customer keys are strings, so a key such as "007" keeps its leading
        /// zeros; DocumentoClave and MonedaClave are ints.
        /// </summary>
        private string _empresaClave;
        private string _empresaNombre;
        private string _sucursalClave;
        private string _sucursalNombre;
        private string _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// _fecha is a non-nullable DateTime and reads as 1 Jan year 1 when unset, while
        /// _fechaCancelacion and _horaEmision read null.
        /// </summary>
        private DateTime _fecha;
        private string _serie;
        /// <summary>
        /// _folio is a long held apart from _serie; nothing joins them into one string.
        /// </summary>
        private long _folio;
        /// <summary>
        /// _estado is a plain bool; this class attaches no text to true or false.
        /// </summary>
        private bool _estado;
        private string _docuAfecSerie;
        /// <summary>
        /// Nullable, unlike _folio, so it can be absent; DocuAfecSerie is the matching series text
        /// and also starts null.
        /// </summary>
        private long? _documentoAfectaFolio;
        private decimal _total;
        private DateTime? _fechaCancelacion;
        private DateTime? _horaEmision;
        private int _documentoClave;
        private int _monedaClave;
        /// <summary>
        /// A decimal, so fractional values such as 17.25 fit; every decimal here starts at 0.
        /// </summary>
        private decimal _tipoCambioClave;
        private decimal _subTotal;
        private decimal _iva;
        private decimal _iEPSTrasladado;
        private decimal _impuestoLocal;
        private decimal _iSRRetenido;
        private decimal _iVARetenido;
        /// <summary>
        /// _idVenta is long and _idEmpresa int, so the first reaches about 9.2e18 and the second
        /// about 2.1e9.
        /// </summary>
        private long _idVenta;
        private int _idEmpresa;
        /// <summary>
        /// _tipoIeps is text; nothing ties it to IEPSTrasladado or SubTotalIeps.
        /// </summary>
        private string _tipoIeps;
        private decimal _subTotalIeps;
        private decimal _subTotalQueGravaIva;

        /// <summary>
        /// The Tot fields are stored independently of the per-row fields above; no property adds
        /// them up.
        /// </summary>
        private decimal _subTotalTot;
        private decimal _iEPSTrasladadoTot;
        private decimal _iVATot;
        private decimal _impuestoLocalTot;
        private decimal _iSRRetenidoTot;
        private decimal _iVARetenidoTot;
        private decimal _totalTot;
        /// <summary>
        /// Porc fields are kept as given; nothing here says whether 16 or 0.16 stands for sixteen
        /// percent.
        /// </summary>
        private decimal _iVAPorc;
        private decimal _iEPSTrasladadoPorc;
        private decimal _impuestoLocalPorc;
        private decimal _iSRRetenidoPorc;
        private decimal _iVARetenidoPorc;
        /// <summary>
        /// NumImpuestos is not counted from the nonzero tax amounts; it holds whatever value is
        /// assigned, 0 by default.
        /// </summary>
        private int _numImpuestos;
        private string _folioFaltantes;

        #endregion

        #region Propiedades

        public string FolioFaltantes
        {
            get { return _folioFaltantes; }
            set { _folioFaltantes = value; }
        }

        public string EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public string SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public string ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }
        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public string DocuAfecSerie
        {
            get { return _docuAfecSerie; }
            set { _docuAfecSerie = value; }
        }
        /// <summary>
        /// The property name begins in lower case, so bindings and serializers that match names
        /// must use documentoAfectaFolio exactly.
        /// </summary>
        public long? documentoAfectaFolio
        {
            get { return _documentoAfectaFolio; }
            set { _documentoAfectaFolio = value; }
        }
        /// <summary>
        /// Stored, not computed from SubTotal and the tax fields.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        /// <summary>
        /// Kept apart from Fecha, so a row can have a date with no emission time.
        /// </summary>
        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }
        public int DocumentoClave
        {
            get { return _documentoClave; }
            set { _documentoClave = value; }
        }
        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }
        public decimal TipoCambioClave
        {
            get { return _tipoCambioClave; }
            set { _tipoCambioClave = value; }
        }
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }
        public decimal IVA
        {
            get { return _iva; }
            set { _iva = value; }
        }
        public decimal IEPSTrasladado
        {
            get { return _iEPSTrasladado; }
            set { _iEPSTrasladado = value; }
        }
        public decimal ImpuestoLocal
        {
            get { return _impuestoLocal; }
            set { _impuestoLocal = value; }
        }
        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }
        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public string TipoIeps
        {
            get { return _tipoIeps; }
            set { _tipoIeps = value; }
        }
        public decimal SubTotalIeps
        {
            get { return _subTotalIeps; }
            set { _subTotalIeps = value; }
        }
        public decimal SubTotalQueGravaIva
        {
            get { return _subTotalQueGravaIva; }
            set { _subTotalQueGravaIva = value; }
        }

        private string _documentoNombre;

        public string DocumentoNombre
        {
            get { return _documentoNombre; }
            set { _documentoNombre = value; }
        }


        public decimal SubTotalTot
        {
            get { return _subTotalTot; }
            set { _subTotalTot = value; }
        }
        public decimal IEPSTrasladadoTot
        {
            get { return _iEPSTrasladadoTot; }
            set { _iEPSTrasladadoTot = value; }
        }
        public decimal IVATot
        {
            get { return _iVATot; }
            set { _iVATot = value; }
        }
        public decimal ImpuestoLocalTot
        {
            get { return _impuestoLocalTot; }
            set { _impuestoLocalTot = value; }
        }
        public decimal ISRRetenidoTot
        {
            get { return _iSRRetenidoTot; }
            set { _iSRRetenidoTot = value; }
        }
        public decimal IVARetenidoTot
        {
            get { return _iVARetenidoTot; }
            set { _iVARetenidoTot = value; }
        }
        public decimal TotalTot
        {
            get { return _totalTot; }
            set { _totalTot = value; }
        }
        public decimal IVAPorc
        {
            get { return _iVAPorc; }
            set { _iVAPorc = value; }
        }
        public decimal IEPSTrasladadoPorc
        {
            get { return _iEPSTrasladadoPorc; }
            set { _iEPSTrasladadoPorc = value; }
        }
        public decimal ImpuestoLocalPorc
        {
            get { return _impuestoLocalPorc; }
            set { _impuestoLocalPorc = value; }
        }
        public decimal ISRRetenidoPorc
        {
            get { return _iSRRetenidoPorc; }
            set { _iSRRetenidoPorc = value; }
        }
        public decimal IVARetenidoPorc
        {
            get { return _iVARetenidoPorc; }
            set { _iVARetenidoPorc = value; }
        }
        public int NumImpuestos
        {
            get { return _numImpuestos; }
            set { _numImpuestos = value; }
        }

        #endregion
    }

    /// <summary>
    /// Adds no members to ObservableCollection&lt;DiarioVenta&gt;; rows added or removed raise the
    /// collection's change events.
    /// </summary>
    public class ListaDiarioVenta : System.Collections.ObjectModel.ObservableCollection<DiarioVenta>
    {
    }
}
