namespace LiveScoreServer.Resources
{
    /// <summary>
    /// Texts of error messages written to the log.
    /// </summary>
    public static class ErrorMessages
    {
        public const string String_LiveScoreServer_UI_ColorPickers_GradientColorPicker_SetColor_0_ =
            "GradientColorPicker: the colour could not be set.";
    }
}
