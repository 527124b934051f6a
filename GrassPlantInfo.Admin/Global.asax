<%@ Application Codebehind="Global.asax.cs" Inherits="GrassPlantInfo.Admin.MvcApplication" Language="C#" %>
