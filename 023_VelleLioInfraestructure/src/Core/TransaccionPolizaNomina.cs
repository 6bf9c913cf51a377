using System;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Renglón de póliza con su comprobante del SAT (nómina, cheque o transferencia) leído de un archivo de
    /// importación: empresa, sucursal, póliza y renglón a los que pertenece, y los datos del comprobante.
    /// </summary>
    public class TransaccionPolizaNomina : EntidadBaseImportar
    {
        public int EmpresaClave { get; set; }
        public int SucursalClave { get; set; }
        public DateTime Fecha { get; set; }
        public string TipoPoliza { get; set; }
        public int NumeroPoliza { get; set; }
        public int RenglonPoliza { get; set; }
        public int MesPoliza { get; set; }
        public int AnioPoliza { get; set; }
        public string TipoSAT { get; set; }
        public string RFC { get; set; }
        public decimal Importe { get; set; }
        public string Moneda { get; set; }
        public string Nombre { get; set; }
        public DateTime? FechaUUID { get; set; }
        public string UUID { get; set; }
        public string NumeroCheque { get; set; }
        public string BancoOrigen { get; set; }
        public string CuentaOrigen { get; set; }
        public string BancoDestino { get; set; }
        public string CuentaDestino { get; set; }
        public string MetodoPago { get; set; }
        public decimal TipoCambio { get; set; }
    }
}
