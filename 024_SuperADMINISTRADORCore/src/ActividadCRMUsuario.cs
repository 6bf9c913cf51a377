/*
 * Holds one CRM activity recorded by a user. It records the company, branch and user it belongs
 * to, free-text notes, a registration date and an optional change date, what it relates to and a
 * numeric type. The get/set properties store values without checks. Three read-only properties
 * expose the Clave of the linked company, branch and user for binding, so those objects must be
 * assigned before those properties are read.
 */
#region


#endregion

namespace SuperADMINISTRADOR.Core
{
    public class ActividadCRMUsuario
    {
        #region Propiedades basicas

        /// <summary>
        /// Id is a long, while the Clave values exposed below are int.
        /// </summary>
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _usuario;
        private string _observaciones;
        /// <summary>
        /// FechaRegistro is a value type, so it reads DateTime.MinValue until assigned.
        /// </summary>
        private System.DateTime _fechaRegistro;
        /// <summary>
        /// Nullable: null means no change date has been stored.
        /// </summary>
        private System.DateTime? _fechaCambio;
        private RelacionLlamada _relacionadoA;
        private string _nombreTipoRelacion;
        /// <summary>
        /// Tipo is a plain int with no checks, so any value is accepted.
        /// </summary>
        private int _tipo;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public System.DateTime FechaRegistro
        {
            get { return _fechaRegistro; }
            set { _fechaRegistro = value; }
        }
        public System.DateTime? FechaCambio
        {
            get { return _fechaCambio; }
            set { _fechaCambio = value; }
        }
        public RelacionLlamada RelacionadoA
        {
            get { return _relacionadoA; }
            set { _relacionadoA = value; }
        }
        public string NombreTipoRelacion
        {
            get { return _nombreTipoRelacion; }
            set { _nombreTipoRelacion = value; }
        }
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        //bindings

        public int ClaveEmpresa 
        {
            // Computed on every read from the current Empresa, so it follows any reassignment;
            // with Empresa null, reading it throws NullReferenceException.
            get {return this.Empresa.Clave;}
        }
        public int ClaveSucursal
        {
            // Same rule as ClaveEmpresa: Sucursal must be non-null when this is read.
            get { return this.Sucursal.Clave; }
        }
        public int ClaveUsuario
        {
            // Same rule: Usuario must be non-null when this is read.
            get { return this.Usuario.Clave; }
        }

        #endregion
    }
}
