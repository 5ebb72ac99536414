<%@ WebService Language="C#" Class="CostSys.BusinessService.PUBLICService" %>
