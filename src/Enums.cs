namespace EditMyBlocks
{
    public enum CatalogNameEnum
    {
        MainProperties,
        Required,
        CustomProperties,
        Output
    }

    public enum TypeEnum
    {
        Expression,
        Variable,
        Enum,
        EnumMulti,
        Int64,
        Bool
    }

    public enum OrientationEnum
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum RelativePositionEnum
    {
        LeftTop,
        CenterTop,
        RightTop,
        LeftMiddle,
        RightMiddle,
        LeftBottom,
        CenterBottom,
        RightBottom
    }
}
