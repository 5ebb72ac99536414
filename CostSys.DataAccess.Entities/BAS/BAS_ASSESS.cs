/*
 * Declares read-write properties for ASSESS records; ASSESS_PAR_ID is a non-nullable int, so it
 * can never hold null.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IASSESS
    {
        int ASSESS_ID   { get ; set ; }
        string DELETE_FLAG   { get ; set ; }
        string ASSESS_DISPLAY_ID   { get ; set ; }
        string ASSESS_NAME   { get ; set ; }
        int ASSESS_PAR_ID   { get ; set ; }
        int OPER_ID   { get ; set ; }
        string OPER_TIME   { get ; set ; }
    }
}
