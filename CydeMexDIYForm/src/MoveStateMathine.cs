/*
 * Tracks whether a window drag is in progress: SetState is fed events in order, and a Prepare
 * followed by MouseDown arms it (state 1). A later MouseMove makes IsMove true (state 2). MouseUp
 * or Exit ends it.
 */
namespace CydeMex.DIYForm
{
    /// <summary>
    /// 同ResizeStateMathine类
    /// </summary>
    class MoveStateMathine
    {
        /// <summary>
        /// 0 is idle, 1 is pressed after Prepare, and 2 is moving; only 2 makes IsMove true.
        /// </summary>
        int state = 0;
        int state1Inner = 0;
        public void SetState(OperationEnum oper)
        {
            if (state == 0)
            {
                if (oper == OperationEnum.Prepare)
                {
                    state1Inner = 1;
                }
                else if (state1Inner == 1 && oper == OperationEnum.MouseDown)
                {
                    state = 1;
                    state1Inner = 0;
                }
                else if (oper == OperationEnum.Exit)
                {
                    state = 0;
                    state1Inner = 0;
                }
            }
            // This check runs after the idle block, so Exit resets both fields from any state,
            // even mid-drag.
            if (oper == OperationEnum.Exit)
            {
                state = 0;
                state1Inner = 0;
            }
            else if (state == 1 && oper == OperationEnum.MouseMove)
            {
                state = 2;
            }
            else if (oper == OperationEnum.MouseUp)
            {
                state = 0;
            }
        }
        public bool IsMove()
        {
            if (state == 2)
                return true;
            else
                return false;
        }

    }
}
