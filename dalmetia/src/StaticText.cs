namespace dalmetia
{
    public static class StaticText
    {
        public const string Yes = "是";
        public const string Not = "否";
    }
}
