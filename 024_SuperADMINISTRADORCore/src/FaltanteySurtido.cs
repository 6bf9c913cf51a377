/*
 * Holds one record that keeps CantidadPedida and CantidadSurtida side by side for an Articulo,
 * together with the company, the branch, a second branch in SucursalSurtio, the category, a
 * status, dates and a list of FaltanteySurtidoDetalle rows. Every public property is a DataMember,
 * so the whole record crosses a DataContract serializer, detail list included.
 * EstatusFaltanteType, declared alongside, lets NHibernate persist the EstatusFaltante status as
 * text. The class only stores values and computes nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class FaltanteySurtido
    {
        private int _id;
        private int _hitIndex;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CategoriaArticulo _categoriaArticulo;
        private int _clave;
        private IList<FaltanteySurtidoDetalle> _movimientosDetalle;
        /// <summary>
        /// Fecha and Hora are two independent DateTime values; nothing here combines them or keeps
        /// their parts consistent.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private ArticuloServicio _articulo;
        private decimal _cantidadPedida;
        /// <summary>
        /// No rule ties CantidadSurtida to CantidadPedida here, so any pair of decimals, including
        /// negatives or a larger CantidadSurtida, is kept exactly as set.
        /// </summary>
        private decimal _cantidadSurtida;
        private EstatusFaltante _estatus;
        private SucursalDTO _sucursalSurtio;
        private bool _baja;
        private string _observacionesGenerales;
        /// <summary>
        /// Null until a value is assigned; it is not linked to Baja or Estatus in this class.
        /// </summary>
        private DateTime? _fechaCancelado;

        [DataMember()]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember()]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember()]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember()]
        public CategoriaArticulo CategoriaArticulo { get { return _categoriaArticulo; } set { _categoriaArticulo = value; } }
        [DataMember()]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMember()]
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        [DataMember()]
        public DateTime Hora { get { return _hora; } set { _hora = value; } }
        [DataMember()]
        public DateTime? FechaCancelado { get { return _fechaCancelado; } set { _fechaCancelado = value; } }
        [DataMember()]
        public ArticuloServicio Articulo { get { return _articulo; } set { _articulo = value; } }
        [DataMember()]
        public decimal CantidadPedida { get { return _cantidadPedida; } set { _cantidadPedida = value; } }
        [DataMember()]
        public decimal CantidadSurtida { get { return _cantidadSurtida; } set { _cantidadSurtida = value; } }
        [DataMember()]
        public EstatusFaltante Estatus { get { return _estatus; } set { _estatus = value; } }
        [DataMember()]
        public SucursalDTO SucursalSurtio { get { return _sucursalSurtio; } set { _sucursalSurtio = value; } }
        [DataMember()]
        public bool Baja { get { return _baja; } set { _baja = value; } }
        [DataMember()]
        public string ObservacionesGenerales { get { return _observacionesGenerales; } set { _observacionesGenerales = value; } }
        /// <summary>
        /// Starts null because the class never creates the list; callers that add detail rows must
        /// assign a list first.
        /// </summary>
        [DataMember()]
        public IList<FaltanteySurtidoDetalle> MovimientosDetalle { get { return _movimientosDetalle; } set { _movimientosDetalle = value; } }
    }

    /// <summary>
    /// NHibernate's EnumStringType writes the enum member's name to the column and parses it back
    /// by name, so renaming an EstatusFaltante member breaks reading rows already stored under the
    /// old name.
    /// </summary>
    public class EstatusFaltanteType : NHibernate.Type.EnumStringType
    {
        /// <summary>
        /// NHibernate creates custom types through a parameterless constructor, so the enum type is
        /// fixed here instead of being passed in.
        /// </summary>
        public EstatusFaltanteType()
            : base(typeof(EstatusFaltante))
        {
        }
    }
}
