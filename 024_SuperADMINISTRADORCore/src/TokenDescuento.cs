/*
 * Holds a generated discount token: company, branch and issuing user as DTO references, the
 * article key, the authorized price, the generation date, an active flag and the token text. All
 * are auto-properties with no checks.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class TokenDescuento
    {
        #region Miembros

        #endregion

        #region Propiedades
        public int Id { get; set; }
        public EmpresaDTO Empresa { get; set; }
        public SucursalDTO Sucursal { get; set; }
        public string ClaveArticulo { get; set; }
        public decimal PrecioAutorizado { get; set; }
        public DateTime FechaGeneracion { get; set; }
        public UsuarioDTO UsuarioElaboro { get; set; }
        public bool Activo { get; set; }
        public string TokenGenerado { get; set; }
        #endregion

        #region Constructor
        public TokenDescuento() { }
        #endregion

        #region Metodos
        #endregion
    }
}
