/*
 * Holds one MSG_CENTER row as an object with six column-backed properties. A static constructor
 * prepares one FieldInfo per column under the table name MSG_CENTER, shared by all instances. Each
 * setter assigns its backing field and then passes the column name to
 * base.EntityState.FieldChange, so the change is recorded under that column.
 */
namespace CostSys.DataAccess.Entities.MSG
{
    using Smark.Data;
    using Smark.Data.Mappings;
    using System;

    /// <summary>
    /// 消息中心数据实体类
    /// </summary>
    [Serializable]
    public partial class CENTER : DataObject, ICENTER
    {
        /// <summary>
        /// Executes once per process before CENTER is first accessed. The six FieldInfo objects it
        /// creates belong to the type, not to any instance, and are not serialized with one.
        /// </summary>
        static CENTER()
        {
            glide_no = new FieldInfo("MSG_CENTER", "GLIDE_NO");
            see_flag = new FieldInfo("MSG_CENTER", "SEE_FLAG");
            msg_content = new FieldInfo("MSG_CENTER", "MSG_CONTENT");
            img_index = new FieldInfo("MSG_CENTER", "IMG_INDEX");
            send_person = new FieldInfo("MSG_CENTER", "SEND_PERSON");
            delete_flag = new FieldInfo("MSG_CENTER", "DELETE_FLAG");
        }

        /// <summary>
        /// 消息编号
        /// </summary>
        public virtual int GLIDE_NO
        {
            get
            {
                return this.mGLIDE_NO;
            }
            set
            {
                this.mGLIDE_NO = value;
                // The getter returns the stored value directly, so a read right after this setter
                // already sees the new GLIDE_NO.
                base.EntityState.FieldChange("GLIDE_NO");
            }
        }

        /// <summary>
        /// 已阅标志
        /// </summary>
        public virtual string SEE_FLAG
        {
            get
            {
                return this.mSEE_FLAG;
            }
            set
            {
                // SEE_FLAG is text, not a bool, so any string, including null, is accepted and
                // marked changed. Callers decide which values they test for.
                this.mSEE_FLAG = value;
                base.EntityState.FieldChange("SEE_FLAG");
            }
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public virtual string MSG_CONTENT
        {
            get
            {
                return this.mMSG_CONTENT;
            }
            set
            {
                this.mMSG_CONTENT = value;
                base.EntityState.FieldChange("MSG_CONTENT");
            }
        }

        /// <summary>
        /// 图标序号
        /// </summary>
        public virtual string IMG_INDEX
        {
            get
            {
                return this.mIMG_INDEX;
            }
            set
            {
                // IMG_INDEX is a string, so a value written as "03" stays "03" and is not
                // normalised to 3.
                this.mIMG_INDEX = value;
                base.EntityState.FieldChange("IMG_INDEX");
            }
        }

        /// <summary>
        /// 发送人
        /// </summary>
        public virtual int SEND_PERSON
        {
            get
            {
                return this.mSEND_PERSON;
            }
            set
            {
                // SEND_PERSON takes an int, not text. No lookup or range check runs on assignment,
                // so 0 or a negative number is stored as given.
                this.mSEND_PERSON = value;
                base.EntityState.FieldChange("SEND_PERSON");
            }
        }

        /// <summary>
        /// 删除标志
        /// </summary>
        public virtual string DELETE_FLAG
        {
            get
            {
                return this.mDELETE_FLAG;
            }
            set
            {
                this.mDELETE_FLAG = value;
                base.EntityState.FieldChange("DELETE_FLAG");
            }
        }
    }
}
