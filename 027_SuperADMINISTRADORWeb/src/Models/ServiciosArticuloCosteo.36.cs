/*
 * Turns a comma-separated filter text such as "1,3,5-9" into a parenthesized query condition on
 * one property. Single values become an IN list, and ranges written with a dash become BETWEEN
 * clauses. The parts are joined with "or". FiltroQuery calls the two helpers on the same text and
 * puts their pieces together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SuperADMINISTRADOR.Core;
using System.Text;
using SuperADMINISTRADOR.Contabilidad;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>,
                                    SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArticuloCosteo
    {


         
        #region Metodos Privados

        /// <summary>
        /// Example: propiedad "Id" and filtro "1,3,5-9" give roughly "( Id in (1,3) or Id between 5
        /// and 9 ) ". Passing notIn "not" gives "Id not in (1,3)". An empty propiedad returns an
        /// empty string.
        /// </summary>
        private string FiltroQuery(string   propiedad, string filtro, string notIn = "")
        {
            
            StringBuilder fqueryFiltro = new StringBuilder();

            if (
                !string.IsNullOrEmpty(propiedad)
                || !string.IsNullOrEmpty(propiedad)
                )
            {            
                // Each helper keeps only its own kind of entry, so every comma-separated item
                // lands in exactly one of the two results.
                string fin = ObtenerFiltrosIN(filtro);
                List<string> bet = ObtenerFiltrosBetween(filtro);
                bool agrego = false;
                fqueryFiltro.Append("( ");
                // If the filter holds only ranges, fin is empty and no IN clause is written.
                if (!string.IsNullOrEmpty(fin))
                {
               
                    fqueryFiltro.Append(
                       string.Format(
                            " {0} {2} in ({1}) ",
                            propiedad,
                            fin,
                            notIn
                         )
                        );
                    agrego = true;
                }
            

                foreach (string b in bet)
                {

                    // The agrego flag puts "or" only between clauses, never before the first one.
                    if (agrego)
                    {

                        fqueryFiltro.Append(" or ");
                    }
        
                    fqueryFiltro.Append(
                        string.Format(
                            " {0} between {1} ",
                            propiedad,
                            b
                            )
                        );
                    agrego = true;
               }
                // An empty filter still produces "( ) " here.
                fqueryFiltro.Append(") ");
            }

            return fqueryFiltro.ToString();

        }

        private string ObtenerFiltrosIN(string filtro)
        {
           StringBuilder fqueryFiltroIN = new StringBuilder();
            // Without any dash, the whole text is passed through unchanged as the IN list, spaces
            // included.
            if (!filtro.Contains('-'))
            {
                fqueryFiltroIN.Append(filtro);
            }
            else
            {
                foreach (string f in filtro.Split(','))
                {
                    if (!f.Contains('-'))
                    {
                        fqueryFiltroIN.Append(f + ",");
                    }
                }
                // Each kept value was followed by a comma, so the last one is trimmed.
                if (fqueryFiltroIN.Length >1)
                {
                    fqueryFiltroIN.Remove(fqueryFiltroIN.Length - 1, 1);//elimina la ultima coma
                }

            }


            return fqueryFiltroIN.ToString();
        }

        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> par = new List<string>();
            if (filtro.Contains('-'))
            {

                foreach (string f in filtro.Split(','))
                {
                    string[] vector;
                    if (f.Contains('-'))
                    {
                        // "5-9" splits into "5" and "9", which gives "5 and 9".
                        vector = f.Split('-');
                        par.Add(
                            string.Format("{0} and {1}",
                                vector[0],
                                vector[1])
                                );


                    }
                }


            }
            return par;
        }

        #endregion

    }
}
