/*
 * Records one returned-cheque history entry twice over: as related objects and amounts under
 * Atributos, and as flattened keys and names under Presentación, all as auto-properties with no
 * serialization attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ChequeDevueltoHistorial
    {
        #region Atributos
        public int Id { get; set; }
        public EmpresaDTO Empresa { get; set; }
        public SucursalDTO Sucursal { get; set; }
        public UsuarioDTO Usuario { get; set; }
        public ClienteDTO Cliente { get; set; }
        public DateTime Fecha { get; set; }
        public Banco Banco { get; set; }
        public CuentaBancaria CuentaBancaria { get; set; }
        public decimal Total { get; set; }
        public decimal IVA { get; set; }
        #endregion

        #region Presentación
        /// <summary>
        /// The Presentación values are set independently of the objects above. Nothing keeps
        /// EmpresaClave in step with Empresa, or ClienteNombre with Cliente, for example.
        /// </summary>
        public int EmpresaClave { get; set; }
        public String EmpresaNombre { get; set; }
        public int SucursalClave { get; set; }
        public String SucursalNombre { get; set; }
        public int ClienteClave { get; set; }
        public String ClienteNombre { get; set; }
        public String BancoNombre { get; set; }
        public String CuentaBancariaNombre { get; set; }
        public int UsuarioClave { get; set; }
        public String UsuarioNombre { get; set; }
        public String Referencia { get; set; }
        #endregion
    }
}
