<%@ WebService Language="C#" Class="CostSys.BusinessService.HOUSESService" %>
