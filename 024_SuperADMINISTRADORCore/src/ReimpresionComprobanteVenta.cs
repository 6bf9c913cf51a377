/*
 * Non-serialized record of one reprint of a sales voucher: company, branch, user, the series and
 * folio as one text, the reason and the date. NombreEmpresa, NombreSucursal and NombreUsuario read
 * the Nombre of the nested object directly for display.
 */
using System;
using Ar = VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Reimpresiones
    /// </summary>
    public class ReimpresionComprobanteVenta
    {
        #region Atributos

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        
        private EmpresaDTO _empresa;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private SucursalDTO _sucursal;

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private UsuarioDTO _usuario;

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private string _serieFolio;

        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        
        private string _motivo;

        public string Motivo
        {
            get { return _motivo; }
            set { _motivo = value; }
        }
        private DateTime _fecha;

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// These three getters check nothing, and no constructor fills Empresa, Sucursal or
        /// Usuario. Each reference must therefore be assigned before its name is read, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public string NombreEmpresa
        {get {return Empresa.Nombre;}
        }

        public string NombreSucursal
        {get {return Sucursal.Nombre;}
        }

        public string NombreUsuario
        {get {return Usuario.Nombre;}
        }

        #endregion

    }
}
