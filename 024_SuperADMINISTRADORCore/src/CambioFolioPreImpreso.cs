/*
 * Records a change that links a folio to a pre-printed folio for a given company, branch, receipt
 * type and series, together with the user, date, comments and an active flag. Unlike most
 * neighbouring types it carries no [DataContract] or [DataMember] attributes. Its key and name
 * fields (EmpresaClave, SucursalClave and the three names) are auto-properties placed beside the
 * backing-field ones. Nothing here validates or links the values, so each property holds its value
 * independently.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CambioFolioPreImpreso
    {
        #region Campos
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        private string _serie;
        /// <summary>
        /// Folio and FolioPreImpreso are long, so values above int.MaxValue (2,147,483,647) fit;
        /// both start at 0.
        /// </summary>
        private long _folio;
        private long _folioPreImpreso;
        private int _idUsuario;
        private DateTime _fecha;
        private string _comentarios;
        /// <summary>
        /// Defaults to false, so a new instance counts as inactive until Activo is set.
        /// </summary>
        private bool _activo;
        #endregion

        #region Propiedades
        public int Id
        {
            get
            {
                return _id;
            }
            set { _id = value; }
        }
        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set { _idEmpresa = value; }
        }
        public int IdSucursal
        {
            get
            {
                return _idSucursal;
            }
            set { _idSucursal = value; }
        }
        public int IdTipoComprobante
        {
            get
            {
                return _idTipoComprobante;
            }
            set { _idTipoComprobante = value; }
        }
        public string Serie
        {
            get
            {
                return _serie;
            }
            set { _serie = value; }
        }
        public long Folio
        {
            get
            {
                return _folio;
            }
            set { _folio = value; }
        }
        public long FolioPreImpreso
        {
            get
            {
                return _folioPreImpreso;
            }
            set { _folioPreImpreso = value; }
        }
        public int IdUsuario
        {
            get
            {
                return _idUsuario;
            }
            set { _idUsuario = value; }
        }
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set { _fecha = value; }
        }
        public string Comentarios
        {
            get
            {
                return _comentarios;
            }
            set { _comentarios = value; }
        }
        public bool Activo
        {
            get
            {
                return _activo;
            }
            set { _activo = value; }
        }
        /// <summary>
        /// These keys and names sit beside IdEmpresa, IdSucursal and IdUsuario but are not filled
        /// from them. A caller must set both the id and the matching key or name.
        /// </summary>
        public int EmpresaClave { get; set; }
        public int SucursalClave { get; set; }
        public string EmpresaNombre { get; set; }
        public string SucursalNombre { get; set; }
        public string UsuarioNombre { get; set; }
        #endregion


    }
}
