/*
 * Reads and writes contract image rows through Smark.Data expressions, using a DELETE_FLAG of "0"
 * for live rows and "1" for removed ones. Creation marks a row live and the list query returns
 * only live rows for one contact id. Removal flips the flag instead of deleting the row, so
 * removed images drop out of the list but stay in the table.
 */
using System.Collections.Generic;
using CostSys.DataAccess.Entities;
using Smark.Data;
using CostSys.Business.Entities;
using CostSys.DataAccess.Entities.CONTRACT;

namespace CostSys.Common.DAL.CONTRACT
{
    /// <summary>
    /// 送货图片表:CONTACT_IMG
    /// </summary>
    public class CONTACT_IMGDAL
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CONTACT_IMGDAL()
        {
            CommonDAL.InitConnection();
        }

        /// <summary>
        /// 获取CONTACT_IMG集合
        /// </summary>
        public IList<CONTACT_IMG> GetAllCONTACT_IMGListByCID(int contact_id)
        {
            Expression expr;
            expr = CONTACT_IMG.delete_flag == "0" & CONTACT_IMG.contact_id == contact_id; ;
            return expr.List<CONTACT_IMG>();
        }

        /// <summary>
        /// 更改CONTACT_IMG
        /// </summary>
        public int UpdateCONTACT_IMG(CONTACT_IMG contact_img)
        {
            // 通过合同ID修改CONTACT_IMG
            Expression expr;
            expr = CONTACT_IMG.contact_id == contact_img.CONTACT_ID;

            // The filter is the contact id alone, so every image row of that contact, live or
            // removed, gets the same path and flag. The method returns the count of edited rows.
            return expr.Edit<CONTACT_IMG>(o =>
            {
                o.CONTACT_ID = contact_img.CONTACT_ID;
                o.DELETE_FLAG = contact_img.DELETE_FLAG;
                o.IMG_SRC = contact_img.IMG_SRC;
            });
        }

        /// <summary>
        /// 新增CONTACT_IMG
        /// </summary>
        public int CreateCONTACT_IMG(CONTACT_IMG contact_img)
        {
            contact_img.DELETE_FLAG = "0";
            return DBContext.Save(contact_img);
        }

        /// <summary>
        /// 删除送货图片
        /// </summary>
        public int RemoveCONTACT_IMG(int contact_id)
        {
            Expression expr;
            expr = CONTACT_IMG.contact_id == contact_id;

            return expr.Edit<CONTACT_IMG>(o =>
            {
                o.DELETE_FLAG = "1";
            });
        }
    }
}
