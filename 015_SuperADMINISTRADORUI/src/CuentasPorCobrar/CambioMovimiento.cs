/*
 * Holds one detail row for a movement change, with company, branch, series, folio, client, saldo
 * and importe, plus text forms of these for display, and a collection type for such rows.
 */
using System.Collections.ObjectModel;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public class CambioMovimientoDetalle
    {
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;

        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }

        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }

        /// <summary>
        /// Empty when no company is set; otherwise the Clave padded to three digits, so 7 becomes
        /// "007".
        /// </summary>
        public string EmpresaRender
        {
            get
            {
                if (Empresa == null)
                    return "";
                else
                    return Empresa.Clave.ToString("000");
            }
        }

        public string SucursalRender
        {
            get
            {
                if (Sucursal == null)
                    return "";
                else
                    return Sucursal.Clave.ToString("000");
            }
        }

        public string Serie { get; set; }
        public long Folio { get; set; }

        public int IdCliente { get; set; }
        public int IdCuentaCXC { get; set; }

        public string NombreCliente { get; set; }

        public decimal Saldo { get; set; }

        public decimal Importe { get; set; }

        /// <summary>
        /// Starts true, so each new row counts as new until set otherwise.
        /// </summary>
        private bool _esNuevo = true;
        public bool EsNuevo { get { return _esNuevo; } set { _esNuevo = value; } }

        /// <summary>
        /// Two decimals with group separators, so 1234.5 gives "1,234.50" under an en-US culture.
        /// </summary>
        public string SaldoRender { get { return Saldo.ToString("#,##0.00"); } }
        public string ImporteRender { get { return Importe.ToString("#,##0.00"); } }


    }

    /// <summary>
    /// As an ObservableCollection it raises CollectionChanged on add and remove.
    /// </summary>
    public class ListaCambioMovimientoDetalle : ObservableCollection<CambioMovimientoDetalle>
    {
    }
}
