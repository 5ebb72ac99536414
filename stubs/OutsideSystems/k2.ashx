<%-- Stand-in for the K2 workflow server's CostService SOAP service (see K2CostService.cs) --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.K2CostService" %>
