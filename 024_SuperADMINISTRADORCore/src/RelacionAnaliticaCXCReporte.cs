/*
 * Holds one flattened report row as a data contract. The Empresa, Sucursal, Cuenta, Cliente,
 * Concepto and ConceptoTipo each appear as an Id, Clave and Nombre group, followed by balance
 * amounts and the identifying details and dates of one document. The row stores copied values
 * rather than object references, so it serializes on its own. Every member except TimbreFiscalUUID
 * is a DataMember. No member computes one value from another; the code that builds the row sets
 * each one.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RelacionAnaliticaCXCReporte
    {
        /// <summary>
        /// Each entity is spread over an int Id, an int Clave and a string Nombre. Unset ints read
        /// 0 and unset strings read null, so an entity that was never filled looks like Id 0 and
        /// Clave 0.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _cuentaId;
        private int _cuentaClave;
        private string _cuentaNombre;
        private int _clienteId;
        private int _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// SaldoAnterior, Cargo, Abono and SaldoActual are stored independently and nothing here
        /// checks that they add up. Any balance rule has to live in the code that fills the row.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _cargo;
        private decimal _abono;
        private decimal _saldoActual;
        /// <summary>
        /// Id is the row's own identifier, separate from the EmpresaId, SucursalId, CuentaId and
        /// ClienteId values above.
        /// </summary>
        private int _id;
        /// <summary>
        /// Fecha, FechaVencimiento and FechaCancelacion are Nullable&lt;DateTime&gt;, so a missing
        /// date serializes as null rather than DateTime.MinValue. Test HasValue before reading
        /// Value, which throws InvalidOperationException when there is no value.
        /// </summary>
        private Nullable<DateTime> _fecha;
        private int _conceptoId;
        private int _conceptoClave;
        private string _conceptoNombre;
        private int _conceptoTipoId;
        private int _conceptoTipoClave;
        private string _conceptoTipoNombre;
        /// <summary>
        /// Diferencia and ImporteFactura are plain stored amounts, and no relation to Cargo, Abono
        /// or the balances is enforced.
        /// </summary>
        private decimal _diferencia;
        private decimal _importeFactura;
        /// <summary>
        /// CargoAbono is a free string with no restricted set of values, so any comparison must
        /// match exactly what the filling code writes.
        /// </summary>
        private string _cargoAbono;
        private string _serie;
        private int _folio;
        /// <summary>
        /// SerieAfecta and FolioAfecta form a second Serie and Folio pair kept beside the row's own
        /// pair. An unset FolioAfecta reads 0 and an unset SerieAfecta reads null.
        /// </summary>
        private string _serieAfecta;
        private int _folioAfecta;
        private Nullable<DateTime> _fechaVencimiento;
        private Nullable<DateTime> _fechaCancelacion;
        /// <summary>
        /// FechaINT and FechaCancelacionINT are int values kept separately from the nullable dates,
        /// and nothing keeps them in step. Being non-nullable, each reads 0 when unset, even where
        /// the matching date is null.
        /// </summary>
        private int _fechaINT;
        private int _fechaCancelacionINT;

        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public int CuentaId
        {
            get { return _cuentaId; }
            set { _cuentaId = value; }
        }

        [DataMember]
        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        [DataMember]
        public string CuentaNombre
        {
            get { return _cuentaNombre; }
            set { _cuentaNombre = value; }
        }

        [DataMember]
        public int ClienteId
        {
            get { return _clienteId; }
            set { _clienteId = value; }
        }

        [DataMember]
        public int ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        [DataMember]
        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        [DataMember]
        public decimal Cargo
        {
            get { return _cargo; }
            set { _cargo = value; }
        }

        [DataMember]
        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }

        [DataMember]
        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Nullable<DateTime> Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public int ConceptoId
        {
            get { return _conceptoId; }
            set { _conceptoId = value; }
        }

        [DataMember]
        public int ConceptoClave
        {
            get { return _conceptoClave; }
            set { _conceptoClave = value; }
        }

        [DataMember]
        public string ConceptoNombre
        {
            get { return _conceptoNombre; }
            set { _conceptoNombre = value; }
        }

        [DataMember]
        public int ConceptoTipoId
        {
            get { return _conceptoTipoId; }
            set { _conceptoTipoId = value; }
        }

        [DataMember]
        public int ConceptoTipoClave
        {
            get { return _conceptoTipoClave; }
            set { _conceptoTipoClave = value; }
        }

        [DataMember]
        public string ConceptoTipoNombre
        {
            get { return _conceptoTipoNombre; }
            set { _conceptoTipoNombre = value; }
        }

        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        [DataMember]
        public decimal ImporteFactura
        {
            get { return _importeFactura; }
            set { _importeFactura = value; }
        }

        [DataMember]
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public string SerieAfecta
        {
            get { return _serieAfecta; }
            set { _serieAfecta = value; }
        }

        [DataMember]
        public int FolioAfecta
        {
            get { return _folioAfecta; }
            set { _folioAfecta = value; }
        }

        [DataMember]
        public Nullable<DateTime> FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        [DataMember]
        public Nullable<DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        [DataMember]
        public int FechaINT
        {
            get { return _fechaINT; }
            set { _fechaINT = value; }
        }

        [DataMember]
        public int FechaCancelacionINT
        {
            get { return _fechaCancelacionINT; }
            set { _fechaCancelacionINT = value; }
        }

        /// <summary>
        /// The fiscal stamp UUID of the document, which tells apart documents of the previous balance.
        /// </summary>
        public string TimbreFiscalUUID { get; set; }
    }
}
