/*
 * Turns a batch of generated rows into one accounting entry: it checks the rows' space-separated
 * account and cost-centre codes against the company catalogue, then either reports the codes that
 * fail or builds the entry and, as the parameters ask, saves and prints it. The first pass over
 * the rows collects the distinct codes and notes whether any row has a cost centre, so the
 * catalogue and the cost-centre list are each read once. The second pass walks each row's codes
 * level by level through ObtenerClaveNivel and rewrites the codes to catalogue print lines. If any
 * row fails, the whole batch goes to the missing-codes report and no entry is built. Otherwise the
 * first row triggers a search for an existing entry with the same key, which may be deleted, and
 * each row that resolves to a leaf account becomes a detail line; the result, or null, is stored
 * in the session under PolizaGenerada and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Contabilidad;
using System.Data;
using SuperADMINISTRADOR.Validation;
using Spring;
using Spring.Context;
using Spring.Context.Support;
using System.ServiceModel;
using VelleLio.CFD;
using System.Data.OleDb;
using VelleLio.CFDI.Core;
using System.Net.Mail;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        /// <summary>
        /// Returns the built entry, or null when the list is empty or validation reported failures.
        /// The Poliza objects in _list are changed in place while they are validated.
        /// </summary>
        public CapturaPoliza GenerarPolizaGeneracionPolizas(List<Poliza> _list, rptGenerarPolizaUI _parametrosUI)
        {
            // get the application context
            IApplicationContext ctx = ContextRegistry.GetContext();

            // Each service is fetched from the Spring context by its object name, so these names
            // must match the object definitions the context was built from.
            IServiciosCuentaContable serviciosCuentaContable = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosPerfil serviciosPerfil = (IServiciosPerfil)ctx.GetObject("ServiciosPerfil");
            IServiciosCentroCosto serviciosCentroCosto = (IServiciosCentroCosto)ctx.GetObject("ServiciosCentroCosto");
            IServiciosTipoPoliza serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosCarteraContabilidadCXP serviciosCarteraContabilidadCXP = (IServiciosCarteraContabilidadCXP)ctx.GetObject("ServiciosCarteraContabilidadCXP");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            // Stays null when the list is empty or any row fails validation, and that null is what
            // gets returned and stored in the session.
            CapturaPoliza _auxPoliza = null;

            int idEmpresa = _parametrosUI.IdEmpresa;
            int idSucursal = _parametrosUI.IdSucursal;
            // Detail order counter. It starts at 1 and advances only when a detail line is
            // actually added, so Orden runs 1, 2, 3 with no gaps even when rows are skipped.
            int _renglon = 1;
            // Makes the search for an existing entry and the creation of the new header happen on
            // the first row only.
            bool _polizaBuscada = false;
            // Set during the first pass when any row has a non-blank cost centre; the cost-centre
            // catalogue is read only in that case.
            bool _existenCentrosCostos = false;

            // Cleared at the start of each run, before any validation.
            HttpContext.Current.Session["CuentasContablesMensaje"] = "";

            // Called on this service and then on the accounts-payable portfolio service, before
            // any catalogue is read or any entry is searched, deleted or saved.
            BloquearTablas();
            serviciosCarteraContabilidadCXP.BloquearTablas();

            // An empty list skips everything below and leaves the result null.
            if (_list.Count > 0)
            {
                // One list per code level, 1 to 9, each holding distinct integer codes. Tokens
                // past the ninth have no case below and are ignored in this pass.
                List<int> _cuentasNivel1 = new List<int>();
                List<int> _cuentasNivel2 = new List<int>();
                List<int> _cuentasNivel3 = new List<int>();
                List<int> _cuentasNivel4 = new List<int>();
                List<int> _cuentasNivel5 = new List<int>();
                List<int> _cuentasNivel6 = new List<int>();
                List<int> _cuentasNivel7 = new List<int>();
                List<int> _cuentasNivel8 = new List<int>();
                List<int> _cuentasNivel9 = new List<int>();

                // First pass: it only gathers codes and the cost-centre flag and does not change
                // the rows.
                foreach (Poliza item in _list)
                {
                    if (!string.IsNullOrEmpty(item.CuentaSubcuenta))
                    {
                        // A code made only of spaces skips the rest of this row, including its
                        // cost-centre flag check.
                        if (item.CuentaSubcuenta.Trim().Length == 0)
                        {
                            continue;
                        }

                        // Splitting on single spaces gives empty tokens where spaces repeat. Those
                        // are dropped, so "1105  2" yields the two tokens 1105 and 2.
                        string[] _cuentasSubcuentasAux = item.CuentaSubcuenta.Trim().Split(' ');
                        List<string> _cuentasSubcuentas = new List<string>();

                        foreach (string item2 in _cuentasSubcuentasAux)
                        {
                            string _valor = item2;
                            if (!string.IsNullOrEmpty(_valor))
                            {
                                _cuentasSubcuentas.Add(_valor);
                            }
                        }

                        // A token's position is its level: the first token is level 1, the second
                        // level 2, and so on.
                        for (int _nivel = 1; _nivel < _cuentasSubcuentas.Count + 1; _nivel++)
                        {
                            string _valor = _cuentasSubcuentas[_nivel - 1];
                            int _clave = 0;

                            // A token that does not parse as an integer is left out here; the
                            // second pass reports it.
                            switch (_nivel)
                            {
                                case 1:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel1.Contains(_clave))
                                        {
                                            _cuentasNivel1.Add(_clave);
                                        }
                                    }
                                    break;
                                case 2:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel2.Contains(_clave))
                                        {
                                            _cuentasNivel2.Add(_clave);
                                        }
                                    }

                                    break;
                                case 3:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel3.Contains(_clave))
                                        {
                                            _cuentasNivel3.Add(_clave);
                                        }
                                    }
                                    break;
                                case 4:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel4.Contains(_clave))
                                        {
                                            _cuentasNivel4.Add(_clave);
                                        }
                                    }
                                    break;
                                case 5:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel5.Contains(_clave))
                                        {
                                            _cuentasNivel5.Add(_clave);
                                        }
                                    }
                                    break;
                                case 6:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel6.Contains(_clave))
                                        {
                                            _cuentasNivel6.Add(_clave);
                                        }
                                    }
                                    break;
                                case 7:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel7.Contains(_clave))
                                        {
                                            _cuentasNivel7.Add(_clave);
                                        }
                                    }
                                    break;
                                case 8:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel8.Contains(_clave))
                                        {
                                            _cuentasNivel8.Add(_clave);
                                        }
                                    }
                                    break;
                                case 9:
                                    if (int.TryParse(_valor, out _clave))
                                    {
                                        if (!_cuentasNivel9.Contains(_clave))
                                        {
                                            _cuentasNivel9.Add(_clave);
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // The flag is only ever switched on, never back off.
                    if (!string.IsNullOrEmpty(item.CentroCostos))
                    {
                        if (!string.IsNullOrEmpty(item.CentroCostos.Trim()) && !_existenCentrosCostos)
                        {
                            _existenCentrosCostos = true;
                        }
                    }
                }


                // OBTENER CUENTAS CONTABLES
                string _where = "";
                // Codes are joined with commas, so level-1 codes 1105 and 2101 give "1105,2101".
                string _cuentasNivel1Aux = string.Join(",", _cuentasNivel1.ToArray());
                string _cuentasNivel2Aux = "";
                if (_cuentasNivel2.Count > 0)
                {
                    _cuentasNivel2Aux = string.Join(",", _cuentasNivel2.ToArray());
                }
                string _cuentasNivel3Aux = "";
                if (_cuentasNivel3.Count > 0)
                {
                    _cuentasNivel3Aux = string.Join(",", _cuentasNivel3.ToArray());
                }
                string _cuentasNivel4Aux = "";
                if (_cuentasNivel4.Count > 0)
                {
                    _cuentasNivel4Aux = string.Join(",", _cuentasNivel4.ToArray());
                }
                string _cuentasNivel5Aux = "";
                if (_cuentasNivel5.Count > 0)
                {
                    _cuentasNivel5Aux = string.Join(",", _cuentasNivel5.ToArray());
                }
                string _cuentasNivel6Aux = "";
                if (_cuentasNivel6.Count > 0)
                {
                    _cuentasNivel6Aux = string.Join(",", _cuentasNivel6.ToArray());
                }
                string _cuentasNivel7Aux = "";
                if (_cuentasNivel7.Count > 0)
                {
                    _cuentasNivel7Aux = string.Join(",", _cuentasNivel7.ToArray());
                }
                string _cuentasNivel8Aux = "";
                if (_cuentasNivel8.Count > 0)
                {
                    _cuentasNivel8Aux = string.Join(",", _cuentasNivel8.ToArray());
                }
                string _cuentasNivel9Aux = "";
                if (_cuentasNivel9.Count > 0)
                {
                    _cuentasNivel9Aux = string.Join(",", _cuentasNivel9.ToArray());
                }

                // Only level-1 codes narrow the catalogue query, through an IN filter; deeper
                // levels are matched in memory during the second pass. With no parseable level-1
                // code the filter stays empty and the query is not narrowed by level.
                if (_cuentasNivel1.Count > 0)
                {
                    _where += string.Format(" and cc.CuentaNivel1 in ({0}) ", _cuentasNivel1Aux);
                }

                // This list is the only account source for the rest of the method: resolution,
                // leaf checks and detail lookups all search it.
                List<CuentaContable> _cuentasContables = serviciosCuentaContable.ObtenerCuentasContables_SQL(idEmpresa, _where);

                List<CentroCosto> _centrosCostos = new List<CentroCosto>();
                if (_existenCentrosCostos)
                {
                    // Only cost centres with Estatus 1 take part. When no row has a cost centre,
                    // the list stays empty.
                    _centrosCostos = serviciosCentroCosto.FindAll().Where(x => x.Estatus == 1).ToList();
                }

                // The company RFC is used only in the title of the missing-codes report.
                string _empresaRfc = serviciosEmpresa.BuscarRfcEmpresa(_parametrosUI.IdEmpresa);
                // Collects one entry per failure. LineaImpresion carries the row's code text as
                // given, and Nombre gives the reason.
                List<CuentaContable> _listaReporte = new List<CuentaContable>();

                // Second pass: resolves each row's codes against the catalogue. On success it
                // overwrites the row's CuentaSubcuenta and CentroCostos with the catalogue print
                // lines, which changes the caller's Poliza objects.
                foreach (Poliza _item in _list)
                {
                    // Turns false at the first failed level and decides whether the resolved print
                    // line replaces the row's code.
                    bool _cuentaContableLista = true;

                    if (!string.IsNullOrEmpty(_item.CuentaSubcuenta))
                    {
                        // As in the first pass, a code made only of spaces skips the row,
                        // including its cost centre, and adds no report entry.
                        if (_item.CuentaSubcuenta.Trim().Length == 0)
                        {
                            continue;
                        }

                        string[] _cuentasSubcuentasAux = _item.CuentaSubcuenta.Trim().Split(' ');
                        List<string> _cuentasSubcuentas = new List<string>();

                        foreach (string item in _cuentasSubcuentasAux)
                        {
                            string _valor = item;
                            if (!string.IsNullOrEmpty(_valor))
                            {
                                _cuentasSubcuentas.Add(_valor);
                            }
                        }

                        // Holds the print line of the node resolved so far; each level searches
                        // beneath it.
                        string _cuentaImpresion = "";
                        for (int _nivel = 1; _nivel < _cuentasSubcuentas.Count + 1; _nivel++)
                        {
                            string _valor = _cuentasSubcuentas[_nivel - 1];
                            int _clave = 0;

                            // A non-integer token is reported straight away as a missing code.
                            if (int.TryParse(_valor, out _clave))
                            {
                                switch (_nivel)
                                {
                                    case 1:
                                        if (_cuentasContables.Where(x => x.CuentaNivel1 == _clave).ToList().Count > 0)
                                        {
                                            // Level 1 takes the record with this code whose level
                                            // 2 is zero, which is the head of that branch. For
                                            // token 1105 this is the record with CuentaNivel1 1105
                                            // and CuentaNivel2 0.
                                            _cuentaImpresion = _cuentasContables.Where(x => x.CuentaNivel1 == _clave && x.CuentaNivel2 == 0).ToList()[0].LineaImpresion;
                                        }
                                        else
                                        {
                                            // The report line keeps the row's code as given,
                                            // trimmed, not a resolved print line.
                                            _listaReporte.Add(new CuentaContable()
                                            {
                                                LineaImpresion = _item.CuentaSubcuenta.Trim(),
                                                Nombre = "Cuenta Contable S/N"
                                            });

                                            // The loop does not stop here. Later levels still
                                            // search under the last resolved print line, and each
                                            // of them can add another report entry for the same
                                            // row.
                                            _cuentaContableLista = false;
                                        }
                                        break;
                                    default:
                                        // For levels 2 and up, the match must be a catalogue
                                        // record whose LineaImpresion contains the print line
                                        // resolved at the previous level, whose code at this level
                                        // equals the token, and whose next level is zero. Each
                                        // step therefore lands on the node exactly at this depth.
                                        // For "1105 2 3", level 1 resolves the 1105 header, level
                                        // 2 its child 2, and level 3 that child's child 3.
                                        if (_cuentasContables.Where(x => x.LineaImpresion.Contains(_cuentaImpresion) && ObtenerClaveNivel(x, _nivel) == _clave && ObtenerClaveNivel(x, _nivel + 1) == 0).ToList().Count > 0)
                                        {
                                            _cuentaImpresion = _cuentasContables.Where(x => x.LineaImpresion.Contains(_cuentaImpresion) && ObtenerClaveNivel(x, _nivel) == _clave && ObtenerClaveNivel(x, _nivel + 1) == 0).ToList()[0].LineaImpresion;
                                        }
                                        else
                                        {
                                            _listaReporte.Add(new CuentaContable()
                                            {
                                                LineaImpresion = _item.CuentaSubcuenta.Trim(),
                                                Nombre = "Cuenta Contable S/N"
                                            });

                                            _cuentaContableLista = false;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                _listaReporte.Add(new CuentaContable()
                                {
                                    LineaImpresion = _item.CuentaSubcuenta.Trim(),
                                    Nombre = "Cuenta Contable S/N"
                                });

                                _cuentaContableLista = false;
                            }
                        }

                        // Every level resolved, so the row now takes the print line of the deepest
                        // node.
                        if (_cuentaContableLista)
                        {
                            _item.CuentaSubcuenta = _cuentaImpresion;

                            // Resolution can stop at an inner node. For a row giving only "1105",
                            // the 1105 head resolves, but if it has children it is reported as not
                            // a last-level account.
                            if (_cuentasContables.Where(x => x.LineaImpresion == _item.CuentaSubcuenta.Trim() && x.NumeroHijos == 0).ToList().Count == 0)
                            {
                                _listaReporte.Add(new CuentaContable()
                                {
                                    LineaImpresion = _item.CuentaSubcuenta.Trim(),
                                    Nombre = "Cuenta Contable No es de Ultimo Nivel"
                                });

                                _cuentaContableLista = false;
                                // continue skips this row's cost-centre check, so its cost centre
                                // is neither validated nor rewritten.
                                continue;
                            }
                        }
                    }

                    // Cost centres resolve by the same level rule and ObtenerClaveNivel as
                    // accounts, but against _centrosCostos.
                    if (!string.IsNullOrEmpty(_item.CentroCostos))
                    {
                        if (_item.CentroCostos.Trim().Length == 0)
                        {
                            continue;
                        }

                        string[] _cuentasSubcuentasAux = _item.CentroCostos.Trim().Split(' ');
                        List<string> _cuentasSubcuentas = new List<string>();

                        foreach (string item in _cuentasSubcuentasAux)
                        {
                            string _valor = item;
                            if (!string.IsNullOrEmpty(_valor))
                            {
                                _cuentasSubcuentas.Add(_valor);
                            }
                        }

                        string _cuentaImpresion = "";
                        // Turns false on any failed level; only a fully resolved centre replaces
                        // the row's text.
                        bool _centroCostosLista = true;

                        for (int _nivel = 1; _nivel < _cuentasSubcuentas.Count + 1; _nivel++)
                        {
                            string _valor = _cuentasSubcuentas[_nivel - 1];
                            int _clave = 0;

                            if (int.TryParse(_valor, out _clave))
                            {
                                if (_nivel == 1)
                                {
                                    if (_centrosCostos.Where(x => x.CentroNivel1 == _clave).ToList().Count > 0)
                                    {
                                        _cuentaImpresion = _centrosCostos.Where(x => x.CentroNivel1 == _clave && x.CentroNivel2 == 0).ToList()[0].LineaImpresion;
                                    }
                                    else
                                    {
                                        // Cost-centre report lines join the account print line and
                                        // the cost-centre text with four spaces, so account line A
                                        // and centre "10 3" give "A    10 3".
                                        _listaReporte.Add(new CuentaContable()
                                        {
                                            LineaImpresion = _item.CuentaSubcuenta.Trim() + "    " + _item.CentroCostos.Trim(),
                                            Nombre = "Centro de Ingreso, Costo y/o Gasto S/N"
                                        });

                                        _centroCostosLista = false;
                                        // A catalogue miss ends this row's cost-centre loop. A
                                        // non-integer token, handled below, does not end it.
                                        break;
                                    }
                                }
                                else
                                {
                                    if (_centrosCostos.Where(x => x.LineaImpresion.Contains(_cuentaImpresion) && ObtenerClaveNivel(x, _nivel) == _clave && ObtenerClaveNivel(x, _nivel + 1) == 0).ToList().Count > 0)
                                    {
                                        _cuentaImpresion = _centrosCostos.Where(x => x.LineaImpresion.Contains(_cuentaImpresion) && ObtenerClaveNivel(x, _nivel) == _clave && ObtenerClaveNivel(x, _nivel + 1) == 0).ToList()[0].LineaImpresion;
                                    }
                                    else
                                    {
                                        _listaReporte.Add(new CuentaContable()
                                        {
                                            LineaImpresion = _item.CuentaSubcuenta.Trim() + "    " + _item.CentroCostos.Trim(),
                                            Nombre = "Centro de Ingreso, Costo y/o Gasto S/N"
                                        });

                                        _centroCostosLista = false;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                _listaReporte.Add(new CuentaContable()
                                {
                                    LineaImpresion = _item.CuentaSubcuenta.Trim() + "    " + _item.CentroCostos.Trim(),
                                    Nombre = "Centro de Ingreso, Costo y/o Gasto S/N"
                                });

                                _centroCostosLista = false;
                            }
                        }

                        if (_centroCostosLista)
                        {
                            // The row's cost centre becomes the resolved print line, which the
                            // detail loop later matches exactly.
                            _item.CentroCostos = _cuentaImpresion;

                            // As with accounts, the centre must be a leaf, that is, have
                            // NumeroHijos equal to 0.
                            if (_centrosCostos.Where(x => x.LineaImpresion == _item.CentroCostos.Trim() && x.NumeroHijos == 0).ToList().Count == 0)
                            {
                                _listaReporte.Add(new CuentaContable()
                                {
                                    LineaImpresion = _item.CuentaSubcuenta.Trim() + "    " + _item.CentroCostos.Trim(),
                                    Nombre = "Centro de Ingreso, Costo y/o Gasto No es de Ultimo Nivel"
                                });

                                _centroCostosLista = false;
                            }
                        }
                    }
                }

                // Any report entry blocks the whole batch: the report is produced and no entry is
                // searched, deleted, built or saved.
                if (_listaReporte.Count > 0)
                {
                    serviciosCuentaContable.ReporteCuentasContablesSinCodigoAgrupador(_listaReporte, _empresaRfc, "(CUENTAS CONTABLES / CENTROS INGRESOS COSTOS GASTOS) NO EXISTENTES EN EL CATÁLOGO " + _empresaRfc, "No existe la (Cuenta Contable / Centro Ingreso, Costo y/o Gasto).");
                }
                else
                {
                    _auxPoliza = new CapturaPoliza();

                    // The entry type is loaded by the id in the parameters. Its Id keys the
                    // search, and the loaded object goes on the new header.
                    var _tipoPoliza = serviciosTipoPoliza.BuscarPorId(_parametrosUI.TipoPolizaId);
                    // A day entry is stored in the Dia state, and any other entry in Ejercicio.
                    // The same state is part of the search for an existing entry.
                    var _estado = _parametrosUI.PolizaDia ? enumEstadoPoliza.Dia : enumEstadoPoliza.Ejercicio;

                    // Third pass over the rows, which now hold resolved print lines.
                    for (int i = 0; i < _list.Count; i++)
                    {
                        Poliza _item = _list[i];

                        // Runs on the first row only. It looks for an entry with the same company,
                        // branch, type, date, number and state.
                        if (!_polizaBuscada)
                        {
                            _auxPoliza = BuscarPoliza(new CapturaPoliza
                            {
                                Empresa = new EmpresaDTO() { Id = idEmpresa },
                                Sucursal = new SucursalDTO() { Id = idSucursal },
                                TipoPoliza = new TipoPoliza() { Id = _tipoPoliza.Id },
                                Fecha = _parametrosUI.FechaPoliza,
                                Clave = _parametrosUI.NumeroPoliza,
                                Estado = _estado
                            }, 0);

                            // An existing entry with a positive Id is deleted only when the user's
                            // permission allows replacing entries. In either case a new header is
                            // built below.
                            if (_auxPoliza.Id > 0)
                            {
                                if (serviciosUsuario.PuedeReemplazarPolizasExistentes(Convert.ToInt32(sm.idUsuario)))
                                {
                                    Delete(_auxPoliza);
                                }
                            }

                            // The new header starts with an empty detail list and has EsGenPol set
                            // to true.
                            _auxPoliza = new CapturaPoliza
                            {
                                Empresa = new EmpresaDTO() { Id = idEmpresa },
                                Sucursal = new SucursalDTO() { Id = idSucursal },
                                Clave = _parametrosUI.NumeroPoliza,
                                Concepto = _parametrosUI.Concepto,
                                Estado = _estado,
                                Fecha = _parametrosUI.FechaPoliza,
                                InformacionGenerica = new InformacionGenerica(),
                                Mes = _parametrosUI.Mes,
                                TipoPoliza = _tipoPoliza,
                                EsGenPol = true,
                                CapturaPolizaDetalle = new List<CapturaPolizaDetalle>()
                            };

                            // IdCompra is copied only when it is positive; otherwise the header
                            // keeps its own value.
                            if (_parametrosUI.IdCompra > 0)
                            {
                                _auxPoliza.IdCompra = _parametrosUI.IdCompra;
                            }

                            _polizaBuscada = true;
                        }

                        // A row becomes a detail line only when its print line exactly matches a
                        // leaf account. Rows with no account or no match add nothing and do not
                        // advance _renglon.
                        CuentaContable _cuentaContable = null;

                        if (!string.IsNullOrEmpty(_item.CuentaSubcuenta))
                        {
                            if (_cuentasContables.Where(x => x.LineaImpresion == _item.CuentaSubcuenta && x.NumeroHijos == 0).ToList().Count > 0)
                            {
                                _cuentaContable = _cuentasContables.Where(x => x.LineaImpresion == _item.CuentaSubcuenta && x.NumeroHijos == 0).ToList()[0];
                            }

                            if (_cuentaContable != null)
                            {
                                // The cost centre is matched by exact print line and stays null
                                // when the row has none or none matches. The leaf test is not
                                // repeated here.
                                CentroCosto _centroCosto = null;
                                if (!string.IsNullOrEmpty(_item.CentroCostos))
                                {
                                    if (_centrosCostos.Where(x => x.LineaImpresion == _item.CentroCostos).ToList().Count > 0)
                                    {
                                        _centroCosto = _centrosCostos.Where(x => x.LineaImpresion == _item.CentroCostos).ToList()[0];
                                    }
                                }

                                // The row's concept falls back to the concept in the parameters
                                // when empty. TipoMovimientoGenerico 1 puts Importe in the charge
                                // column and 2 in the credit column; any other value leaves both
                                // at zero. Mes comes from the row's own date, not from the header
                                // month.
                                CapturaPolizaDetalle _detalle = new CapturaPolizaDetalle
                                {
                                    Concepto = !string.IsNullOrEmpty(_item.ConceptoRenglon) ? _item.ConceptoRenglon : _parametrosUI.Concepto,
                                    CuentaContable = _cuentaContable,
                                    ImporteCargo = _item.TipoMovimientoGenerico == 1 ? _item.Importe : 0,
                                    ImporteAbono = _item.TipoMovimientoGenerico == 2 ? _item.Importe : 0,
                                    Mes = _item.FechaPoliza.Month,
                                    Orden = _renglon,
                                    CentroCosto = _centroCosto,
                                    CapturasSAT = _item.CapturaSAT != null ? _item.CapturaSAT : new CapturasSAT()
                                };

                                if (_item.RecuperacionIVA != null)
                                {
                                    _detalle.RecuperacionIVA = _item.RecuperacionIVA;
                                }

                                if (_item.CarteraContabilidadCXP != null)
                                {
                                    _detalle.CarteraCXP = _item.CarteraContabilidadCXP;

                                    // Only one side is rounded: the credit when non-zero,
                                    // otherwise the charge. Formatting to "0.00" and parsing back
                                    // rounds to two places, so 10.456 becomes "10.46" and then
                                    // 10.46.
                                    if (_detalle.CarteraCXP.ImporteAbono != 0)
                                    {
                                        _detalle.CarteraCXP.ImporteAbono = decimal.Parse(_detalle.CarteraCXP.ImporteAbono.ToString("0.00"));
                                    }
                                    else if (_detalle.CarteraCXP.ImporteCargo != 0)
                                    {
                                        _detalle.CarteraCXP.ImporteCargo = decimal.Parse(_detalle.CarteraCXP.ImporteCargo.ToString("0.00"));
                                    }

                                    // The portfolio type comes from the account that
                                    // ObtenerCuentaMayor returns from the same catalogue list.
                                    // Only its Id is carried over, in a new object.
                                    var cuentaMayor = ObtenerCuentaMayor(_cuentaContable, _cuentasContables);
                                    if (cuentaMayor.CarteraContabilidadCXPTipo != null)
                                    {
                                        _detalle.CarteraCXP.CarteraContabilidadCXPTipo = new CarteraContabilidadCXPTipo { Id = cuentaMayor.CarteraContabilidadCXPTipo.Id };
                                    }
                                }

                                _detalle.ReferenciaConciliacion = _item.ReferenciaConciliacion;

                                _auxPoliza.CapturaPolizaDetalle.Add(_detalle);

                                _renglon++;
                            }
                        }
                    }

                    // Saving is optional. Without it, the built entry is still returned and stored
                    // in the session.
                    if (_parametrosUI.GrabarPoliza)
                    {
                        // MetodoGuardar's result replaces the header, so the steps below work on
                        // what it returns.
                        _auxPoliza = MetodoGuardar(_auxPoliza, _parametrosUI.RepararCartera);

                        if (_auxPoliza != null)
                        {
                            if (_auxPoliza.CapturaPolizaDetalle != null)
                            {
                                decimal _sumaCargos = _auxPoliza.CapturaPolizaDetalle.Sum(f => f.ImporteCargo);
                                decimal _sumaAbonos = _auxPoliza.CapturaPolizaDetalle.Sum(f => f.ImporteAbono);

                                // The sums are compared as two-decimal strings, so 100.004 and
                                // 100.00 count as equal while 100.00 against 99.99 does not. The
                                // check is skipped when either side sums to zero.
                                if (_sumaCargos.ToString("0.00") != _sumaAbonos.ToString("0.00") && _sumaCargos != 0 && _sumaAbonos != 0)
                                {
                                    // Whether an unbalanced entry is an error is read from the
                                    // user's profile column noGenerarPolizasDescuadradas.
                                    bool _noGenerarPolizasSiSumasDescuadradas = Convert.ToBoolean(serviciosPerfil.ObtenerValorColumnaPerfilPorUsuario("noGenerarPolizasDescuadradas", Convert.ToInt32(sm.idUsuario), "0"));
                                    if (_noGenerarPolizasSiSumasDescuadradas)
                                    {
                                        // The exception is raised after MetodoGuardar has
                                        // returned. The message shows both sums with thousands
                                        // separators.
                                        throw new Exception(string.Format("No se puede Generar la Póliza ya que no cuadran los Cargos con los Abonos. Cargos: {0}, Abonos: {1}", _sumaCargos.ToString("#,##0.00"), _sumaAbonos.ToString("#,##0.00")));
                                    }
                                }
                            }
                        }
                    }

                    // Printing does not use the header built here: it reloads the entry by Id,
                    // with 6 as BuscarPoliza's second argument.
                    if (_parametrosUI.ImprimirPoliza)
                    {
                        CapturaPoliza _poliza2 = BuscarPoliza(new CapturaPoliza { Id = _auxPoliza.Id }, 6);
                        ImprimirCapturaPoliza(_poliza2);
                    }
                }
            }

            // Stored on every path that reaches this line, including the null result left by an
            // empty list or by failed validation.
            HttpContext.Current.Session["PolizaGenerada"] = _auxPoliza;

            return _auxPoliza;
        }

        /// <summary>
        /// Returns a record's code at the given level, 1 to 9, reading CentroNivelN for a
        /// CentroCosto and CuentaNivelN otherwise. Any other Nivel subtype is cast to
        /// CuentaContable, so only these two types may be passed.
        /// </summary>
        private static int? ObtenerClaveNivel(Nivel _registro, int _nivel)
        {
            switch (_nivel)
            {
                case 1:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel1 : ((CuentaContable)_registro).CuentaNivel1;
                case 2:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel2 : ((CuentaContable)_registro).CuentaNivel2;
                case 3:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel3 : ((CuentaContable)_registro).CuentaNivel3;
                case 4:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel4 : ((CuentaContable)_registro).CuentaNivel4;
                case 5:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel5 : ((CuentaContable)_registro).CuentaNivel5;
                case 6:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel6 : ((CuentaContable)_registro).CuentaNivel6;
                case 7:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel7 : ((CuentaContable)_registro).CuentaNivel7;
                case 8:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel8 : ((CuentaContable)_registro).CuentaNivel8;
                case 9:
                    return _registro is CentroCosto ? ((CentroCosto)_registro).CentroNivel9 : ((CuentaContable)_registro).CuentaNivel9;
                // Levels outside 1 to 9 give 0. At level 9 the next-level test asks for level 10,
                // which is always 0, so a ninth-level node needs no deeper check. A non-zero tenth
                // token never matches.
                default:
                    return 0;
            }
        }
    }
}
