// Stand-in for the game's ad plug-in. Ad services are not rebuilt here: Ad2Func shows nothing.
public class AndroidTool
{
    public static AndroidTool single = new AndroidTool();

    public void Ad2Func()
    {
    }
}
