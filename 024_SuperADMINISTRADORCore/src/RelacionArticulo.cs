/*
 * Defines a relation between articles for one company and branch: a global article, a flag to
 * relate all, a list of RelacionArticuloDetalle lines, and generic dates and comments. Every
 * property here is a data contract member. Each detail line's reference back to this header is not
 * a member, so serializing a header goes down into its details without coming back to the header.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RelacionArticulo
    {
        #region Miembros
        private int id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Holds an int value, and it is serialized as that number.
        /// </summary>
        private int _descripcion;
        private ArticuloRelacion _articuloGlobal;
        private bool _relacionarTodos;
        /// <summary>
        /// This list is null until assigned, and no constructor creates it, so adding a line to a
        /// new instance throws a NullReferenceException.
        /// </summary>
        private IList<RelacionArticuloDetalle> _detalle;
        private InformacionGenerica _fechasyComentarios;
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return this.id; }
            set { id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set { this._empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }
        [DataMember]
        public int Descripcion
        {
            get { return this._descripcion; }
            set { this._descripcion = value; }
        }
        [DataMember]
        public ArticuloRelacion ArticuloGlobal
        {
            get { return this._articuloGlobal; }
            set { this._articuloGlobal = value; }
        }
        [DataMember]
        public bool RelacionarTodos
        {
            get { return this._relacionarTodos; }
            set { this._relacionarTodos = value; }
        }
        [DataMember]
        public IList<RelacionArticuloDetalle> Detalle
        {
            get { return this._detalle; }
            set { this._detalle = value; }
        }
        [DataMember]
        public InformacionGenerica FechasyComentarios
        {
            get { return this._fechasyComentarios; }
            set { this._fechasyComentarios = value; }
        }
        #endregion
    }
}
