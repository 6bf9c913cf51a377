/*
 * Defines a points card type for a company and branch. It holds a Clave and Nombre, a base
 * percentage over purchase, points per currency unit and expiry settings. Two detail lists attach
 * rates to article categories (CategoriasDetalle) and to special-list articles
 * (ListaEspecialDetalle). Every field here is a DataMember. The detail items point back through
 * their unserialized TipoTarjeta property, so serialization only walks downward and a deserialized
 * detail has a null TipoTarjeta.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoTarjetaParaPuntos
    {
        #region Members

        int _id;
        EmpresaDTO _Empresa;
        SucursalDTO _Sucursal;
        bool _opcion1;
        bool _opcion2;
        /// <summary>
        /// VencePorMeses and VencePorFecha are independent flags. Nothing here stops both or
        /// neither from being true, or ties them to MesesDeVigencia and FechaVencimiento.
        /// </summary>
        bool _vencePorMeses;
        bool _vencePorFecha;
        /// <summary>
        /// Nullable and null by default, while MesesDeVigencia defaults to 0.
        /// </summary>
        DateTime? _fechaVencimiento;
        IList<CategoriasTipoTarjeta> _categoriasDetalle;
        IList<ListaEspecialTipoTarjeta> _listaEspecialDetalle;
        int _clave;
        string _nombre;
        decimal _porcentajeSobreCompra;
        decimal _puntosPorUnidaddeMoneda;
        int _mesesDeVigencia;
        #endregion

        #region Constructor
        /// <summary>
        /// Does no initialization. Both detail lists start null, so a caller must assign a list
        /// before adding categories or special articles.
        /// </summary>
        public TipoTarjetaParaPuntos()
            : base()
        {
        }
        #endregion
        #region Properties
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _Empresa; }
            set { _Empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _Sucursal; }
            set { _Sucursal = value; }
        }
        [DataMember]
        public bool Opcion1
        {
            get { return _opcion1; }
            set { _opcion1 = value; }
        }
        [DataMember]
        public bool Opcion2
        {
            get { return _opcion2; }
            set { _opcion2 = value; }
        }
        [DataMember]
        public bool VencePorMeses
        {
            get { return _vencePorMeses; }
            set { _vencePorMeses = value; }
        }
        [DataMember]
        public bool VencePorFecha
        {
            get { return _vencePorFecha; }
            set { _vencePorFecha = value; }
        }
        [DataMember]
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }
        [DataMember]
        public IList<CategoriasTipoTarjeta> CategoriasDetalle
        {
            get { return _categoriasDetalle; }
            set { _categoriasDetalle = value; }
        }
        [DataMember]
        public IList<ListaEspecialTipoTarjeta> ListaEspecialDetalle
        {
            get { return _listaEspecialDetalle; }
            set { _listaEspecialDetalle = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public decimal PorcentajeSobreCompra
        {
            get { return _porcentajeSobreCompra; }
            set { _porcentajeSobreCompra = value; }
        }
        [DataMember]
        public decimal PuntosPorUnidaddeMoneda
        {
            get { return _puntosPorUnidaddeMoneda; }
            set { _puntosPorUnidaddeMoneda = value; }
        }
        [DataMember]
        public int MesesDeVigencia
        {
            get { return _mesesDeVigencia; }
            set { _mesesDeVigencia = value; }
        }
        #endregion

    }
}
