<%@ WebService Language="C#" Class="CostSys.BusinessService.ECService" %>
