/*
 * Query condition for breed properties holding a single breed code, which starts as an empty
 * string and is stored and returned unchanged by BreedID.
 */
namespace DirectsellService.VO.DirectsellDeliveryVO
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 品种属性查询条件
    /// </summary>
    public class BreedPropQueryConditionVO
    {
        private string breedID = string.Empty;

        /// <summary>
        /// 品种代码
        /// </summary>
        public string BreedID
        {
            set
            {
                this.breedID = value;
            }
            get
            {
                return this.breedID;
            }
        }
    }
}
