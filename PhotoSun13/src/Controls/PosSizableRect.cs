namespace PhotoSun_13
{
    /// <summary>
    /// The crop frame's handles. Form1.GetNodeSelectable tries them in this order, so on
    /// overlapping handles the earlier one wins.
    /// </summary>
    public enum PosSizableRect
    {
        None,
        LeftUp,
        LeftMiddle,
        LeftBottom,
        BottomMiddle,
        RightUp,
        RightBottom,
        RightMiddle,
        UpMiddle
    }

    public delegate void SetMouseMoveDelegate(float x, float y);
}
