<%@ WebService Language="C#" Class="CostSys.BusinessService.COSTService" %>
