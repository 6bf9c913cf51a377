/*
 * Copies a commission to another company and branch. The constructor clones the passed Comision
 * through a JSON round-trip and preselects its company. It loads that company's branches and
 * reloads them whenever the company changes. Aceptar validates both choices, strips the clone's
 * identity, and posts it to Ventas/CopiarComision. The popup closes when the response arrives, and
 * CerroVentana is raised with the parsed result; Cancelar raises it with null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Net;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class PopupCopiarComision : Popup
    {
        /// <summary>
        /// A separate copy built by serialising to JSON and back, so clearing ids below does not
        /// change the caller's object.
        /// </summary>
        private Comision _comision;
        /// <summary>
        /// The sender is the int returned by the server after a copy, or null after a cancel.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupCopiarComision(Comision comision)
        {
            InitializeComponent();

            //Clon
            _comision = (Comision)JsonManager.ConvertJsonToObject(typeof(Comision), JsonManager.ConvertObjectToJSON(comision));

            //Bindign
            cboEmpresas.SelectedId = comision.Empresa.Id;

            //eventos
            btnCancelar.Boton_Click += new System.EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);

            //Sucursales
            cboSucursales.Recargar("entidad.Empresa.Id = " + comision.Empresa.Id, (ss, aa) =>
            {
                cboSucursales.Foco();
            }, null, "0");

            //Sucursales
            cboEmpresas.ElementoSeleccionado += (s, a) =>
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) =>
                {
                    cboSucursales.Foco();
                }, null, "0");
            };

        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            //Validar
            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Empresa destino para copiar la comisión", enumTipoAlerta.Incorrecto,
                    enumTipoSecuenciaBotones.NAY_ConCancelar, (s, a) => cboEmpresas.Foco(50));
            }
            else if(cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Sucursal destino para copiar la comisión", enumTipoAlerta.Incorrecto,
                    enumTipoSecuenciaBotones.NAY_ConCancelar, (s, a) => cboSucursales.Foco(50));
            }
            else
            {
                // Both buttons stay disabled while the request is pending. The response handler
                // then closes the popup, so they are never re-enabled.
                this.btnAceptar.IsEnabled = this.btnCancelar.IsEnabled = false;

                _comision.Empresa.Id = this.cboEmpresas.SelectedId;
                _comision.Sucursal.Id = this.cboSucursales.SelectedId;
                // Together with the detail and rule loops, this leaves no Id from the source
                // record in the posted object.
                _comision.Id = 0;

                var listDetalle = new ListaComisionDetalle();
                // Only detail lines with a TipoArticulo are kept. Each one gets its Id cleared and
                // its back-reference to Comision removed before serialisation.
                foreach (var detalle in _comision.Detalle.Where(P => P.TipoArticulo != null))
                {
                    detalle.Id = 0;
                    detalle.Comision = null;
                    listDetalle.Add(detalle);
                }
                _comision.Detalle = listDetalle;

                var listRelga = new ListaComisionRegla();
                // The same filtering and clearing is applied to the rules.
                foreach (var regla in _comision.Reglas.Where(P => P.TipoArticulo != null))
                {
                    regla.Id = 0;
                    regla.Comision = null;
                    listRelga.Add(regla);
                }
                _comision.Reglas = listRelga;

                new AjaxRequest()
                {
                    Uri = "Ventas/CopiarComision",
                    Params = new Dictionary<string, object>()
                    {
                        { "jsonComision",  JsonManager.ConvertObjectToJSON(_comision)}
                    },
                    AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                    {
                        this.Close();
                        // The response text is parsed as an int; for example, "42" makes the
                        // sender the int 42.
                        CerroVentana(int.Parse(a.Result), new EventArgs());
                    })
                }.Request();
            }
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
            CerroVentana(null, new EventArgs());
        }
    }
}
