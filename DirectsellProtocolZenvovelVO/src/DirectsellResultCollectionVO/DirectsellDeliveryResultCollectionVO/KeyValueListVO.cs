/*
 * Wraps a list of property value objects. KeyValueVOList returns the list field itself, which
 * stays null until it is filled.
 */
using System.Collections.Generic;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    public class KeyValueListVO
    {
        /// <summary>
        /// 属性值对象
        /// </summary>
        private List<KeyValueVO> VD;

        /// <summary>
        /// 属性值对象
        /// </summary>
        public List<KeyValueVO> KeyValueVOList
        {
            get { return VD; }
        }
    }
}
