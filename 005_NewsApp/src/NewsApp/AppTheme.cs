namespace NewsApp
{
    public enum AppTheme
    {
        Everest,
        Nebelhorn,
        Rows,
        Kilimanjaro,
    }	
}
