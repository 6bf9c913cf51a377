/*
 * Holds one technical support ticket: company, branch, requesting and attending users, state,
 * date, the reported problem and its solution. All properties are plain get/set with no change
 * notification or validation. UsuarioAtiende, Estado and Solucion may therefore stay null while
 * Reporte is already set.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SoporteTecnico
    {

        #region Campos

        private Int64 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _usuarioSolicita;
        private UsuarioDTO _usuarioAtiende;
        private EstadoSoporteTecnico _estado;
        private DateTime _fecha;
        private string _reporte;
        private string _solucion;
        #endregion

        #region Propiedades

        /// <summary>
        /// Id is a 64-bit integer, unlike the int Id of EstadoSoporteTecnico; it stays 0 until
        /// assigned.
        /// </summary>
        public Int64 Id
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

        public UsuarioDTO UsuarioSolicita
        {
            get { return _usuarioSolicita; }
            set { _usuarioSolicita = value; }
        }

        public UsuarioDTO UsuarioAtiende
        {
            get { return _usuarioAtiende; }
            set { _usuarioAtiende = value; }
        }

        public EstadoSoporteTecnico Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Fecha stays DateTime.MinValue when never set, which cannot be told apart from an
        /// explicit MinValue.
        /// </summary>
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string Reporte
        {
            get { return _reporte; }
            set { _reporte = value; }
        }

        public string Solucion
        {
            get { return _solucion; }
            set { _solucion = value; }
        }


        #endregion

    }
}
