public static class MApplication
{
    public static int CurrentLevel = 1; // counted from 1
}
