/*
 * Holds the tax section of a comprobante as four lists: retentions, transfers, and the local
 * versions of each. It derives totals, amounts and rates from those lists on every read. Nothing
 * is cached, so the getters walk their list again each time and later edits to the lists show up
 * on the next read. A null list counts as empty and yields 0. The totals and some amount getters
 * add up every matching entry, while the rate getters and several single-tax amount getters keep
 * only the last matching entry in list order.
 */
using System.Collections.Generic;

namespace VelleLio.CFD.Core
{
    public class Impuesto
    {
        #region Variables Privadas
        /// <summary>
        /// Backing field that the TotalImpuestosRetenidos getter overwrites on each read, so it
        /// only ever holds the most recent computed sum.
        /// </summary>
        private decimal _totalImpuestosRetenidos;
        private IList<ImpuestoRetencion> _retenciones;
        private IList<ImpuestoRetencionLocal> _retencionesLocales;
        private IList<ImpuestoTrasladadoLocal> _trasladosLocales;
        private decimal _totalImpuestosTrasladados;
        private IList<ImpuestoTraslado> _traslados;
        #endregion


        public decimal TotalImpuestosRetenidos
        {
            get
            {
                // The field lives on between reads, so it must be reset here. Without the reset,
                // each read would add the list again: two retentions of 10 and 5 would give 15,
                // then 30.
                _totalImpuestosRetenidos = 0;

                if (_retenciones != null)
                {
                    foreach (ImpuestoRetencion o in _retenciones)
                    {
                        _totalImpuestosRetenidos += o.Importe;
                    }
                }
                return this._totalImpuestosRetenidos;
            }
            // Any value set here is replaced by the recomputed sum the next time the getter runs.
            set { this._totalImpuestosRetenidos = value; }
        }

        public IList<ImpuestoRetencion> Retenciones
        {
            get { return this._retenciones; }
            set { this._retenciones = value; }
        }


        public decimal TotalImpuestosTrasladados
        {
            get
            {
                // Reset for the same reason as the retentions total. A read always reflects only
                // the current Traslados list.
                _totalImpuestosTrasladados = 0;

                if (_traslados != null)
                {
                    foreach (ImpuestoTraslado o in _traslados)
                    {
                        _totalImpuestosTrasladados += o.Importe;
                    }
                }
                return this._totalImpuestosTrasladados;
            }
            set { this._totalImpuestosTrasladados = value; }
        }

        public IList<ImpuestoTraslado> Traslados
        {
            get { return this._traslados; }
            set { this._traslados = value; }
        }

        public IList<ImpuestoRetencionLocal> RetencionesLocales
        {
            get { return this._retencionesLocales; }
            set { this._retencionesLocales = value; }
        }

        public IList<ImpuestoTrasladadoLocal> TrasladosLocales
        {
            get { return this._trasladosLocales; }
            set { this._trasladosLocales = value; }
        }

        public decimal ImporteTrasladoIva
        {
            get
            {
                decimal oValor = 0;

                if (_traslados != null)
                {
                    foreach (ImpuestoTraslado oRetencion in _traslados)
                    {
                        // Adds every IVA transfer. Entries of 16 and 8 give 24, and transfers of
                        // any other tax are skipped.
                        if (oRetencion.Impuesto == TipoImpuestoTraslado.IVA)
                        {
                            oValor += oRetencion.Importe;
                        }
                    }
                }

                return oValor;
            }
        }

        public decimal TasaTrasladoIva
        {
            get
            {
                decimal oValor = 0;

                if (_traslados != null)
                {
                    foreach (ImpuestoTraslado oRetencion in _traslados)
                    {
                        if (oRetencion.Impuesto == TipoImpuestoTraslado.IVA)
                        {
                            // Assigns rather than adds, so the last IVA entry's rate wins. Rates
                            // 0.16 then 0.08 return 0.08, and with no IVA entry the result is 0.
                            oValor = oRetencion.Tasa;
                        }
                    }
                }

                return oValor;
            }
        }

        public decimal ImporteTrasladoIeps
        {
            get
            {
                decimal oValor = 0;

                if (_traslados != null)
                {
                    foreach (ImpuestoTraslado oRetencion in _traslados)
                    {
                        if (oRetencion.Impuesto == TipoImpuestoTraslado.IEPS)
                        {
                            // Unlike the IVA amount, this assigns rather than adds. IEPS entries
                            // of 3 and then 7 return 7, not 10.
                            oValor = oRetencion.Importe;
                        }
                    }
                }

                return oValor;
            }
        }

        public decimal TasaTrasladoIeps
        {
            get
            {
                decimal oValor = 0;

                if (_traslados != null)
                {
                    foreach (ImpuestoTraslado oRetencion in _traslados)
                    {
                        if (oRetencion.Impuesto == TipoImpuestoTraslado.IEPS)
                        {
                            oValor = oRetencion.Tasa;
                        }
                    }
                }

                return oValor;
            }
        }

        public decimal TasaImpRetLoc
        {
            get
            {
                decimal oValor = 0;

                if (_retencionesLocales != null)
                {
                    foreach (ImpuestoRetencionLocal oRetencion in _retencionesLocales)
                    {
                        // There is no filter on the kind of tax, so the result is the rate of the
                        // last local retention in the list, whatever tax it is.
                        oValor = oRetencion.Tasa;
                    }
                }

                return oValor;
            }
        }

        public decimal TasaImpTrasLoc
        {
            get
            {
                decimal oValor = 0;

                if (_trasladosLocales != null)
                {
                    foreach (ImpuestoTrasladadoLocal oRetencion in _trasladosLocales)
                    {
                        // Same last-entry rule as TasaImpRetLoc, applied to the local transfers.
                        oValor = oRetencion.Tasa;
                    }
                }

                return oValor;
            }
        }

        public decimal ImporteRetenidoIva
        {
            get
            {
                decimal oValor = 0;

                if (_retenciones != null)
                {
                    foreach (ImpuestoRetencion oRetencion in _retenciones)
                    {
                        if (oRetencion.Impuesto == TipoImpuestoRetencion.IVA)
                        {
                            // Keeps the amount of the last IVA retention only. Two IVA retentions
                            // of 4 and 6 return 6.
                            oValor = oRetencion.Importe;
                        }
                    }
                }

                return oValor;
            }
        }

        public decimal ImporteRetenidoIsr
        {
            get
            {
                decimal oValor = 0;

                if (_retenciones != null)
                {
                    foreach (ImpuestoRetencion oRetencion in _retenciones)
                    {
                        if (oRetencion.Impuesto == TipoImpuestoRetencion.ISR)
                        {
                            // Keeps the amount of the last ISR retention only. With no ISR entry
                            // the result is 0.
                            oValor = oRetencion.Importe;
                        }
                    }
                }

                return oValor;
            }
        }

        public decimal ImporteRetenidoLocal
        {
            get
            {
                decimal oValor = 0;

                if (_retencionesLocales != null)
                {
                    foreach (ImpuestoRetencionLocal oRetencion in _retencionesLocales)
                    {
                        // Sums every local retention regardless of its tax or rate.
                        oValor += oRetencion.Importe;
                    }
                }

                return oValor;
            }
        }

        public decimal ImporteTrasladoLocal
        {
            get
            {
                decimal oValor = 0;

                if (_trasladosLocales != null)
                {
                    foreach (ImpuestoTrasladadoLocal oRetencion in _trasladosLocales)
                    {
                        // Sums every local transfer regardless of its tax or rate.
                        oValor += oRetencion.Importe;
                    }
                }

                return oValor;
            }
        }
    }
}
