namespace SuperADMINISTRADOR.Core
{
    using System;

    /// <summary>
    /// Modelo del DTO: VentaRegenerarSaldo.
    /// </summary>
    public class VentaRegenerarSaldo
    {
        private long _id;
        /// <summary>
        /// Account and concept ids default to 0 when unset; nothing here rejects that.
        /// </summary>
        private int _idCuentaCXC;
        private int _idConceptoCXC;
        private int _idEmpresa;
        /// <summary>
        /// Backing field lacks the underscore prefix used by the rest; the IdSucursal property is
        /// the member to use.
        /// </summary>
        private int idSucursal;
        /// <summary>
        /// Non-nullable: an unset value is DateTime.MinValue.
        /// </summary>
        private DateTime _fechaEmision;
        private int _idCliente;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Taken as given; not recomputed from any detail.
        /// </summary>
        private decimal _total;
        private int _idUsuarioElabora;

        /// <summary>
        /// Obtiene o establece el id de Venta.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Obtiene o establece el id de la Cuenta por Cobrar.
        /// </summary>
        public int IdCuentaCXC
        {
            get { return _idCuentaCXC; }
            set { _idCuentaCXC = value; }
        }

        /// <summary>
        /// Obtiene o establece el id del Concepto por Cobrar.
        /// </summary>
        public int IdConceptoCXC
        {
            get { return _idConceptoCXC; }
            set { _idConceptoCXC = value; }
        }

        /// <summary>
        /// Obtiene o establece el id de la Empresa.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// Obtiene o establece el id de la Sucursal.
        /// </summary>
        public int IdSucursal
        {
            get { return idSucursal; }
            set { idSucursal = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de emisión de la venta.
        /// </summary>
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        /// <summary>
        /// Obtiene o establece el id del Cliente.
        /// </summary>
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        /// <summary>
        /// Obtiene o establece la serie.
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Obtiene o establece el folio.
        /// </summary>
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Obtiene o establece el total.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Obtiene o establece el id de UsuarioElabora.
        /// </summary>
        public int IdUsuarioElabora
        {
            get { return _idUsuarioElabora; }
            set { _idUsuarioElabora = value; }
        }
    }
}
