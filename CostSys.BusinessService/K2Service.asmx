<%@ WebService Language="C#" Class="CostSys.BusinessService.K2Service" %>
