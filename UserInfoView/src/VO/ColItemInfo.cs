using UserInfoView.Library;

namespace UserInfoView.VO
{
    /// <summary>
    /// ColItemInfoVO as DataGridViewCommon reads it: the alignment as an int Align (16 left, 32 center, 64 right).
    /// </summary>
    public class ColItemInfo : ColItemInfoVO
    {
        public int Align
        {
            get
            {
                return Alignment;
            }
            set
            {
                Alignment = (short)value;
            }
        }
    }
}
