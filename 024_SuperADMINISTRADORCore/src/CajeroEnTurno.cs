/*
 * Links an id, a company and a branch to the user acting as cashier. Unlike the other records
 * here, it has no [DataContract] attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CajeroEnTurno
    {
        #region "Propiedades publicas"

        public Int32 Id { get; set; }

        public EmpresaDTO Empresa { get; set; }

        public SucursalDTO Sucursal { get; set; }
       
        public UsuarioDTO Cajero { get; set; }

        #endregion
    }
}
