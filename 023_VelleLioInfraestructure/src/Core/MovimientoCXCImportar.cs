using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Movimiento de cuentas por cobrar importado (empresa, sucursal, fecha como número yyyyMMdd) con sus
    /// renglones.
    /// </summary>
    public class MovimientoCXCImportar : EntidadBaseImportar
    {
        public MovimientoCXCImportar()
        {
            Detalle = new List<MovimientoCXCDetalleImportar>();
        }

        public int ClaveEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public int FechaInt { get; set; }
        public List<MovimientoCXCDetalleImportar> Detalle { get; set; }
    }
}
