/*
 * Carries one row of a credit-note audit as plain settable values, plus three read-only text keys
 * built from those values. No property is checked or derived when it is set. SerieFolio,
 * SerieFolioCopia and Cliente are rebuilt on every read from the current Serie, Folio,
 * Cancelacion, SerieCopia, FolioCopia, ClaveCliente and NombreCliente, so they never go stale.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
  public class AuditoriaNotaCredito
  {
    public string Cajero { get; set; }

    public string SerieFolioOrigina { get; set; }

    public int TotalCanceladas { get; set; }

    public int TotalVigentes { get; set; }

    public int Canceladas { get; set; }

    public int Vigentes { get; set; }

    public string RfcNota { get; set; }

    public string RfcFactura { get; set; }

    public int ClaveEmpresa { get; set; }

    public string NombreEmpresa { get; set; }

    public int ClaveSucursal { get; set; }

    public string NombreSucursal { get; set; }

    public DateTime? EmisionFactura { get; set; }

    public string Motivo { get; set; }

    public DateTime Emision { get; set; }

    public DateTime? Cancelacion { get; set; }

    public string Serie { get; set; }

    public long Folio { get; set; }

    public int ClaveCliente { get; set; }

    public string NombreCliente { get; set; }

    public decimal Subtotal { get; set; }

    public decimal Iva { get; set; }

    public decimal Total { get; set; }

    public string SerieCopia { get; set; }

    public long FolioCopia { get; set; }

    public bool EsFacturaGlobal { get; set; }

    public string Problema { get; set; }

    public bool Inconsistente { get; set; }

    public bool EsAnticipo { get; set; }

    public string IdsDetallesNotaCredito { get; set; }

    public string IdsDetallesFactura { get; set; }

    public int TipoError { get; set; }

    public string CantidadesNota { get; set; }

    public string CantidadesFactura { get; set; }

    public string PreciosNota { get; set; }

    public string PreciosFactura { get; set; }

    public string SerieFolio
    {
      get
      {
        // Serie "A" and Folio 123 give "A123C" when Cancelacion holds any date, and "A123" when it
        // is null. A null Serie adds nothing, so the result would be "123".
        return this.Serie + this.Folio.ToString() + (this.Cancelacion.HasValue ? "C" : "");
      }
    }

    public string SerieFolioCopia
    {
      get
      {
        // Has no cancel marker. With SerieCopia null and FolioCopia 0 the result is "0", never an
        // empty string.
        return this.SerieCopia + this.FolioCopia.ToString();
      }
    }

    public string Cliente
    {
      get
      {
        // Pads the key to at least seven digits: 42 and "X" give "0000042 X", while 12345678 is
        // shown whole. A null NombreCliente leaves a trailing space.
        return string.Format("{0} {1}", (object) this.ClaveCliente.ToString("0000000"), (object) this.NombreCliente);
      }
    }
  }
}
