namespace GarneLio.GTD.Common.Utils
{
    public static class FormattingHelper
    {
        /// <summary>
        /// Scale of one decimal place: values shown with one decimal are multiplied by it to work in whole tenths.
        /// </summary>
        public const int DefaultFormatNumDecimals = 10;
    }
}
