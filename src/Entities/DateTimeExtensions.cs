namespace VELTADEX.PortalCondomino.Entities
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The last moment (one tick before midnight) of the given date's day.
        /// </summary>
        public static DateTime ToDayEnd(this DateTime date)
        {
            return date.Date.AddDays(1).AddTicks(-1);
        }
    }
}
