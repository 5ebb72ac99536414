/*
 * Data shapes for a message center entry, holding a seen flag, content, an image index and the
 * sender's id and name. They come with a list envelope and a single-integer envelope, each
 * carrying a result code and message.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.MSG
{
    public class CENTEREntity
    {
        public int GLIDE_NO { get; set; }
        public string SEE_FLAG { get; set; }
        public string MSG_CONTENT { get; set; }
        public string IMG_INDEX { get; set; }
        public int SEND_PERSON { get; set; }
        public string OPER_NAME { get; set; }
    }

    public class CENTERList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<CENTEREntity> resultData { get; set; }
    }

    public class CENTERQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
