/*
 * Defines rptVerificadorProgramacionPagosEnt, one flat row of report data. It has Empresa,
 * Sucursal, TipoPago, Chequera, Serie, Folio and emission-date members, and a second set whose
 * names carry Detalle or Comp. It also has cuenta, proveedor, moneda, amount, user and cheque
 * values. Each value sits in a private field behind a plain get/set, so a row is filled by other
 * code and read back, and no property computes from another. Every property carries [DataMember],
 * while the class itself has no [DataContract].
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.Core
{
    public class rptVerificadorProgramacionPagosEnt
    {

        /// <summary>
        /// IdDetalle, Folio, FolioDetalle and IdCheque are long, while IdEmpresa and every Clave
        /// are int. A zero in any of them can mean unset or a real zero, and the type cannot tell
        /// which.
        /// </summary>
        private long _idDetalle;
        [DataMember]
        public long IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }

        /// <summary>
        /// EmpresaClave and SucursalClave belong to the first set. EmpresaDetalleClave and
        /// SucursalDetalleClave further down form a second, independent set that may hold different
        /// values.
        /// </summary>
        private int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        private string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        private int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        private int _tipoPagoClave;
        [DataMember]
        public int TipoPagoClave
        {
            get { return _tipoPagoClave; }
            set { _tipoPagoClave = value; }
        }

        private string _tipoPagoNombre;
        [DataMember]
        public string TipoPagoNombre
        {
            get { return _tipoPagoNombre; }
            set { _tipoPagoNombre = value; }
        }

        private int _chequeraClave;
        [DataMember]
        public int ChequeraClave
        {
            get { return _chequeraClave; }
            set { _chequeraClave = value; }
        }

        private string _chequeraNombre;
        [DataMember]
        public string ChequeraNombre
        {
            get { return _chequeraNombre; }
            set { _chequeraNombre = value; }
        }

        /// <summary>
        /// Folio is numeric while Serie is a string, and FolioDetalle below is a separate number
        /// with no link enforced between the two.
        /// </summary>
        private long _folio;
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private string _serie;
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }


        private long _folioDetalle;
        [DataMember]
        public long FolioDetalle
        {
            get { return _folioDetalle; }
            set { _folioDetalle = value; }
        }

        /// <summary>
        /// Estado is a bool, so it holds only two states and is false when never assigned.
        /// </summary>
        private bool _estado;
        [DataMember]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// FechaEmision and FechaEmisionComp are independent DateTime values, and either one that
        /// is never set stays at DateTime.MinValue.
        /// </summary>
        private DateTime _fechaEmision;
        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        private DateTime _fechaEmisionComp;
        [DataMember]

        public DateTime FechaEmisionComp
        {
            get { return _fechaEmisionComp; }
            set { _fechaEmisionComp = value; }
        }

        private int _empresaDetalleClave;
        [DataMember]
        public int EmpresaDetalleClave
        {
            get { return _empresaDetalleClave; }
            set { _empresaDetalleClave = value; }
        }

        private string _empresaDetalleNombre;
        [DataMember]
        public string EmpresaDetalleNombre
        {
            get { return _empresaDetalleNombre; }
            set { _empresaDetalleNombre = value; }
        }

        private int _sucursalDetalleClave;
        [DataMember]
        public int SucursalDetalleClave
        {
            get { return _sucursalDetalleClave; }
            set { _sucursalDetalleClave = value; }
        }

        private string _sucursalDetalleNombre;
        [DataMember]
        public string SucursalDetalleNombre
        {
            get { return _sucursalDetalleNombre; }
            set { _sucursalDetalleNombre = value; }
        }

        private int _cuentaClave;
        [DataMember]
        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        private string _cuentaNombre;
        [DataMember]
        public string CuentaNombre
        {
            get { return _cuentaNombre; }
            set { _cuentaNombre = value; }
        }

        private string _facturaProveedor;
        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        private int _proveedorClave;
        [DataMember]
        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        private string _proveedorNombre;
        [DataMember]
        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        private int _monedaClave;
        [DataMember]
        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }

        private string _monedaNombre;
        [DataMember]
        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }

        /// <summary>
        /// TipoCambio sits beside the Moneda values but is not applied here, so DetalleTotal and
        /// ImporteCheque are stored as given, without conversion.
        /// </summary>
        private decimal _tipoCambio;
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        /// <summary>
        /// DetalleTotal and ImporteCheque are separate amounts, and nothing here checks one against
        /// the other.
        /// </summary>
        private decimal _detalleTotal;
        [DataMember]
        public decimal DetalleTotal
        {
            get { return _detalleTotal; }
            set { _detalleTotal = value; }
        }



        /// <summary>
        /// VentaTextoComentario is free text that stays null unless assigned.
        /// </summary>
        private string _ventaTextoComentario;
        [DataMember]
        public string VentaTextoComentario
        {
            get { return _ventaTextoComentario; }
            set { _ventaTextoComentario = value; }
        }

        private long _idCheque;
        [DataMember]
        public long IdCheque
        {
            get { return _idCheque; }
            set { _idCheque = value; }
        }

        /// <summary>
        /// IdEmpresa is an int separate from EmpresaClave and EmpresaDetalleClave, and the three
        /// are not linked here.
        /// </summary>
        private int _idEmpresa;
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// UsuarioElaboraClave and UsuarioElaboraNombre are stored separately, so nothing keeps the
        /// name in step with the clave.
        /// </summary>
        private int _usuarioElaboraClave;
        [DataMember]
        public int UsuarioElaboraClave
        {
            get { return _usuarioElaboraClave; }
            set { _usuarioElaboraClave = value; }
        }

        private string _usuarioElaboraNombre;
        [DataMember]
        public string UsuarioElaboraNombre
        {
            get { return _usuarioElaboraNombre; }
            set { _usuarioElaboraNombre = value; }
        }

        private string _articuloNombreSub;
        [DataMember]
        public string ArticuloNombreSub
        {
            get { return _articuloNombreSub; }
            set { _articuloNombreSub = value; }
        }

        /// <summary>
        /// Seleccionado is a decimal, not a bool, so any numeric value is accepted; its meaning
        /// comes from the code that fills and reads it.
        /// </summary>
        private decimal _seleccionado;
        [DataMember]
        public decimal Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        /// <summary>
        /// Like every other property here, this setter stores the value as given, including
        /// negatives, with no rounding.
        /// </summary>
        private decimal _importeCheque;
        [DataMember]
        public decimal ImporteCheque
        {
            get { return _importeCheque; }
            set { _importeCheque = value; }
        }

    }
}
