/*
 * Holds one MovimientosTarjetaDetalleVerificador record as a flat data contract: keys and names
 * for Empresa, Sucursal, Cliente, Tarjeta, TipoTarjeta and Articulo, plus dates, quantities and
 * point totals. Each field has a plain get/set property marked DataMember, so
 * DataContractSerializer carries the whole object with no logic, validation or derived value in
 * between. It also nests a MovimientoInventarioDetalle object, which is serialized as part of the
 * same graph.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataMember is used without Name, so each serialized element takes its property's name;
    /// renaming a property changes the wire format the other side expects.
    /// </summary>
    [DataContract]
    public class MovimientosTarjetaDetalleVerificador
    {
        /// <summary>
        /// Every backing field is read and written only through its matching property, which stores
        /// the value unchanged.
        /// </summary>
        private int        _id;
        /// <summary>
        /// Each Clave field sits next to a Nombre copy, and nothing here links them, so changing
        /// EmpresaClave leaves EmpresaNombre as it was.
        /// </summary>
        private int        _empresaClave;
        private string     _empresaNombre;
        private int        _sucursalClave;
        private string     _sucursalNombre;
        private long       _clienteClave;
        private string     _clienteNombre;
        private long       _folio;
        private string     _tarjetaCodigo;
        private string     _tarjetaNombre;
        private string     _tarjetaTelefono;
        /// <summary>
        /// TarjetaSaldo is a long while the quantity and point fields below are decimal; this class
        /// does no conversion or rounding between them.
        /// </summary>
        private long       _tarjetaSaldo;
        private int        _tipoTarjetaClave;
        private string     _tipoTarjetaNombre;
        private DateTime   _fecha;
        /// <summary>
        /// FechaCancelado is nullable, so an unset value is null, whereas an unset Fecha is
        /// DateTime.MinValue.
        /// </summary>
        private DateTime?  _fechaCancelado;
        private string     _articuloClave;
        private string     _articuloNombre;
        /// <summary>
        /// The nested detail object is null until assigned, so callers reading
        /// MovimientoInventarioDetalle must allow for that.
        /// </summary>
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;
        private decimal    _cantidad;
        private decimal    _cantidadCargo;
        private decimal    _cantidadAbono;
        /// <summary>
        /// Nothing computes TotalPuntos: with Cantidad 3 and PuntosUnitario 2.5, TotalPuntos stays
        /// 0 until a caller sets it, and Cantidad is not checked against CantidadCargo or
        /// CantidadAbono either.
        /// </summary>
        private decimal    _puntosUnitario;
        private decimal    _totalPuntos;
        private string     _referenciaManual;

        /// <summary>
        /// The empty constructor leaves all fields at their defaults: numbers zero, strings and the
        /// nested detail null.
        /// </summary>
        public MovimientosTarjetaDetalleVerificador()
        {

        }

        [DataMember]
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        [DataMember]
        public int EmpresaClave
        {
            set { _empresaClave = value; }
            get { return _empresaClave; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            set { _empresaNombre = value; }
            get { return _empresaNombre; }
        }

        [DataMember]
        public int SucursalClave
        {
            set { _sucursalClave = value; }
            get { return _sucursalClave; }
        }

        [DataMember]
        public string SucursalNombre
        {
            set { _sucursalNombre = value; }
            get { return _sucursalNombre; }
        }
        
        [DataMember]
        public long ClienteClave
        {
            set { _clienteClave = value; }
            get { return _clienteClave; }
        }
        
        [DataMember]
        public string ClienteNombre
        {
            set { _clienteNombre = value; }
            get { return _clienteNombre; }
        }
        
        [DataMember]
        public long Folio
        {
            set { _folio = value; }
            get { return _folio; }
        }

        [DataMember]
        public string TarjetaCodigo
        {
            set { _tarjetaCodigo = value; }
            get { return _tarjetaCodigo; }
        }

        [DataMember]
        public string TarjetaNombre
        {
            set { _tarjetaNombre = value; }
            get { return _tarjetaNombre; }
        }

        [DataMember]
        public string TarjetaTelefono
        {
            set { _tarjetaTelefono = value; }
            get { return _tarjetaTelefono; }
        }

        [DataMember]
        public long TarjetaSaldo
        {
            set { _tarjetaSaldo = value; }
            get { return _tarjetaSaldo; }
        }

        [DataMember]
        public int TipoTarjetaClave
        {
            set { _tipoTarjetaClave = value; }
            get { return _tipoTarjetaClave; }
        }

        [DataMember]
        public string TipoTarjetaNombre
        {
            set { _tipoTarjetaNombre = value; }
            get { return _tipoTarjetaNombre; }
        }

        [DataMember]
        public DateTime Fecha
        {
            set { _fecha = value; }
            get { return _fecha; }
        }

        [DataMember]
        public DateTime? FechaCancelado
        {
            set { _fechaCancelado = value; }
            get { return _fechaCancelado; }
        }

        [DataMember]
        public string ArticuloClave
        {
            set { _articuloClave = value; }
            get { return _articuloClave; }
        }

        [DataMember]
        public string ArticuloNombre
        {
            set { _articuloNombre = value; }
            get { return _articuloNombre; }
        }

        [DataMember]
        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            set { _movimientoInventarioDetalle = value; }
            get { return _movimientoInventarioDetalle; }
        }

        [DataMember]
        public decimal Cantidad
        {
            set { _cantidad = value; }
            get { return _cantidad; }
        }

        [DataMember]
        public decimal CantidadCargo
        {
            set { _cantidadCargo = value; }
            get { return _cantidadCargo; }
        }

        [DataMember]
        public decimal CantidadAbono
        {
            set { _cantidadAbono = value; }
            get { return _cantidadAbono; }
        }

        [DataMember]
        public decimal PuntosUnitario
        {
            set { _puntosUnitario = value; }
            get { return _puntosUnitario; }
        }

        [DataMember]
        public decimal TotalPuntos
        {
            set { _totalPuntos = value; }
            get { return _totalPuntos; }
        }
        
        [DataMember]
        public string ReferenciaManual
        {
            set { _referenciaManual = value; }
            get { return _referenciaManual; }
        }
    }
}
