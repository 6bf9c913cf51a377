<%@ Application Inherits="SuperADMINISTRADOR.Web.MvcApplication" Language="C#" %>
