<%-- Stand-in for Weaver e-cology's SOAP service WeaverForCostService (GetLoginIdByLoginCode), see ECInfoService.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.ECInfoService" %>
