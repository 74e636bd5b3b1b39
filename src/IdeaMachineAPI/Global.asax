<%@ Application Inherits="IdeaMachineAPI.Global" Language="C#" %>
