/*
 * Represents one row of BAS_HOUSES as a Smark.Data DataObject: a sellable unit with its building,
 * room, areas, prices and sale status. Each setter stores its value and reports its column name to
 * EntityState.FieldChange. The static FieldInfo members name the same table and all twenty
 * columns. Areas and prices are doubles kept side by side with no arithmetic between them, so a
 * caller that changes one price or area must set any dependent value itself. OBJ_ID links the unit
 * to a target cost object only as a plain int.
 */
namespace CostSys.DataAccess.Entities.BAS
{
    using System;
    using Smark.Data.Mappings;
    using Smark.Data;
    using CostSys.DataAccess.Entities.BAS;
    [Serializable]
    public partial class HOUSES : DataObject, IHOUSES
    {
        // <summary>
        // 楼号ID编号
        // </summary>
        public virtual int HOUSES_ID
        {
            get { return mHOUSES_ID; }
            // No check is made on the ID, so zero or a repeated value is stored and reported.
            set
            {
                mHOUSES_ID = value;
                EntityState.FieldChange("HOUSES_ID");
            }
        }

        // <summary>
        // 显示编号
        // </summary>
        public virtual string HOUSES_DISPLAY_ID
        {
            get { return mHOUSES_DISPLAY_ID; }
            // The display ID is text, set independently of HOUSES_ID.
            set
            {
                mHOUSES_DISPLAY_ID = value;
                EntityState.FieldChange("HOUSES_DISPLAY_ID");
            }
        }

        // <summary>
        // 楼号名称
        // </summary>
        public virtual string HOUSES_NAME
        {
            get { return mHOUSES_NAME; }
            set
            {
                mHOUSES_NAME = value;
                EntityState.FieldChange("HOUSES_NAME");
            }
        }

        // <summary>
        // 阳台编号（1、有 0、没有）
        // </summary>
        public virtual int BALCONY_ID
        {
            get { return mBALCONY_ID; }
            // Any int is accepted, not only the 1 and 0 described above.
            set
            {
                mBALCONY_ID = value;
                EntityState.FieldChange("BALCONY_ID");
            }
        }

        // <summary>
        // 房间号
        // </summary>
        public virtual string ROOM_NO
        {
            get { return mROOM_NO; }
            // The room number is text, so values such as leading zeros are kept as written.
            set
            {
                mROOM_NO = value;
                EntityState.FieldChange("ROOM_NO");
            }
        }

        // <summary>
        // 层数（楼数）
        // </summary>
        public virtual int ELEMENT
        {
            get { return mELEMENT; }
            // Any int is stored, including zero or a negative count.
            set
            {
                mELEMENT = value;
                EntityState.FieldChange("ELEMENT");
            }
        }

        // <summary>
        // 户型
        // </summary>
        public virtual string HOUSES_TYPE
        {
            get { return mHOUSES_TYPE; }
            set
            {
                mHOUSES_TYPE = value;
                EntityState.FieldChange("HOUSES_TYPE");
            }
        }

        // <summary>
        // 建筑面积
        // </summary>
        public virtual double BUILDING_AREA
        {
            get { return mBUILDING_AREA; }
            // The areas are separate doubles: setting BUILDING_AREA does not change INNER_AREA,
            // POOL_AREA or SALES_AREA. No setter checks that inner plus pooled area equals
            // building area, so 80.0 inner and 15.0 pooled against a stored 100.0 building area
            // are all accepted as they are.
            set
            {
                mBUILDING_AREA = value;
                EntityState.FieldChange("BUILDING_AREA");
            }
        }

        // <summary>
        // 套内面积
        // </summary>
        public virtual double INNER_AREA
        {
            get { return mINNER_AREA; }
            set
            {
                mINNER_AREA = value;
                EntityState.FieldChange("INNER_AREA");
            }
        }

        // <summary>
        // 公摊面积
        // </summary>
        public virtual double POOL_AREA
        {
            get { return mPOOL_AREA; }
            set
            {
                mPOOL_AREA = value;
                EntityState.FieldChange("POOL_AREA");
            }
        }

        // <summary>
        // 销售面积
        // </summary>
        public virtual double SALES_AREA
        {
            get { return mSALES_AREA; }
            // The sales area is stored on its own, and nothing here copies it from the building
            // area.
            set
            {
                mSALES_AREA = value;
                EntityState.FieldChange("SALES_AREA");
            }
        }

        // <summary>
        // 单价
        // </summary>
        public virtual double UNIT_PRICE
        {
            get { return mUNIT_PRICE; }
            // Setting the unit price leaves TOTAL_PRICE untouched. For example, with a sales area
            // of 100.0 and a new unit price of 12000.0, TOTAL_PRICE keeps its old value until a
            // caller sets it.
            set
            {
                mUNIT_PRICE = value;
                EntityState.FieldChange("UNIT_PRICE");
            }
        }

        // <summary>
        // 总价
        // </summary>
        public virtual double TOTAL_PRICE
        {
            get { return mTOTAL_PRICE; }
            // The total is stored as given, not computed from the unit price and area.
            set
            {
                mTOTAL_PRICE = value;
                EntityState.FieldChange("TOTAL_PRICE");
            }
        }

        // <summary>
        // 销售权利状态（未签、已签、已备、已关）
        // </summary>
        public virtual string STATUS
        {
            get { return mSTATUS; }
            // Status is free text. The four states described above are not enforced, and a new
            // value replaces the old one with no transition check.
            set
            {
                mSTATUS = value;
                EntityState.FieldChange("STATUS");
            }
        }

        // <summary>
        // 删除标志
        // </summary>
        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            // Any string is stored, and setting it affects only this field.
            set
            {
                mDELETE_FLAG = value;
                EntityState.FieldChange("DELETE_FLAG");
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
            // Operator time is unparsed text.
            set
            {
                mOPER_TIME = value;
                EntityState.FieldChange("OPER_TIME");
            }
        }

        // <summary>
        // 原始单价
        // </summary>
        public virtual double OLD_UNIT_PRICE
        {
            get { return mOLD_UNIT_PRICE; }
            // Setting UNIT_PRICE never updates this field; the original price changes only when
            // this setter is called.
            set
            {
                mOLD_UNIT_PRICE = value;
                EntityState.FieldChange("OLD_UNIT_PRICE");
            }
        }

        // <summary>
        // 原始总价
        // </summary>
        public virtual double OLD_TOTAL_PRICE
        {
            get { return mOLD_TOTAL_PRICE; }
            // Like OLD_UNIT_PRICE, this is written only through its own setter, so a repricing
            // keeps the original values as long as neither OLD_ setter is called.
            set
            {
                mOLD_TOTAL_PRICE = value;
                EntityState.FieldChange("OLD_TOTAL_PRICE");
            }
        }

        // <summary>
        // 目标成本对象ID
        // </summary>
        public virtual int OBJ_ID
        {
            get { return mOBJ_ID; }
            // The link is a plain int, with no lookup or existence check.
            set
            {
                mOBJ_ID = value;
                EntityState.FieldChange("OBJ_ID");
            }
        }

        /// <summary>
        /// 数据库表的列名名称常量
        /// </summary>
        public static FieldInfo houses_id = new FieldInfo("BAS_HOUSES", "HOUSES_ID");
        /// <summary>
        /// Each FieldInfo pairs BAS_HOUSES with the column literal passed to FieldChange in the
        /// matching setter.
        /// </summary>
        public static FieldInfo houses_display_id = new FieldInfo("BAS_HOUSES", "HOUSES_DISPLAY_ID");
        public static FieldInfo houses_name = new FieldInfo("BAS_HOUSES", "HOUSES_NAME");
        public static FieldInfo balcony_id = new FieldInfo("BAS_HOUSES", "BALCONY_ID");
        public static FieldInfo room_no = new FieldInfo("BAS_HOUSES", "ROOM_NO");
        public static FieldInfo element = new FieldInfo("BAS_HOUSES", "ELEMENT");
        public static FieldInfo houses_type = new FieldInfo("BAS_HOUSES", "HOUSES_TYPE");
        public static FieldInfo building_area = new FieldInfo("BAS_HOUSES", "BUILDING_AREA");
        public static FieldInfo inner_area = new FieldInfo("BAS_HOUSES", "INNER_AREA");
        public static FieldInfo pool_area = new FieldInfo("BAS_HOUSES", "POOL_AREA");
        public static FieldInfo sales_area = new FieldInfo("BAS_HOUSES", "SALES_AREA");
        public static FieldInfo unit_price = new FieldInfo("BAS_HOUSES", "UNIT_PRICE");
        public static FieldInfo total_price = new FieldInfo("BAS_HOUSES", "TOTAL_PRICE");
        public static FieldInfo status = new FieldInfo("BAS_HOUSES", "STATUS");
        public static FieldInfo delete_flag = new FieldInfo("BAS_HOUSES", "DELETE_FLAG");
        public static FieldInfo oper_id = new FieldInfo("BAS_HOUSES", "OPER_ID");
        public static FieldInfo oper_time = new FieldInfo("BAS_HOUSES", "OPER_TIME");
        public static FieldInfo old_unit_price = new FieldInfo("BAS_HOUSES", "OLD_UNIT_PRICE");
        public static FieldInfo old_total_price = new FieldInfo("BAS_HOUSES", "OLD_TOTAL_PRICE");
        public static FieldInfo obj_id = new FieldInfo("BAS_HOUSES", "OBJ_ID");	
    }
}	
