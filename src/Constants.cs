namespace service
{
    public static class Constants
    {
        // WEBEI_B is also the bound below which a PLU number may be deleted.
        public const int WEBEI_A = 1, ZAOEI_A = 2, ZBOEI_A = 3, WEBEI_B = 10000;
    }
}
