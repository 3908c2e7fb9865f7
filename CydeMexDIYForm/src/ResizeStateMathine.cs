/*
 * Decides when a form resize is in progress from mouse events passed to SetState. Prepare, then
 * MouseDown, then MouseMove moves the state through 0, 1 and 2, and IsResize is true only at 2.
 * MouseUp returns to 0. Unlike MoveStateMathine, Exit resets only while idle.
 */
namespace CydeMex.DIYForm
{
    enum OperationEnum
    {
        Prepare,// 准备操作
        MouseDown,// 鼠标按下
        MouseMove,// 鼠标移动
        MouseUp,// 鼠标放开
        Exit// 鼠标离开
    }
    /// <summary>
    /// 状态机
    /// 用于控制状态
    ///状态描述：
    ///state--准备、鼠标按下、调整
    ///state2--准备时动作：否（默认）、是
    ///state2--按下时动作：是、否（默认）
    /// </summary>
    class ResizeStateMathine
    {
        int state = 0;
        /// <summary>
        /// Set to 1 by Prepare so that a following MouseDown is accepted; MouseDown clears it
        /// again.
        /// </summary>
        int state2Inner = 0;
        //设置状态
        public void SetState(OperationEnum oper)
        {
            // MouseMove and MouseUp are else branches here, so while idle only Prepare, MouseDown
            // and Exit have any effect.
            if (state == 0)
            {
                if (oper == OperationEnum.Prepare)
                {
                    state2Inner = 1;
                }
                else if (state2Inner == 1 && oper == OperationEnum.MouseDown)
                {
                    state = 1;
                    state2Inner = 0;
                }
                else if (oper == OperationEnum.Exit)
                {
                    state = 0; //恢复
                    state2Inner = 0;
                }
            }
            else if (state == 1 && oper == OperationEnum.MouseMove)
            {
                state = 2;
            }
            else if (oper == OperationEnum.MouseUp) //鼠标放开时
            {
                state = 0; //恢复
            }
        }
        /// <summary>
        /// 是否调整大小
        /// </summary>
        /// <returns></returns>
        public bool IsResize() 
        {
            // True from the first MouseMove after the press until MouseUp.
            if (state == 2)
                return true;
            else
                return false;
        }
    }
}
