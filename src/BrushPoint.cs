/// <summary>
/// One drawn point kept for repainting, with the brush it was drawn with.
/// </summary>
public class BrushPoint
{
    private int x, y;
    public string brushImagePath;

    public BrushPoint(int x, int y, string brushImagePath)
    {
        this.x = x;
        this.y = y;
        this.brushImagePath = brushImagePath;
    }

    public int getX()
    {
        return x;
    }

    public int getY()
    {
        return y;
    }
}
