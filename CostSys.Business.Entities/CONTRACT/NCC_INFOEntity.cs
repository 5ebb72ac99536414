/*
 * Wraps a single INFOEntity under the property ncc_CONTRACT, which is null until set.
 */
namespace CostSys.Business.Entities.CONTRACT
{
    public class NCC_INFOEntity
    {
        public INFOEntity ncc_CONTRACT { get; set; }
    }
}
