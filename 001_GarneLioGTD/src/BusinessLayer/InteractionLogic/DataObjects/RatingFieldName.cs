namespace GarneLio.GTD.BusinessLayer.InteractionLogic.DataObjects
{
    /// <summary>
    /// Names of the rating fields a view can be told to show.
    /// </summary>
    public static class RatingFieldName
    {
        public const string RatingField_Varylogic = "RatingField_Varylogic";
    }
}
