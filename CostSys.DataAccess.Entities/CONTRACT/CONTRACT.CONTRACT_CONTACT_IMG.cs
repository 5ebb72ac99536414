/*
 * Maps rows of the CONTRACT_CONTACT_IMG table onto objects, with one FieldInfo per column built
 * once in the static constructor. Each property setter stores its value and then reports the
 * column name to EntityState.FieldChange, and IMG_SRC carries raw bytes.
 */
using System;

using Smark.Data;
using Smark.Data.Mappings;


namespace CostSys.DataAccess.Entities.CONTRACT
{
    /// <summary>
    /// CONTRACT_CONTACT_IMG object.
    /// </summary>
    [Serializable]
    public partial class CONTACT_IMG : DataObject, ICONTACT_IMG
    {
        #region Constructors

        static CONTACT_IMG()
        {

            contact_id = new FieldInfo("CONTRACT_CONTACT_IMG", "CONTACT_ID");
            img_src = new FieldInfo("CONTRACT_CONTACT_IMG", "IMG_SRC");
            delete_flag = new FieldInfo("CONTRACT_CONTACT_IMG", "DELETE_FLAG");

        }

        /// <summary>
        /// Adds no setup, so no column is reported until a setter runs.
        /// </summary>
        public CONTACT_IMG()
        {
        }

        #endregion

        #region Public Properties


        public virtual int CONTACT_ID
        {
            get { return mCONTACT_ID; }
            set
            {
                mCONTACT_ID = value;

                EntityState.FieldChange("CONTACT_ID");
            }
        }

        public virtual string DELETE_FLAG
        {
            get { return mDELETE_FLAG; }
            set
            {
                mDELETE_FLAG = value;

                EntityState.FieldChange("DELETE_FLAG");
            }
        }

        /// <summary>
        /// The setter stores the array reference it is given, not a copy. Editing bytes inside that
        /// array later does not run the setter, so no FieldChange call is made; assign the array
        /// again to report the column. A null array is accepted and stored.
        /// </summary>
        public virtual byte[] IMG_SRC
        {
            get { return mIMG_SRC; }
            set
            {
                mIMG_SRC = value;

                EntityState.FieldChange("IMG_SRC");
            }
        }

        #endregion
    }
}
