/*
 * Turns captured policy detail lines into report rows and text. ObtenerItemReportePoliza maps one
 * detail line to a PolizaDTO row, either as an account heading or as the detail's own concept row,
 * and pads print-line keys with spaces so they indent by level. The ObtenerCuentaMayor and
 * ObtenerCentroMayor overloads climb a parent chain to its root, setting each parent's Hijo link
 * on the way so the chain can be walked back down. In this file only those overloads set Hijo, and
 * EsCuentaUltimoNivel reads it, so Hijo must already be set when an account row is built. The last
 * two methods format SAT capture and DIOT data as report text lines.
 */
using System;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza
    {
        /// <summary>
        /// With _cuenta the row is an account heading: partial amounts are zero, and Cargo/Abono
        /// carry the detail's amounts only at level 1. Without _cuenta the row is the detail's
        /// concept, with its amounts as partials and zero Cargo/Abono.
        /// </summary>
        private PolizaDTO ObtenerItemReportePoliza(CapturaPolizaDetalle _detalle, CuentaContable _cuenta = null, string _capturaSAT = "")
        {
            var usuario = "";
            // With no InformacionGenerica the user name stays empty.
            if (_detalle.CapturaPoliza.InformacionGenerica != null)
                usuario = _detalle.CapturaPoliza.InformacionGenerica.CodigoPersona.Nombre;


            // PolizaTipoClave joins the upper-cased type key and the policy key, so type "d" and
            // key "15" give "D15". The row counts as a last-level account only when _cuenta has no
            // Hijo.
            PolizaDTO item = new PolizaDTO() { Id = _detalle.CapturaPoliza.Id, EmpresaId = _detalle.CapturaPoliza.Empresa.Id, EmpresaNombre = _detalle.CapturaPoliza.Empresa.Nombre, SucursalId = _detalle.CapturaPoliza.Sucursal.Id, SucursalClave = _detalle.CapturaPoliza.Sucursal.Clave, SucursalNombre = _detalle.CapturaPoliza.Sucursal.Nombre, ConceptoPoliza = _detalle.CapturaPoliza.Concepto, IdDetalle = _detalle.Id, PolizaTipoClave = string.Format("{0}{1}", _detalle.CapturaPoliza.TipoPoliza.Clave.ToUpper(), _detalle.CapturaPoliza.Clave), IdCuenta = _cuenta != null ? _cuenta.Id : _detalle.CuentaContable.Id, LineaImpresion = _cuenta != null ? _cuenta.LineaImpresion : _detalle.CuentaContable.LineaImpresion, Clave = _cuenta != null ? ObtenerClaveLineaImpresion(_cuenta) : _detalle.CentroCosto != null ? ObtenerClaveLineaImpresionCentroCosto(_detalle.CentroCosto) : "", Concepto = _cuenta != null ? _cuenta.Nombre : _detalle.Concepto, ParcialCargo = _cuenta != null ? Convert.ToDecimal("0.00") : _detalle.ImporteCargo, ParcialAbono = _cuenta != null ? Convert.ToDecimal("0.00") : _detalle.ImporteAbono, Cargo = _cuenta != null ? _cuenta.NumeroNivel == 1 ? _detalle.ImporteCargo : Convert.ToDecimal("0.00") : Convert.ToDecimal("0.00"), Abono = _cuenta != null ? _cuenta.NumeroNivel == 1 ? _detalle.ImporteAbono : Convert.ToDecimal("0.00") : Convert.ToDecimal("0.00"), FechaEmision = _detalle.CapturaPoliza.Fecha, NumeroNivel = _cuenta != null ? _cuenta.NumeroNivel : _detalle.CuentaContable.NumeroNivel, EsConceptoUltimoNivel = _cuenta == null ? true : false, EsCuentaUltimoNivel = _cuenta == null ? false : _cuenta.Hijo == null ? true : false, CapturaSAT = _capturaSAT, EsCentroCosto = _detalle.CentroCosto != null && _cuenta == null, UsuarioNombre = usuario };
            
            // Any non-empty SAT capture text zeroes all four amounts, so these rows show no
            // amounts.
            if (!string.IsNullOrEmpty(_capturaSAT))
            {
                item.Cargo = 0;
                item.Abono = 0;
                item.ParcialCargo = 0;
                item.ParcialAbono = 0;
            }

            if (_cuenta != null)
            {
                // A level-1 account with no children loses the Cargo/Abono it took at
                // construction.
                if (_cuenta.NumeroNivel == 1 && _cuenta.NumeroHijos == 0)
                {
                    item.Cargo = 0;
                    item.Abono = 0;
                }
            }
            return item;
        }

        /// <summary>
        /// Each segment but the last is replaced by as many spaces as it has characters, then one
        /// more space is added before the last segment. For "101 02 003" that is 3+2+1 = 6 spaces
        /// and then "003". A key with one segment is returned as it is, and a null line gives "".
        /// </summary>
        private string ObtenerClaveLineaImpresion(CuentaContable _cuenta)
        {
            var formato = "";
            if (_cuenta.LineaImpresion != null)
            {
                var claves = _cuenta.LineaImpresion.Trim().Split(' ');
                if (claves.Length > 1)
                {
                    for (var espacio = 0; espacio < claves.Length - 1; espacio++)
                    {
                        for (var caracteres = 0; caracteres < claves[espacio].Length; caracteres++)
                        {
                            // Consecutive spaces in the line give empty segments that add no
                            // spaces.
                            formato += " ";
                        }
                    }
                    formato += " ";
                }
                formato += claves[claves.Length - 1];
            }
            return formato;
        }

        private string ObtenerClaveLineaImpresionCentroCosto(CentroCosto _centro)
        {
            var formato = "";
            if (_centro.LineaImpresion != null)
            {
                // Left-pads to a width of 24, so "ABC" gets 21 spaces. A key of 24 or more
                // characters gets no padding and is not cut.
                int espacios = 24 - _centro.LineaImpresion.Length;
                for (var caracteres = 0; caracteres < espacios; caracteres++)
                    formato += " ";
                formato += _centro.LineaImpresion;
            }
            return formato;
        }

        /// <summary>
        /// Recursion stops at the node whose Padre is null and returns that root. Null input gives
        /// null. Each parent's Hijo is overwritten, so it points to the child of the most recent
        /// climb.
        /// </summary>
        private CuentaContable ObtenerCuentaMayor(CuentaContable _cuenta)
        {
            CuentaContable mayor = null;
            if (_cuenta != null)
            {
                if (_cuenta.Padre == null)
                    mayor = _cuenta;
                else
                {
                    // Linking downward before recursing leaves the whole path navigable from the
                    // root through Hijo.
                    _cuenta.Padre.Hijo = _cuenta;
                    mayor = ObtenerCuentaMayor(_cuenta.Padre);
                }
            }
            return mayor;
        }

        /// <summary>
        /// Only a non-null Padre is used as the signal to keep climbing; it is then replaced by the
        /// list entry with the same four level keys and a level one lower.
        /// </summary>
        private CuentaContable ObtenerCuentaMayor(CuentaContable _cuenta, System.Collections.Generic.List<CuentaContable> list)
        {
            CuentaContable mayor = null;
            if (_cuenta != null)
            {
                if (_cuenta.Padre == null)
                    mayor = _cuenta;
                else
                {
                    // If no entry matches, indexing the empty list throws
                    // ArgumentOutOfRangeException. If several match, the first in list order is
                    // used.
                    _cuenta.Padre = list.Where(x => x.CuentaNivel1 == _cuenta.CuentaNivel1 && x.CuentaNivel2 == _cuenta.CuentaNivel2 && x.CuentaNivel3 == _cuenta.CuentaNivel3 && x.CuentaNivel4 == _cuenta.CuentaNivel4 && x.NumeroNivel == (_cuenta.NumeroNivel - 1)).ToList()[0];
                    _cuenta.Padre.Hijo = _cuenta;
                    mayor = ObtenerCuentaMayor(_cuenta.Padre, list);
                }
            }
            return mayor;
        }

        /// <summary>
        /// Same climb as ObtenerCuentaMayor, over cost centres.
        /// </summary>
        private CentroCosto ObtenerCentroMayor(CentroCosto _centro)
        {
            CentroCosto mayor = null;
            if (_centro != null)
            {
                if (_centro.Padre == null)
                    mayor = _centro;
                else
                {
                    _centro.Padre.Hijo = _centro;
                    mayor = ObtenerCentroMayor(_centro.Padre);
                }
            }
            return mayor;
        }

        private CentroCosto ObtenerCentroMayor(CentroCosto _centro, System.Collections.Generic.List<CentroCosto> list)
        {
            CentroCosto mayor = null;
            if (_centro != null)
            {
                if (_centro.Padre == null)
                    mayor = _centro;
                else
                {
                    // Same lookup rule as for accounts: equal four level keys and level one lower.
                    // The first match wins, and no match throws.
                    _centro.Padre = list.Where(x => x.CentroNivel1 == _centro.CentroNivel1 && x.CentroNivel2 == _centro.CentroNivel2 && x.CentroNivel3 == _centro.CentroNivel3 && x.CentroNivel4 == _centro.CentroNivel4 && x.NumeroNivel == (_centro.NumeroNivel - 1)).ToList()[0];
                    _centro.Padre.Hijo = _centro;
                    mayor = ObtenerCentroMayor(_centro.Padre, list);
                }
            }
            return mayor;
        }
    

        /// <summary>
        /// The report lines of the SAT capture of a detail line: one per national, other national and foreign receipt,
        /// cheque, transfer and other payment method it carries; none when it carries no capture.
        /// </summary>
        private System.Collections.Generic.List<string> ObtenerCapturaPolizaDetalleCapturasSATLineaReporte(CapturaPolizaDetalle _detalle)
        {
            var lineas = new System.Collections.Generic.List<string>();
            CapturasSAT captura = _detalle.CapturasSAT;
            if (captura == null)
                return lineas;
            if (captura.ComprobantesNacionales != null)
                foreach (var c in captura.ComprobantesNacionales)
                    lineas.Add(string.Format("CFDI: {0} RFC: {1} Monto: {2}", c.UUID, c.RFC, c.MontoTotal.ToString("#,##0.00")));
            if (captura.ComprobantesNacionalesOtros != null)
                foreach (var c in captura.ComprobantesNacionalesOtros)
                    lineas.Add(string.Format("Comprobante: {0} {1} RFC: {2} Monto: {3}", c.Serie, c.Folio, c.RFC, c.Monto.ToString("#,##0.00")));
            if (captura.ComprobantesExtranjeros != null)
                foreach (var c in captura.ComprobantesExtranjeros)
                    lineas.Add(string.Format("Comprobante extranjero: {0} Tax ID: {1} Monto: {2}", c.Numero, c.IdTax, c.Monto.ToString("#,##0.00")));
            if (captura.Cheques != null)
                foreach (var c in captura.Cheques)
                    lineas.Add(string.Format("Cheque: {0} Banco: {1} Cuenta: {2} Beneficiario: {3} RFC: {4} Monto: {5}", c.Numero, c.Banco != null ? c.Banco.Nombre : c.BancoEmisorExtranjero, c.CuentaOrigen, c.Beneficiario, c.RFC, c.Monto.ToString("#,##0.00")));
            if (captura.Transferencias != null)
                foreach (var c in captura.Transferencias)
                    lineas.Add(string.Format("Transferencia: Cuenta origen: {0} Cuenta destino: {1} Beneficiario: {2} RFC: {3} Monto: {4}", c.CuentaOrigen, c.CuentaDestino, c.Beneficiario, c.RFC, c.Monto.ToString("#,##0.00")));
            if (captura.ComprobantesOtrosMetodosPago != null)
                foreach (var c in captura.ComprobantesOtrosMetodosPago)
                    lineas.Add(string.Format("Método de pago: {0} Beneficiario: {1} RFC: {2} Monto: {3}", c.MetodoPago != null ? c.MetodoPago.Nombre : "", c.Beneficiario, c.RFC, c.Monto.ToString("#,##0.00")));
            return lineas;
        }

        /// <summary>
        /// The report lines of the DIOT data (VAT recovery) of a detail line: supplier, invoice and date, then its amounts.
        /// </summary>
        private System.Collections.Generic.List<string> ObtenerCapturaPolizaDetalleDatosDIOTLineaReporte(CapturaPolizaDetalle _detalle)
        {
            // RecuperacionIVA is read without a null check, so a detail lacking it throws
            // NullReferenceException here.
            CapturaPolizaDetalleRecuperacionIVA r = _detalle.RecuperacionIVA;
            return new System.Collections.Generic.List<string>
            {
                string.Format("DIOT Proveedor: {0} Factura: {1} Fecha: {2}", r.Proveedor != null ? r.Proveedor.Nombre : "", r.Factura, r.FechaFactura.HasValue ? r.FechaFactura.Value.ToString("dd/MM/yyyy") : ""),
                string.Format("Gravado: {0} IVA: {1} Tasa 0: {2} Exento: {3} ISR retenido: {4} IVA retenido: {5} Total: {6}", r.SubTotalGravado.ToString("#,##0.00"), r.IVAGravado.ToString("#,##0.00"), r.SubTotalTasaCero.ToString("#,##0.00"), r.SubTotalExcento.ToString("#,##0.00"), r.ISRRetenido.ToString("#,##0.00"), r.IVARetenido.ToString("#,##0.00"), r.Total.ToString("#,##0.00"))
            };
        }
    }
}
