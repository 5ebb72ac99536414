/*
 * Represents one row of the BAS_ANNOUNCEMENT table as a Smark.Data DataObject. Each property
 * returns its backing field. When set, it stores the value and then passes the property's own
 * column name to EntityState.FieldChange. The static FieldInfo members pair the same table name
 * with each column name, so they can be used without an instance. No setter converts or checks its
 * input, so times stay as strings and flags as free text.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class ANNOUNCEMENT : DataObject, IANNOUNCEMENT
    {
        // <summary>
        // 编号
        // </summary>
        public virtual int ANNOUNCEMENT_ID
        {
            get { return mANNOUNCEMENT_ID; }
            // Like every setter in this class, it has no equality or range check: zero, a repeated
            // value or a negative ID is stored and still reported to FieldChange.
            set
            {
                mANNOUNCEMENT_ID = value;
                // This literal must match the column name in announcement_id below, so a rename
                // has to change the property, this string and the FieldInfo together.
                EntityState.FieldChange("ANNOUNCEMENT_ID");
            }
        }

        // <summary>
        // 标题
        // </summary>
        public virtual string ANNOUNCEMENT_TITLE
        {
            get { return mANNOUNCEMENT_TITLE; }
            set
            {
                mANNOUNCEMENT_TITLE = value;
                EntityState.FieldChange("ANNOUNCEMENT_TITLE");
            }
        }

        // <summary>
        // 内容
        // </summary>
        public virtual string ANNOUNCEMENT_CONTENT
        {
            get { return mANNOUNCEMENT_CONTENT; }
            // Title and content accept null or empty strings, and nothing here limits their
            // length.
            set
            {
                mANNOUNCEMENT_CONTENT = value;
                EntityState.FieldChange("ANNOUNCEMENT_CONTENT");
            }
        }

        // <summary>
        // 操作时间
        // </summary>
        public virtual string ANNOUNCEMENT_TIME
        {
            get { return mANNOUNCEMENT_TIME; }
            set
            {
                // The time is kept as text in whatever format the caller writes, so sorting or
                // comparing it as a date depends on every caller using one format.
                mANNOUNCEMENT_TIME = value;
                EntityState.FieldChange("ANNOUNCEMENT_TIME");
            }
        }

        // <summary>
        // 操作员ID
        // </summary>
        public virtual int OPER_ID
        {
            get { return mOPER_ID; }
            set
            {
                mOPER_ID = value;
                EntityState.FieldChange("OPER_ID");
            }
        }

        // <summary>
        // 操作时间
        // </summary>
        public virtual string OPER_TIME
        {
            get { return mOPER_TIME; }
            set
            {
                mOPER_TIME = value;
                EntityState.FieldChange("OPER_TIME");
            }
        }

        // <summary>
        // 删除标志,1表示已删除,0正常
        // </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set
            {
                // Any string is accepted, not only the 1 and 0 described above, and setting it
                // changes nothing but this field.
                mDELETE_FLAG = value;
                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        // <summary>
        // 公告状态
        // </summary>
        public virtual string STATUS
        {
            get { return mSTATUS; }
            set
            {
                mSTATUS = value;
                EntityState.FieldChange("STATUS");
            }
        }

        // <summary>
        // 公告图片路径
        // </summary>
        public virtual string IMG_SRC
        {
            get { return mIMG_SRC; }
            set
            {
                // Only the path text is stored; no file is read or checked here.
                mIMG_SRC = value;
                EntityState.FieldChange("IMG_SRC");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo announcement_id = new FieldInfo("BAS_ANNOUNCEMENT", "ANNOUNCEMENT_ID");
        /// <summary>
        /// Each FieldInfo names the BAS_ANNOUNCEMENT table and one column, one for each property
        /// above, nine in all.
        /// </summary>
        public static FieldInfo announcement_title = new FieldInfo("BAS_ANNOUNCEMENT", "ANNOUNCEMENT_TITLE");
        public static FieldInfo announcement_content = new FieldInfo("BAS_ANNOUNCEMENT", "ANNOUNCEMENT_CONTENT");
        public static FieldInfo announcement_time = new FieldInfo("BAS_ANNOUNCEMENT", "ANNOUNCEMENT_TIME");
        public static FieldInfo oper_id = new FieldInfo("BAS_ANNOUNCEMENT", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_ANNOUNCEMENT", "OPER_TIME");
        public static FieldInfo delete_flag = new FieldInfo("BAS_ANNOUNCEMENT", "DELETE_FLAG");
        public static FieldInfo status = new FieldInfo("BAS_ANNOUNCEMENT", "STATUS");
        public static FieldInfo img_src = new FieldInfo("BAS_ANNOUNCEMENT", "IMG_SRC");	
    }
}	
