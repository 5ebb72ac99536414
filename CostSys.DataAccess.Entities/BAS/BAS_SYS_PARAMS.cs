/*
 * Declares read-write properties; PARAM_VALUE is a string regardless of PARAM_TYPE, so any
 * conversion to another type is left to callers.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface ISYS_PARAMS
    {
         int PARAM_ID   { get ; set ; }
         string DELETE_FLAG   { get ; set ; }
         string PARAM_NAME   { get ; set ; }
         string PARAM_TYPE   { get ; set ; }
         string PARAM_VALUE   { get ; set ; }
         string PARAM_DESC   { get ; set ; }
         int OPER_ID   { get ; set ; }
         string OPER_TIME   { get ; set ; }
    }
}
