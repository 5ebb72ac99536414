/*
 * Declares read-write properties; ASSESS_ID shares name and int type with IASSESS.ASSESS_ID,
 * though no reference is declared, and ASSESS_TYPE and ASSESS_CHECK_DESC are unrestricted strings.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    public interface IASSESS_CHECK
    {
        int ASSESS_CHECK_ID   { get ; set ; }
        string DELETE_FLAG   { get ; set ; }
        string ASSESS_CHECK_NAME   { get ; set ; }
        string ASSESS_CHECK_DISPLAY_ID   { get ; set ; }
        int ASSESS_ID   { get ; set ; }
        int OPER_ID   { get ; set ; }
        string OPER_TIME   { get ; set ; }
        string ASSESS_TYPE   { get ; set ; }
        string ASSESS_CHECK_DESC   { get ; set ; }
    }
}
