namespace CostSys.DataAccess.Entities.COST
{
    public partial class OBJ_YT_CHANGE_FLOW
    {
        #region Private Fields
        private int mGLIDE_NO;
        private int mOBJ_ID;
        private int mYT_ID;
        private double mOLD_BUILDING_AREA;
        private double mOLD_FLOOR_AREA;
        private double mOLD_SALE_AREA;
        private double mOLD_COMPRISING_AREA;
        private double mNEW_BUILDING_AREA;
        private double mNEW_FLOOR_AREA;
        private double mNEW_SALE_AREA;
        private double mNEW_COMPRISING_AREA;
        private int mOPER_ID;
        private string mOPER_TIME;
        #endregion

        #region Static Fields
        public static Smark.Data.FieldInfo glide_no;
        public static Smark.Data.FieldInfo obj_id;
        public static Smark.Data.FieldInfo yt_id;
        public static Smark.Data.FieldInfo old_building_area;
        public static Smark.Data.FieldInfo old_floor_area;
        public static Smark.Data.FieldInfo old_sale_area;
        public static Smark.Data.FieldInfo old_comprising_area;
        public static Smark.Data.FieldInfo new_building_area;
        public static Smark.Data.FieldInfo new_floor_area;
        public static Smark.Data.FieldInfo new_sale_area;
        public static Smark.Data.FieldInfo new_comprising_area;
        public static Smark.Data.FieldInfo oper_id;
        public static Smark.Data.FieldInfo oper_time;
        #endregion
    }
}
