namespace CydeMex.DIYForm
{
    public enum EMyFormMousePosition
    {
        /// <summary>
        /// Listed first, so it is value 0 and the default.
        /// </summary>
        NORMAL,     //默认
        LEFTTOP,    //左上
        TOP,        //上
        RIGHTTOP,   //右上
        LEFT,       //左边
        RIGHT,      //右边
        LEFTBOTTOM, //左下
        RIGHTBOTTOM,//右下
        BOTTOM	    //下
    };
}
