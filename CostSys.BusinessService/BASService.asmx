<%@ WebService Language="C#" Class="CostSys.BusinessService.BASService" %>
