namespace MultiScreen.velvilix.keyboard
{
    /// <summary>
    /// Android meta state bits; the converters OR them together.
    /// </summary>
    public enum AndroidMetastate
    {
        AMETA_NONE = 0,
        AMETA_SHIFT_ON = 0x01,
        AMETA_ALT_ON = 0x02,
        AMETA_CTRL_ON = 0x1000
    }
}
