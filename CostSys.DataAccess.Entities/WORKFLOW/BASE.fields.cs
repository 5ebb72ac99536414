namespace CostSys.DataAccess.Entities.WORKFLOW
{
    public partial class BASE
    {
        #region Private Fields
        private int mWORKFLOW_ID;
        private string mWORKFLOW_TYPE;
        private string mWORKFLOW_NAME;
        private int mROLE_ID;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo workflow_id;
        public static Smark.Data.FieldInfo workflow_type;
        public static Smark.Data.FieldInfo workflow_name;
        public static Smark.Data.FieldInfo role_id;
        #endregion
    }
}
