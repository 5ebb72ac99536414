/*
 * Holds ten properties that REQUESTPAYEntity also declares with the same names and types, so
 * values can be copied across name for name. REQUESTPAYList4 carries one instance of this class.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAYEntity4
    {
        public double TOTAL_PRODUCTION_VALUE { get; set; }
        public string SUPPLY_SAP_ID { get; set; }
        public string SUPPLY_NMAE { get; set; }
        public string ISPURCHASE { get; set; }
        public string PURCHASE_ID { get; set; }
        public string ISPREPAID { get; set; }
        public string ACCOUNT_CYCLE { get; set; }
        public string TAXRATE { get; set; }
        public double TAXAMOUNT { get; set; }
        public string FKZY { get; set; }
    }
}
