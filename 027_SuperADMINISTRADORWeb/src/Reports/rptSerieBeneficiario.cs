/*
 * Fills a report's RFC and address text boxes from one record of the report's data source each
 * time ActiveReports raises its data-fetch event. The handler reads the data source as a list of
 * objects and takes one item as dynamic. It then builds a single address text from that item's
 * Direccion members, joining the parts with commas and adding between-streets, phone and internet
 * lines. Members are bound at run time, so a record lacking one of them throws
 * RuntimeBinderException at that access.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Microsoft.CSharp.RuntimeBinder;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptSerieBeneficiario.
    /// </summary>
    public partial class rptSerieBeneficiario : DataDynamics.ActiveReports.ActiveReport
    {

        private void rptRelacionPagare_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The data source must be an IList<object>; any other type makes this cast throw
            // InvalidCastException.
            int totalRecords = ((IList<object>)(((DataDynamics.ActiveReports.ActiveReport)(sender)).DataSource)).Count;
            if(i < totalRecords)
            {
                string direccionBeneficiario = "";
                string entreCalleBeneficiario = "";
                string telefonoBeneficiario = "";
                string internetBeneficiario = "";
                dynamic beneficiario = ((IList<object>)(((DataDynamics.ActiveReports.ActiveReport)(sender)).DataSource))[i];

                // A null RFC yields an empty box, so the box is set for every record handled;
                // otherwise the value is upper-cased.
                if(beneficiario.Rfc != null)
                {
                    txtRFC.Text = beneficiario.Rfc.ToString().ToUpper();
                }
                else
                {
                    txtRFC.Text = "";
                }

                // With no Direccion, all four parts keep their empty initial values and the
                // address box ends up empty.
                if(beneficiario.Direccion != null)
                {
                    if(beneficiario.Direccion.Calle != "")
                    {
                        direccionBeneficiario += beneficiario.Direccion.Calle;
                    }

                    if(beneficiario.Direccion.NumeroExterior != "")
                    {
                        // Each part after the street is prefixed with ", ", so Calle "Reforma",
                        // NumeroExterior "10" and Colonia "Centro" give "Reforma, 10, Centro".
                        direccionBeneficiario += beneficiario.Direccion.NumeroExterior == null ? "" : ", " + beneficiario.Direccion.NumeroExterior;
                    }

                    if(beneficiario.Direccion.NumeroInterior != "")
                    {
                        direccionBeneficiario += beneficiario.Direccion.NumeroInterior == null ? "" : ", " + beneficiario.Direccion.NumeroInterior;
                    }

                    if(beneficiario.Direccion.Colonia != "")
                    {
                        direccionBeneficiario += beneficiario.Direccion.Colonia == null ? "" : ", " + beneficiario.Direccion.Colonia;
                    }

                    // Equal city and municipality are written once, e.g. both "Puebla" add only ",
                    // Puebla"; different values add both, skipping either one that is null.
                    if(beneficiario.Direccion.Ciudad == beneficiario.Direccion.Municipio)
                    {
                        direccionBeneficiario += beneficiario.Direccion.Ciudad != "" ? (beneficiario.Direccion.Ciudad == null ? "" : ", " + beneficiario.Direccion.Ciudad) : "";
                    }
                    else
                    {
                        direccionBeneficiario += (beneficiario.Direccion.Ciudad == null ? "" : ", " + beneficiario.Direccion.Ciudad) +
                                                 (beneficiario.Direccion.Municipio == null ? "" : ", " + beneficiario.Direccion.Municipio);
                    }

                    if(beneficiario.Direccion.EstadoNombre != "")
                    {
                        direccionBeneficiario += beneficiario.Direccion.EstadoNombre == null ? "" : ", " + beneficiario.Direccion.EstadoNombre;
                    }

                    if(beneficiario.Direccion.PaisNombre != "")
                    {
                        direccionBeneficiario += beneficiario.Direccion.PaisNombre == null ? "" : ", " + beneficiario.Direccion.PaisNombre;
                    }

                    if(beneficiario.Direccion.CodigoPostal != "")
                    {
                        // The postal code gets a "C.P. " label, e.g. "72000" adds ", C.P. 72000".
                        direccionBeneficiario += beneficiario.Direccion.CodigoPostal == null ? "" : ", C.P. " + beneficiario.Direccion.CodigoPostal;
                    }

                    // The between-streets text goes on its own line; when it is empty a single
                    // space is used instead of nothing.
                    entreCalleBeneficiario = beneficiario.Direccion.EntreCalle != "" ? "\n" + beneficiario.Direccion.EntreCalle : " ";

                    telefonoBeneficiario = beneficiario.Direccion.Telefono != "" ? "\n" + beneficiario.Direccion.Telefono : "";

                    internetBeneficiario = beneficiario.Direccion.Internet != "" ? "\n" + beneficiario.Direccion.Internet : "";
                }

                txtDireccion.Text = direccionBeneficiario + entreCalleBeneficiario + telefonoBeneficiario + internetBeneficiario;

                i = i + 1;
            }
        }
    }
}
