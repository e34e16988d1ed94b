// The start: plays the Unity engine's part on the stand-in of stubs/.
public static class Program
{
    public static void Main()
    {
    }
}
