/*
 * Shapes a K2 document in which a start user, start time, guid and pkid wrap one header of project
 * and area fields. Every value is a string, the area figures included, so any number formatting is
 * left to whoever fills them.
 */
namespace CostSys.Business.Entities.K2
{
    public class document
    {
        public string startuserno { get; set; }
        public string starttime { get; set; }
        public string guid { get; set; }
        public string pkid { get; set; }
        public header header { get; set; }
    }

    public class header
    {
        public string glide_no { get; set; }
        public string obj_display_id { get; set; }
        public string obj_name { get; set; }
        public string company_name { get; set; }
        public string building_area { get; set; }
        public string floor_area { get; set; }
        public string sale_area { get; set; }
        public string comprising_area { get; set; }
    }
}
