/*
 * Fills one report section's twelve monthly boxes and its annual box with signed sums of per-month
 * amounts read by reflection from a list of items. Detalle calls add to three shared per-month
 * lists. Rubro, SubRubro and SubSubRubro calls may show those lists instead of their own sums. So
 * a group total reads only what earlier Detalle calls have added.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Drawing;
using DataDynamics.ActiveReports.Export.Pdf;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosAnual : DataDynamics.ActiveReports.ActiveReport
    {

        void SumarAgrupado(string _prefijo, Section _group, List<object> _list, tipoRubroEstadoResultado tipo)
        {

            decimal _totalAnual = 0;
            bool _UsarSaldoAlMomentoRubro = false;
            bool _UsarSaldoAlMomentoSubRubro = false;
            bool _UsarSaldoAlMomentoSubSubRubro = false;
            for (int i = 1; i < 13; i++)
            {
                decimal _totalMes = 0;
                foreach (dynamic _item in _list)
                {
                    // The month index is zero-padded, so i = 3 reads property "Importe03".
                    decimal _importe = Convert.ToDecimal(_item.GetType().GetProperty("Importe" + i.ToString("0#")).GetValue(_item, null));
                    // Items whose CuentaContableNaturaleza is 1 count negatively toward the month.
                    if (_item.CuentaContableNaturaleza == 1)
                    {
                        _importe *= -1;
                    }
                    _totalMes += _importe;

                    if (tipo == tipoRubroEstadoResultado.Detalle)
                    {
                        _listSaldoAlMomentoRubro[i - 1] += _totalMes;
                        _listSaldoAlMomentoSubRubro[i - 1] += _totalMes;
                        _listSaldoAlMomentoSubSubRubro[i - 1] += _totalMes;
                    }

                    // Each flag takes the last item's value; an empty list leaves them false and
                    // the month total 0.
                    _UsarSaldoAlMomentoRubro = _item.RubroUsarSaldoAlMomento;
                    _UsarSaldoAlMomentoSubRubro = _item.SubRubroUsarSaldoAlMomento;
                    _UsarSaldoAlMomentoSubSubRubro = _item.SubSubRubroUsarSaldoAlMomento;
                }

                // When the level's flag is set, the shared accumulated value for that month
                // replaces the list's own sum.
                switch (tipo)
                {
                    case tipoRubroEstadoResultado.Rubro:
                        _totalMes = _UsarSaldoAlMomentoRubro ? _listSaldoAlMomentoRubro[i - 1] : _totalMes;
                        break;
                    case tipoRubroEstadoResultado.SubRubro:
                        _totalMes = _UsarSaldoAlMomentoSubRubro ? _listSaldoAlMomentoSubRubro[i - 1] : _totalMes;
                        break;
                    case tipoRubroEstadoResultado.SubSubRubro:
                        _totalMes = _UsarSaldoAlMomentoSubSubRubro ? _listSaldoAlMomentoSubSubRubro[i - 1] : _totalMes;
                        break;
                }

                // Looks up the box by name, e.g. i = 7 finds _prefijo + "07".
                FormatearCaja((TextBox)_group.Controls[_prefijo + i.ToString("0#")], _totalMes);

                _totalAnual += _totalMes;
            }

            // The annual figure sums the values actually shown per month, including substituted
            // ones.
            FormatearCaja((TextBox)_group.Controls[_prefijo + "Actual"], _totalAnual);

        }

        void FormatearCaja(TextBox _txt, decimal _importe)
        {
            // No decimal places, so 1234.56 shows as "1,235" under comma grouping.
            _txt.OutputFormat = "#,##0";
            _txt.Value = _importe;
            _txt.ForeColor = _importe < 0 ? Color.Red : Color.Black;
        }
    }
}
