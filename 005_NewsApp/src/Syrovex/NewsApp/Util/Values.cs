namespace Syrovex.NewsApp.Util
{
    public static class Values
    {
        /// <summary>
        /// Id of nothing: no model row, no subscriber.
        /// </summary>
        public const int InvalidId = -1;

        public delegate void StopAnimationsCallback();
    }
}
